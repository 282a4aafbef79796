/*
 * Declares the named constants of the Shadow_Programmer namespace: application and serial-link
 * states, hardware types, message and command type codes, DFU and AGPS packet types and save
 * results, mobile country codes, event and error classifications, GUI setup options and grid
 * column indexes. The file holds no logic and no state. Code that casts or compares these enums
 * depends on their numeric values, not their names. Members without an explicit value number from
 * 0 upward in declaration order, so inserting or reordering one shifts every later value. An
 * integer that falls between named values still casts to the enum type, but Enum.IsDefined returns
 * false for it.
 */
namespace Shadow_Programmer
{
    /// <summary>
    /// Communication_Not_Active is 0, so it is the default value of a new field of this type.
    /// </summary>
    public enum Serial_Communication_Status { Communication_Not_Active, Communication_Active };
    
    /// <summary>
    /// Implicit values run from 0 to 2, and Application_Is_Not_Active at 0 is the default state.
    /// </summary>
    public enum Application_Working_Modes_Enum { Application_Is_Not_Active, Application_Works_In_Server_Mode, Application_Works_In_Serial_Comm_Mode };
    
    /// <summary>
    /// Values are explicit, so each name stays tied to its number wherever it is placed; a raw
    /// number not listed here, such as 12, still casts but has no name.
    /// </summary>
    public enum Hardware_Types_Enum
     {
        /// <summary>
        /// HT__UNKNOWN at 0 is also what default(Hardware_Types_Enum) yields, so an unset field
        /// reads as unknown hardware.
        /// </summary>
        HT__UNKNOWN                             = 0,
        HT__HARDWARE_TPMNOR_2E1                 = 1,
        HT__HARDWARE_TPMNOR_2E2                 = 2,
        HT__HARDWARE_TPMNOR_2E3                 = 3,
        HT__HARDWARE_TPMAST_2E3                 = 4,
        HT__HARDWARE_GCC91E1                    = 5,
        HT__HARDWARE_GCCTPM1E1                  = 6,
        HT__HARDWARE_GTNC1E2                    = 7,
        HT__HARDWARE_GTUTPMN1E1                 = 8,
        HT__HARDWARE_GTUTPMN2E1                 = 9,
        HT__HARDWARE_GCIGTPM1E1                 = 10,
        HT__HARDWARE_GSDO1E1                    = 11,        
        /// <summary>
        /// The numbering jumps from 11 to 13 here; 12 is not a member of this enum.
        /// </summary>
        HT__HARDWARE_GCC96E1                    = 13,
        HT__HARDWARE_GSDSB5E1                   = 14,
        HT__HARDWARE_GSDTPM5E1			        = 15,
        HT__HARDWARE_TPMNOR_5E1			        = 16,   /* TPM/NOR Hardware 5 - ES: tpm/nor 5 prototype, EN: tpm/nor 5 prototype */
        HT__HARDWARE_GSTUBETPM5E5               = 17,   /* TPM/NOR without accelerometer */
        HT__HARDWARE_GSDSB7E3                   = 18,   /* GSD SB 7 */
        HT__HARDWARE_GSDTPM7E3		            = 19,   /* GSD TPM/NOR 7 */
        HT__HARDWARE_GSTUBETPM5E6               = 20    /* TPM/NOR with accelerometer */
    };
    
    /// <summary>
    /// Implicit numbering makes Unknown_Type 0 and Google_Protocol_Message 9, so adding a member
    /// anywhere but the end renumbers every member after it.
    /// </summary>
    public enum Fix_Messages_Types
    {
        Unknown_Type,
        Keep_Alive_Message,
        Regular_Text_Message,
        Regular_Binary_Message,
        Special_Binary_Message,
        Compressed_Message,
        StarLink_Version_Upgrade_Handshake_Message,
        StarLink_Version_Upgrade_Block_Request,
        Special_Proxy_Message,
        Google_Protocol_Message
    };
    
