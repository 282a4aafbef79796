using System;
using System.Drawing;
using System.Windows.Forms;

namespace Shadow_Programmer
{
    public partial class PopUp : Form
    {
        int ParentWidth;
        int ParentHeight;
        int PopUpWidth;
        int PopHeight;
        int PopUpMaxWidth;
        int PopMaxHeight;
        Point ParentLocation;
        Point PopUpLocation;
        bool Is_Going_Up;  

        public PopUp(Form ParentForm, string Text_To_Show, System.Drawing.Color Font_Color)
        {
            InitializeComponent();
            // Font_Color colours the form background, which shows as a border around the text box.
            this.BackColor = Font_Color; 
            Calculate_Pop_Settings(ParentForm, Text_To_Show);
        }

        /// <summary>
        /// Grows one pixel per 1 ms tick up to a third of the parent's height. It then shrinks one
        /// pixel per 30 ms tick and closes at 8 pixels: under Mono this borderless form still
        /// counts a 6-pixel frame, and a smaller height wraps its client height and breaks painting.
        /// </summary>
        private void Main_Timer_Tick(object sender, EventArgs e)
        {
            if (Is_Going_Up)
            {
                if (this.Height < PopMaxHeight)
                    this.Height++;
                else
                {
                    Is_Going_Up = false;
                    Main_Timer.Interval = 30;
                }
            }
            else
            {
                if (this.Height > 8)
                    this.Height--;
                else
                    this.Close();
            }

            // Keeps the bottom edge 26 pixels above the parent's bottom edge while the height
            // changes.
            PopUpLocation.Y = ParentLocation.Y + ParentHeight - this.Height - 26;
            this.Location = PopUpLocation;
        }

        private void Calculate_Pop_Settings(Form ParentForm, string Text_To_Show)
        {
            MainTextBox.Text = Text_To_Show;
            // The parent's size and position are read only once, so the popup does not follow if
            // the parent moves later.
            ParentWidth = ParentForm.Width;
            ParentHeight = ParentForm.Height;
            PopUpMaxWidth = ParentForm.Width / 2;
            PopMaxHeight = ParentForm.Height / 3;
            ParentLocation = ParentForm.Location;
            PopUpWidth = PopUpMaxWidth;  
            PopHeight = 8;  
            this.Width = PopUpWidth;
            this.Height = PopHeight;
            PopUpLocation.Y = ParentLocation.Y + ParentHeight - PopHeight - 26;
            // The right edge sits 10 pixels in from the parent's right edge. The width is half the
            // parent's width.
            PopUpLocation.X = ParentLocation.X + ParentWidth - PopUpWidth - 10;
            this.Location = PopUpLocation; 
            Is_Going_Up = true;
            Main_Timer.Start(); 
        }
    }
}
