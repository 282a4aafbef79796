using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Shadow_Programmer
{
    /// <summary>
    /// Grid column whose cells draw an int from 0 to 100 as a coloured bar with a percentage label.
    /// </summary>
    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
        {
            this.CellTemplate = new DataGridViewProgressCell();
        }
    }

    class DataGridViewProgressCell : DataGridViewImageCell
    {
        // Used to make custom cell consistent with a DataGridViewImageCell
        static Image emptyImage;
        /// <summary>
        /// One shared 1x1 transparent bitmap is returned as the formatted value for every cell.
        /// </summary>
        static DataGridViewProgressCell()
        {
            emptyImage = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        }
        public DataGridViewProgressCell()
            : base()
        {
            // The cell stores an int, while the image cell it derives from expects an Image.
            this.ValueType = typeof(int);
        }

        // Method required to make the Progress Cell consistent with the default Image Cell. 
        // The default Image Cell assumes an Image as a value, although the value of the Progress Cell is an int.
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return emptyImage;
        }

        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            try
            {
                // A null value gives 0. A non-numeric value throws before anything is painted, and
                // the empty catch leaves the cell blank.
                int progressVal = Convert.ToInt16(value);
                // For example, 45 gives 0.45, so the bar is 0.45 * cell width - 4 pixels wide.
                float percentage = progressVal / 100.0f;
                // Call the base class method to paint the default cell appearance.
                base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

                // Draw the progress bar and the text.
                if (percentage > 0.0)
                {
                    // Below 20 the bar is orange, from 20 to 24 it is yellow, and from 25 up it is
                    // lime green. Zero or less draws no bar or text.
                    if (progressVal < 20)
                        g.FillRectangle(Brushes.Orange, cellBounds.X + 2, cellBounds.Y + 2, Convert.ToInt32((percentage * cellBounds.Width - 4)), cellBounds.Height - 4);
                    else if (progressVal < 25)
                        g.FillRectangle(Brushes.Yellow, cellBounds.X + 2, cellBounds.Y + 2, Convert.ToInt32((percentage * cellBounds.Width - 4)), cellBounds.Height - 4);
                    else
                        g.FillRectangle(Brushes.LimeGreen, cellBounds.X + 2, cellBounds.Y + 2, Convert.ToInt32((percentage * cellBounds.Width - 4)), cellBounds.Height - 4);

                    // The text starts at the horizontal centre of the cell, so its left edge is at
                    // the middle.
                    g.DrawString(progressVal.ToString() + "%", cellStyle.Font, Brushes.White, cellBounds.X + cellBounds.Width / 2, cellBounds.Y + 2);
                }
            }
            catch
            {
            }
        }
    }
}