    /// <summary>
    /// Values are explicit and sparse, and no member is 0, so default(Messages_Types_Enum) is an
    /// unnamed value. The underlying type is int, which is why members above 255 can exist.
    /// </summary>
    public enum Messages_Types_Enum {
	    DEVICE_VERSION_MESSAGE = 1,
	    ACK_MESSAGE = 2,
	    PARAMETER_REQUEST_MESSAGE = 3,
	    SAVE_PARAMETER_MESSAGE = 4,
	    REQUEST_DEVICE_LOCATION_MESSAGE = 5,
	    EVENT_MESSAGE = 6,
	    /// <summary>
	    /// The numbers jump from 6 to 44; casting any number in 7..43 produces an undefined member.
	    /// </summary>
	    MOVEMENT_DETECTED_EVENT = 44,
	    END_OF_MOVEMENT_DETECTED_EVENT = 45,
        SET_DEVICE_STATIC_LOCATION_MESSAGE = 59,
	    LEECH_CONNECTED_EVENT = 73,
	    LEECH_DISCONNECTED_EVENT = 74,
	    FAST_TRACK_START_EVENT = 80,
	    FAST_TRACK_END_EVENT = 81,
	    SMART_TRACK_START_EVENT = 82,
	    SMART_TRACK_END_EVENT = 83,
	    DO_RESET_TO_DEVICE_MESSAGE = 99,
	    HANDSHAKE_MESSAGE = 101,
	    ACTIVATE_TRACKING_MODE_MESSAGE = 102,
	    DELETE_PARKING_DB_MESSAGE = 103,
	    FIRMWARE_PACKET_MESSAGE = 104,
	    PARKING_EVENT_MESSAGE = 105,
	    TRIP_EVENT_MESSAGE = 106,
	    DEBUG_MESSAGE = 107,
        MODEM_FOTA_MESSAGE = 108,
	    START_AUTOMATIC_TRACKING_EVENT_REPORT_MESSAGE = 109,
	    STOP_AUTOMATIC_TRACKING_EVENT_REPORT_MESSAGE = 110,
	    ACTIVATE_MOVING_STOP_MODE_MESSAGE = 111,
	    TURN_OFF_DEVICE_MESSAGE = 112,
	    TCOIN_CONNECTED_TO_DEVICE_EVENT_REPORT_MESSAGE = 113,
	    TCOIN_DISCONNECTED_FROM_DEVICE_EVENT_REPORT_MESSAGE = 114,
	    LEECH_START_TRIP_EVENT = 115,
	    LEECH_END_TRIP_EVENT = 116,
	    LEECH_OPERATIONS_MESSAGE = 117,
	    ZALTAZO_SLAVE_SHADOW_CONNECTED_TO_DEVICE_EVENT_REPORT_MESSAGE = 118,
	    ZALTAZO_SLAVE_SHADOW_DISCONNECTED_FROM_DEVICE_EVENT_REPORT_MESSAGE = 119,
	    SAFETY_BLACKBOX_DATA_MESSAGE = 120,
        AGPS_PACKET_MESSAGE = 121,
        DELETE_DEVICE_LOGGER_MESSAGE = 122,
        DEVICE_INPUT_CHANGED_STATE_EVENT = 123,
        FINISH_ACCELEROMETER_CALIBRATION_EVENT = 124,
        SAFETY_BINARY_BLACKBOX_DATA_MESSAGE = 125,
        SMS_RECIEVED_EVENT = 126,
        REPLACE_DEVICE_BATTERY_MESSAGE = 127,
        ENTER_TO_WAREHOUSE_MODE_EVENT_REPORT_MESSAGE = 128,
        EXIT_FROM_WAREHOUSE_MODE_EVENT_REPORT_MESSAGE = 129,
        EDRX_IS_ACTIVE_EVENT_REPORT_MESSAGE = 130,
        EDRX_IS_NOT_ACTIVE_EVENT_REPORT_MESSAGE = 131,
        EDRX_IS_IS_FINISHED_EVENT_REPORT_MESSAGE = 132,
        LOCATION_REPORT_WITH_NEARBY_NETWORK_CELLS_EVENT_REPORT_MESSAGE = 133,
        DEVICE_STATISTICS_MESSAGE = 134,
        EDRX_IS_ABOUT_TO_FINISH_EVENT_REPORT_MESSAGE = 136,
        SAFETY_MANEUVER_REPORT_MESSAGE = 137,
        SAFETY_ACCIDENT_REPORT_MESSAGE = 143,
        SEND_AT_COMMAND_TO_MODEM_MESSAGE = 145,
        START_MODEM_DEBUG_MODE_MESSAGE = 190,
        STOP_MODEM_DEBUG_MODE_MESSAGE = 191,
        SEND_COMMAND_TO_MODEM_IN_DEBUG_MODE_MESSAGE = 192,
	    SPECIAL_COMMAND_TO_DELETE_LOGGER = 198,
	    FORCE_SAVING_NEW_DEVICE_SETTINGS = 199,
        MAINTANANCE_SERVER_HANDSHAKE_MESSAGE = 201,
        CLIENT_BLACKBOX_DATA_OBJECT = 202,
        DEVICE_ADDED_MESSAGE = 203,
        DEVICE_LOCATION_REPORT_MESSAGE = 204,
        DEVICE_REMOVED_MESSAGE = 205,
        END_TRIP_DETAILS_MESSAGE = 206,
        END_TRIP_GPS_DEBUG_MESSAGE = 207,
        ENTER_EXIT_WAREHOUSE_MODE_EVENT_REPORT_MESSAGE = 208,
        ERROR_REPORT_MESSAGE = 209,
        IGNITION_EVENT_MESSAGE = 210,
        INTERNAL_SAFETY_ACCIDENT_MESSAGE = 211,
        INTERNAL_SAFETY_BLACKBOX_DATA_MESSAGE = 212,
        INTERNAL_SAFETY_MANEUVER_MESSAGE = 213,
        SIMPLE_EVENT_REPORT_MESSAGE = 214,
        START_STOP_MOVMENTS_EVENT_REPORT_MESSAGE = 215,
        TCOIN_ACTIVE_EVENT_REPORT_MESSAGE = 216,
        ZALTAZO_SHADOW_ACTIVE_EVENT_REPORT_MESSAGE = 217,
	    /// <summary>
	    /// From here on the values pass 255 and no longer fit in one byte; in an unchecked context,
	    /// casting START_ACCELEROMETER_CALIBRATION_MESSAGE (256) to byte yields 0.
	    /// </summary>
	    WAIT_FOR_FINISH_DFU_PROCESS_FAKE_COMMAD = 254,
	    DEVICE_FOTA_ON_ERM_SERVER = 255,
        START_ACCELEROMETER_CALIBRATION_MESSAGE = 256,
        ACTIVATE_EDRX_IN_DEVICE_MESSAGE = 257,
        ACTIVATE_DEVICE_TRACE_MESSAGE = 258,
	    FORCE_SERVER_CONNECTION_MESSAGE = 259
    };
    
    /// <summary>
    /// Implicit values are 0 to 2, with Not_Sending_Command as the default.
    /// </summary>
    public enum Send_Command_State_Enum { Not_Sending_Command, Send_Command_To_Client, Waiting_For_Command_ACK };
    
    /// <summary>
    /// Implicit values run from UNKNOWN_PACKET_TYPE at 0 to HARDWARE_VALIDATION_PACKET_TYPE at 5.
    /// </summary>
    public enum DFU_Packet_Type_Enum { UNKNOWN_PACKET_TYPE, IMAGE_DETAILS_PACKET_TYPE, DAT_DATA_PACKET_TYPE, BIN_DATA_PACKET_TYPE, START_DFU_PROCESS_PACKET_TYPE, HARDWARE_VALIDATION_PACKET_TYPE };
    
    /// <summary>
    /// Ten implicit members numbered 0 to 9. The success result is 0, so
    /// default(Save_DFU_Packet_Result_Enum) reads as a successful save rather than an error.
    /// </summary>
    public enum Save_DFU_Packet_Result_Enum
    {
	    SUCCSESS_SAVE_PACKET, DFU_ERROR_MESSAGE_LENGTH_TO_SHORT, DFU_ERROR_UNKNOWN_PACKET_TYPE,
	    DFU_ERROR_INVALID_PACKET_TYPE, DFU_ERROR_INVALID_PACKET_ADDRESS, DFU_ERROR_INVALID_PACKET_LENGTH,
	    DFU_ERROR_INVALID_PACKET_CRC, DFU_ERROR_ON_WRITING_PACKET_TO_EXTERNAL_MEMORY, DFU_ERROR_ON_IMAGE_VALIDATION, DFU_ERROR_UNMATCH_HARDWARE_TYPE
    };
    
    /// <summary>
    /// The members follow the DFU result enum name for name and in the same order, so both enums
    /// give the same number to matching results: for example, the CRC error is 6 in each, and
    /// success is 0 and the default in each.
    /// </summary>
    public enum Save_AGPS_Packet_Result_Enum
    {
        AGPS_SUCCSESS_SAVE_PACKET,                              AGPS_ERROR_MESSAGE_LENGTH_TO_SHORT,                 AGPS_ERROR_UNKNOWN_PACKET_TYPE,
        AGPS_ERROR_INVALID_PACKET_TYPE,                         AGPS_ERROR_INVALID_PACKET_ADDRESS,                  AGPS_ERROR_INVALID_PACKET_LENGTH,
        AGPS_ERROR_INVALID_PACKET_CRC,                          AGPS_ERROR_ON_WRITING_PACKET_TO_EXTERNAL_MEMORY,    AGPS_ERROR_ON_IMAGE_VALIDATION,
        AGPS_ERROR_UNMATCH_HARDWARE_TYPE
    };

    /// <summary>
    /// Implicit values are 0 to 2; the unknown type at 0 is the default.
    /// </summary>
    public enum AGPS_Packet_Type_Enum { AGPS_UNKNOWN_PACKET_TYPE, AGPS_IMAGE_DETAILS_PACKET_TYPE, AGPS_DATA_PACKET_TYPE };

    /// <summary>
    /// Explicit numbering starts at 1 and each later member adds one, so
    /// Read_Parmeter_Value_Command is 2 and Send_AT_Command_To_Modem_Command is 19. No member is 0,
    /// so default(Commands_Types_Enum) has no name.
    /// </summary>
    public enum Commands_Types_Enum
    {
	    Set_Parmeter_Value_Command = 1,
	    Read_Parmeter_Value_Command,
	    Activate_Tracking_Mode_Command,
	    Delete_Parking_DB_Command,
	    Send_Firmware_Packet_Command,
	    Read_Device_Version_Command,
	    Reset_Command,
	    Start_Fota_Command,
	    Request_Location_Command,
        Activate_Moving_Stop_Mode_Command,
	    Turn_Off_Device_Command,
        Leech_operations_Command,
        Send_AGPS_Data_Command,
        Set_Device_Static_Location_Command,
        Delete_Device_Logger_Command,
        Replace_Device_Battery_Command,
        Start_Modem_Debug_Mode_Command,
        Stop_Modem_Debug_Mode_Command,
        /// <summary>
        /// Adding a member after this one takes the value 20, and no existing value moves.
        /// </summary>
        Send_AT_Command_To_Modem_Command
    };
    
    /// <summary>
    /// The four states are numbered 0 to 3 in the order they are listed here, and Waiting_For_Send
    /// at 0 is the default.
    /// </summary>
    public enum Command_To_Send_Status_Enum 
    { 
        Waiting_For_Send,
        Command_Sent_Wait_For_Response,
        Finish_To_Send_And_Get_ACK, 
        Finish_To_Send_And_Get_NCK 
    };

    /// <summary>
    /// Each value is a three-digit mobile country code. Some countries have several entries, such
    /// as the seven USA codes 310 to 316, so a code-to-country lookup must accept more than one
    /// code for the same country.
    /// </summary>
    public enum Mobile_Country_Code
    {
	    MCC_Afghanistan = 412,			MCC_Albania = 276,		        MCC_Algeria = 603,
	    MCC_AmericanSamoa = 544,		MCC_Andorra = 213,		        MCC_Angola = 631,
	    MCC_Anguilla = 365,			    MCC_Antigua_and_Barbuda = 344,	MCC_Argentine = 722,
	    MCC_Armenia = 283,			    MCC_Aruba = 363,			    MCC_Australia = 505,
	    MCC_Austria = 232,			    MCC_Azerbaijani = 400,		    MCC_Bahamas = 364,
	    MCC_Bahrain = 426,			    MCC_Bangladesh = 470,		    MCC_Barbados = 342,
	    MCC_Belarus = 257,			    MCC_Belgium = 206,			    MCC_Belize = 702,
	    MCC_Benin = 616,			    MCC_Bermuda = 350,			    MCC_Bhutan = 402,
	    MCC_Bolivia = 736,			    MCC_Bosnia_Herzegovina = 218,	MCC_Botswana = 652,
	    MCC_Brazil = 724,			    MCC_Brunei_Darussalam = 528,	MCC_Bulgaria = 284,
	    MCC_Burkina_Faso = 613,		    MCC_Burundi = 642,			    MCC_Cambodia = 456,
	    MCC_Cameroon = 624,			    MCC_Canada = 302,			    MCC_Cape_Verde = 625,
	    MCC_Cayman_Islands = 346,		MCC_CAP = 623,				    MCC_Chad = 622,
	    MCC_Chile = 730,			    MCC_China = 460,			    MCC_China2 = 461,
	    MCC_China_Hong_Kong = 454,		MCC_China_Macao = 455,		    MCC_China_Taiwan = 466,
	    MCC_Colombia = 732,			    MCC_Comoros = 654,		        MCC_Congo = 629,
	    MCC_Congo_D = 630,			    MCC_Cook_Islands = 548,		    MCC_Costa_Rica = 712,
	    MCC_Cote_dIvoire = 612,		    MCC_Croatia = 219,			    MCC_Cuba = 368,
	    MCC_Cyprus = 280,			    MCC_Czech_Republic = 230,		MCC_Denmark = 238,
	    MCC_Djibouti = 638,			    MCC_Dominica = 366,			    MCC_Dominican_Republic = 370,
	    MCC_Ecuador = 740,			    MCC_Egypt = 602,			    MCC_El_Salvador = 706,
	    MCC_Equatorial_Guinea = 627,	MCC_Eritrea = 657,			    MCC_Estonia = 248,
	    MCC_Ethiopia = 636,			    MCC_Falkland_Islands = 750,		MCC_Faroe_Islands = 288,
	    MCC_Fiji = 542,			        MCC_Finland = 244,			    MCC_France = 208,
	    MCC_French_Guiana = 742,		MCC_French_Polynesia = 547,		MCC_Gabonese_Republic = 628,
	    MCC_Gambia = 607,			    MCC_Georgia = 282,			    MCC_Germany = 262,
	    MCC_Ghana = 620,			    MCC_Gibraltar = 266,			MCC_Greece = 202,
	    /// <summary>
	    /// MCC_Guadeloupe and MCC_Martinique share the value 340. ToString or Enum.GetName on 340
	    /// returns only one of the two names, and which one is not specified.
	    /// </summary>
	    MCC_Greenland = 290,			MCC_Grenada = 352,			    MCC_Guadeloupe = 340,
	    MCC_Guam = 535,				    MCC_Guatemala = 704,			MCC_Guinea = 611,
	    MCC_Guinea_Bissau = 632,		MCC_Guyana = 738,			    MCC_Haiti = 372,
	    MCC_Honduras = 708,			    MCC_Hungary = 216,			    MCC_Iceland = 274,
	    MCC_India = 404,			    MCC_India2 = 405,			    MCC_Indonesia = 510,
	    MCC_Iran = 432,				    MCC_Iraq = 418,				    MCC_Ireland = 272,
	    MCC_Israel = 425,			    MCC_Italy = 222,			    MCC_Jamaica = 338,
	    MCC_Japan = 440,			    MCC_Japan2 = 441,			    MCC_Jordan = 416,
	    MCC_Kazakhstan = 401,			MCC_Kenya = 639,			    MCC_Kiribati = 545,
	    MCC_Korea = 450,			    MCC_Korea_D = 467,			    MCC_Kuwait = 419,
	    MCC_Kyrgyz_Republic = 437,		MCC_Lao = 457,			        MCC_Latvia = 247,
	    MCC_Lebanon = 415,			    MCC_Lesotho = 651,			    MCC_Liberia = 618,
	    MCC_Libya = 606,			    MCC_Liechtenstein = 295,		MCC_Lithuania = 246,
	    MCC_Luxembourg = 270,			MCC_Macedonia = 294,			MCC_Madagascar = 646,
	    MCC_Malawi = 650,			    MCC_Malaysia = 502,			    MCC_Maldives = 472,
	    MCC_Mali = 610,			        MCC_Malta = 278,			    MCC_Mariana_Islands = 534,
	    MCC_Marshall_Islands = 551,		MCC_Martinique = 340,			MCC_Mauritania = 609,
	    MCC_Mauritius = 617,			MCC_Mexico = 334,			    MCC_Micronesia = 550,
	    MCC_Moldova = 259,			    MCC_Monaco = 212,			    MCC_Mongolia = 428,
	    MCC_Montserrat = 354,			MCC_Morocco = 604,			    MCC_Mozambique = 643,
	    MCC_Myanmar = 414,			    MCC_Namibia = 649,			    MCC_Nauru = 536,
	    MCC_Nepal = 429,			    MCC_Netherlands = 204,			MCC_NetherlandsAntilles = 362,
	    MCC_New_Caledonia = 546,		MCC_New_Zealand = 530,		    MCC_Nicaragua = 710,
	    MCC_Niger = 614,			    MCC_Nigeria = 621,			    MCC_Norway = 242,
	    MCC_Oman = 422,				    MCC_Pakistan = 410,			    MCC_Palau = 552,
	    MCC_Panama = 714,			    MCC_Papua_New_Guinea = 537,		MCC_Paraguay = 744,
	    MCC_Peru = 716,			        MCC_Philippines = 515,			MCC_Poland = 260,
	    MCC_Portugal = 268,			    MCC_Puerto_Rico = 330,			MCC_Qatar = 427,
	    MCC_Reunion = 647,			    MCC_Romania = 226,			    MCC_Russian_Federation = 250,
	    MCC_Rwanda = 635,			    MCC_Samoa = 549,				MCC_San_Marino = 292,
	    MCC_Sao_Tome_Principe = 626,	MCC_Saudi_Arabia = 420,			MCC_Senegal = 608,
	    MCC_Serbia_Montenegro = 220,	MCC_Seychelles = 633,			MCC_Sierra_Leone = 619,
	    MCC_Singapore = 525,			MCC_Slovak_Republic = 231,		MCC_Slovenia = 293,
	    MCC_Solomon_Islands = 540,		MCC_Somali_D = 637,			    MCC_South_Africa = 655,
	    MCC_Spain = 214,			    MCC_Sri_Lanka = 413,			MCC_St_Kitts_Nevis = 356,
	    MCC_St_Lucia = 358,			    MCC_St_Pierre_Miquelon = 308,	MCC_St_Vincent = 360,
	    MCC_Sudan = 634,			    MCC_Suriname = 746,             MCC_Swaziland = 653,
	    MCC_Sweden = 240,			    MCC_Switzerland = 228,			MCC_Syria = 417,
	    MCC_Tajikistan = 436,			MCC_Tanzania = 640,			    MCC_Thailand = 520,
	    MCC_Timor_Leste_D = 514,		MCC_Togolese_Republic = 615,	MCC_Tonga = 539,
	    MCC_Trinidad_Tobago = 374,		MCC_Tunisia = 605,			    MCC_Turkey = 286,
	    MCC_Turkmenistan = 438,			MCC_TurksCaicos_Islands = 376,	MCC_Uganda = 641,
	    MCC_Ukraine = 255,			    MCC_U_Arab_Emirates = 424,		MCC_U_Arab_Emirates2 = 430,
	    MCC_U_Arab_Emirates3 = 431,		MCC_United_Kingdom = 234,		MCC_United_Kingdom2 = 235,
	    /// <summary>
	    /// The USA entries are consecutive, so a range check from 310 to 316 matches exactly these
	    /// seven names.
	    /// </summary>
	    MCC_USA = 310,			        MCC_USA2 = 311,				    MCC_USA3 = 312,
	    MCC_USA4 = 313,				    MCC_USA5 = 314,				    MCC_USA6 = 315,
	    MCC_USA7 = 316,				    MCC_Uruguay = 748,			    MCC_Uzbekistan = 434,
	    MCC_Vanuatu = 541,			    MCC_Vatican_City = 225,			MCC_Venezuela = 734,
	    MCC_Vietnam = 452,			    MCC_Virgin_Islands_US = 348,	MCC_Virgin_Islands_FR = 332,
	    MCC_Wallis_and_Futuna = 543,	MCC_Yemen = 421,			    MCC_Zambia = 645,
	    MCC_Zimbabwe = 648,			    MCC_International = 901		/* be aware - appears in roaming catalog */
    }

    /// <summary>
    /// Explicit values 0 to 6, with UNKNOWN_EVENT_TYPE as 0 and as the default.
    /// </summary>
    public enum Event_Types_Enum
    {
        UNKNOWN_EVENT_TYPE = 0,
        SAFETY = 1,
        BATTERY = 2,
        IGNITION = 3,
        TRIP = 4,
        GPS_DEBUG = 5,
        MODEM_SESSION_DEBUG_DETAILS = 6
    };

    /// <summary>
    /// Starts at 1, so a zero value is not a defined safety event subtype.
    /// </summary>
    public enum SAFETY_Events_Types_Enum
    {
        Maneuver_Rport = 1,
        Accident_Report = 2
    };

    /// <summary>
    /// No_Accident_Trigger_Found is 0 and therefore the default. Values 1 to 8 name horizontal
    /// directions, 9 names the Z axis and 10 names a flip.
    /// </summary>
    public enum SAFETY_Accidents_Types_Enum
    {
        No_Accident_Trigger_Found = 0,
        Found_Accident_Trigger_In_Front = 1,
        Found_Accident_Trigger_In_Front_Left = 2,
        Found_Accident_Trigger_In_Front_Right = 3,
        Found_Accident_Trigger_In_Back = 4,
        Found_Accident_Trigger_In_Back_Left = 5,
        Found_Accident_Trigger_In_Back_Right = 6,
        Found_Accident_Trigger_In_Left = 7,
        Found_Accident_Trigger_In_Right = 8,
        Found_Accident_Trigger_In_Z_Axle = 9,
        Found_Car_Flip = 10
    };

    /// <summary>
    /// Only 1 and 2 are defined, and default(SAFETY_Accidents_Reports_Types_Enum) is an unnamed 0.
    /// </summary>
    public enum SAFETY_Accidents_Reports_Types_Enum
    {
        Real_Accident_Report_Type = 1,
        Accident_Suspisiuos_Report_Type = 2
    };

    /// <summary>
    /// Ignition_Unknown at 0 is the default, so an unset ignition state reads as unknown.
    /// </summary>
    public enum IGNITION_Events_Types_Enum
    {
        Ignition_Unknown = 0,
        Ignition_Became_On = 1,
        Ignition_Became_Off = 2
    };

    /// <summary>
    /// Starts at 1, so 0 is not a defined trip event.
    /// </summary>
    public enum TRIP_Events_Types_Enum
    {
        Start_Trip = 1,
        End_Trip = 2
    };
    
    /// <summary>
    /// Values 101 to 104 belong to this enum only; other enums in this file reuse the same numbers,
    /// such as HANDSHAKE_MESSAGE at 101, without conflict because each enum is a separate type.
    /// </summary>
    public enum Bluetooth_Device_Commands { Activate_118_Device_BLE_Monitor = 101, Deactivate_118_Device_BLE_Monitor = 102, Activate_Modem_Session_For_Monitor_Command = 103, Activate_GPS_Session_For_Monitor_Command = 104 };

    /// <summary>
    /// Implicit values 0 to 2, with Set_GUI_For_StartUp as the default.
    /// </summary>
    public enum Set_GUI_Options_Enum { Set_GUI_For_StartUp, Set_GUI_For_Session_Not_Active, Set_GUI_For_Session_Active };

    /// <summary>
    /// Severity falls as the number rises: 1 is the highest level and 5 is informational. A "more
    /// severe than" test therefore uses a smaller value, and default(Error_Levels_Enum) is the
    /// unnamed 0.
    /// </summary>
    public enum Error_Levels_Enum { Error_Level_High = 1, Error_Level_Medium = 2, Error_Level_Low = 3, Error_Level_Warning = 4, Error_Level_Information = 5 };

    /// <summary>
    /// Explicit codes fall in two blocks, 1 to 27 and 100 to 122. Numbers between 28 and 99 cast to
    /// undefined values.
    /// </summary>
    public enum Error_Types_Enum
    {
	    SIM_card_not_inserted_in_the_unit = 1,
	    Unable_to_register_to_network = 2,
	    Unable_to_connect_to_GPRS = 3,
	    Unable_to_connect_to_server = 4,
	    No_communication_with_GNSS = 5,
	    Unable_to_send_SMS_message = 6,
	    Keep_alive_not_received_from_server = 7,
	    GNSS_is_unable_to_find_current_location = 8,
	    Message_logger_is_full = 9,
	    Incoming_SMS_was_rejected = 10,
	    Powering_off_due_to_low_backup_battery = 11,
	    Too_many_errors_detected_on_eNet3 = 12,
	    Too_many_errors_detected_on_eNet2 = 13,
	    Global_SMS_daily_limit_reached = 14,
	    Server_SMS_daily_limit_reached = 15,
	    Simple_SMS_daily_limit_reached = 16,
	    Unwanted_disconnection_from_server = 17,
        Unable_to_send_data_to_server = 18,
        Modem_was_reset_according_to_Modem_reset_limit = 19,
        Cellular_signal_degradation = 20,
        GPS_entered_garage = 21,
        GPS_exited_garage_mode = 22,
        Authentication_failed = 23,
        System_was_reset = 24,
        CAN_Odometer_wasnt_received = 25,
        SIM_was_refreshed = 26,
        Parameters_corruption_was_detected = 27,
        /// <summary>
        /// The second block starts at 100, and several members share each source line; the explicit
        /// values, not their positions, give each member its code.
        /// </summary>
        Invalid_Network_Details_After_Network_Attach = 100,                            Modem_Is_Disconnected_From_The_Server_Prefrom_Retry = 101,                      Modem_Is_Disconnected_From_The_Server_And_Finish_All_Retries = 102,
        Send_Message_To_The_Server_And_Dont_Get_Low_Level_ACK_From_Modem = 103,        Remove_Event_From_Logger_Because_Dont_Get_ACK_From_Server = 104,                Cant_Allocate_Modem_Socket = 105,
        Finish_All_Sending_Retries_And_No_Reponse_From_Modem = 106,                    Modem_Have_No_Valid_IMEI = 107,                                                 GPS_Validation_Manager_Dont_Get_First_Valid_Data_Timeout_Event = 108,
        GPS_Validation_Manager_Dont_Get_First_Valid_Clcok_Timeout_Event = 109,         GPS_Validation_Manager_Dont_Get_First_Valid_Location_Timeout_Event = 110,       Start_To_Process_Enet_Event = 111,
        Cant_Download_AGPS_File_Event = 112,                                           Button_Is_Pressed_Too_Long_Time_And_Blocked = 113,                              User_Turn_Off_The_Device_With_Button = 114,
        Modem_Error_Data = 115,                                                        Modem_Fail_In_Network_Scanning_MODEM_ERROR_1 = 116,                             Modem_No_Suitable_Cells_Found_MODEM_ERROR_6 = 117,
        Modem_All_Registration_Attempts_Failed_MODEM_ERROR_7 = 118,                    Modem_Assert_Data = 119,                                                        Cant_Find_Any_WIFI_Network = 120,
        Cant_Allocate_UDP_Server_Socket_While_Modem_In_EDRX_Mode = 121,                Cant_Activate_UDP_Server_Socket_While_Modem_In_EDRX_Mode = 122
    };

    /// <summary>
    /// Implicit values 0 to 3, with the not-connected state as the default.
    /// </summary>
    public enum BLE_Adaptor_GUI_Options_Enum { Set_GUI_While_Not_Connected_To_Adaptor, Set_GUI_While_Connected_To_Adaptor, Set_GUI_While_Communication_Active, Set_GUI_While_Bluetooth_Monitor_Is_Disabled };

    /// <summary>
    /// Members are positional column indexes 0 to 3, so they must stay in the same order as the
    /// grid's columns. DEVICE_MAC_COLUMN here is 1.
    /// </summary>
    public enum RowData_Grid_Columns_IDs { TIMESTAMP_COLUMN, DEVICE_MAC_COLUMN, OPERATION_COLUMN, DATA_COLUMN };

    /// <summary>
    /// Positional indexes 0 to 5. DEVICE_MAC_COLUMN in this enum is 2, not 1, because each enum
    /// numbers its own members.
    /// </summary>
    public enum Advertising_Grid_Columns_IDs { LAST_ADVERTISING_TIMESTAMP_COLUMN, RSSI_COLUMN, DEVICE_MAC_COLUMN, CONNECT_TO_DEVICE_COLUMN, ADVERTISING_DATA_COLUMN, ADVERTISING_OBJECT_COLUMN };
    
    /// <summary>
    /// Positional indexes 0 to 8. DEVICE_MAC_COLUMN is 0 in this grid, and
    /// CONNECTED_DEVICE_OBJECT_COLUMN, as the last member, is 8.
    /// </summary>
    public enum Connected_Devices_Grid_Columns_IDs { DEVICE_MAC_COLUMN, DATA_TO_SEND_COLUMN, SEND_MESSAGE_TO_DEVICE_COLUMN, START_MONITOR_MODE_COLUMN, STOP_MONITOR_MODE_COLUMN, START_MODEM_SESSION_COLUMN, START_GPS_SESSION_COLUMN, DISCONNECT_FROM_DEVICE_COLUMN, CONNECTED_DEVICE_OBJECT_COLUMN };
    
    /// <summary>
    /// Field 23 of an internal safety device event.
    /// </summary>
    public enum Internal_Safety_Devices_Event_Types_Enum { BLACKBOX_DATA = 1, MANEUVER = 2, ACCIDENT = 3 };

    /// <summary>
    /// The status of a device reply; the program's own ACK command writes 1 for ACK and 0 for NCK.
    /// </summary>
    public enum Messages_ACK_Error_Codes_Enum { FAILURE = 0, SUCCESS = 1 };

    /// <summary>
    /// The only member is 0, so it is also the default; any other parameter ID value is undefined
    /// in this enum.
    /// </summary>
    public enum Messages_ACK_Parameter_ID_Types_Enum { UNKNOWN_ACK_PARAMETER_ID = 0 };
}
