/*
 * Mirrors the native structures, constants and entry points of App\Framework.dll so managed code
 * can call them. Import loads the library into _handle and binds ten SPFW_ exports to static
 * delegate fields, all cdecl; those fields stay null until it runs. The structs and enums describe
 * memory that crosses that boundary. SPCALLBACK_DATA pairs a CALLBACKDATA_TYPE with an untyped
 * pointer, ENVIROMENT_SETTING nests channel, RF device and DC blocks inline, and cable-loss tables
 * are fixed-size inline arrays. Field order, packing and character sets decide every native
 * offset, so they must keep matching what the native side expects.
 */
using System;
using System.Runtime.InteropServices;


namespace AppDllHelper
{
    public class AppFrameworkImporter : DllImportBase
    {
        // All Defines **************************************************************************
        public const double INVALID_NEGATIVE_DOUBLE_VALUE = -9.99999999999e+11;
        public const double INVALID_POSITIVE_DOUBLE_VALUE = +9.99999999999e+11;
        /// <summary>
        /// Shift for the host-side SPAT_LEVEL flags: with 24, LEVEL_UI is 1 &lt;&lt; 24 =
        /// 0x01000000 and LEVEL_REPORT is 0x02000000.
        /// </summary>
        public const int LEVEL_HOST_OFFSET = 24;
        /// <summary>
        /// A shift of 0 keeps the data-side SPAT_LEVEL flags in the low bits, clear of the host
        /// flags at bit 24 and above.
        /// </summary>
        public const int LEVEL_DATA_OFFSET = 0;
        /// <summary>
        /// Also the SizeConst of CALLBACKDATA_TRACE.lpString, so changing it changes that struct's
        /// native size.
        /// </summary>
        public const int MAX_TRACE_LENGTH = 256;
        /// <summary>
        /// ByValTStr size for SOCKET_SETTING.szIP; the terminator counts, leaving 15 characters,
        /// exactly a full dotted quad of four three-digit parts.
        /// </summary>
        private const int MAX_IP_ADDR_LEN = 16;
        /// <summary>
        /// Module handle from the last Import call, used for every export lookup; zero before that.
        /// </summary>
        private static IntPtr _handle = IntPtr.Zero;


        #region  ALL Structures*********************************************************************
        /// <summary>
        /// CharSet.Unicode makes lpName marshal as a UTF-16 pointer; pData is a raw pointer whose
        /// memory the marshaler neither allocates nor frees.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FRAMEWORK_SHARED_MEMORY
        {
            public string lpName;
            public int nSize;
            public IntPtr pData;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CALLBACKDATA_TEST_RESULT
        {
            public uint errCode;  // uint => UInt32
            /// <summary>
            /// Exactly 20 bytes stored inline; the managed array must have that length when the
            /// struct is written to native memory.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Byte[] repairCode;  // Byte => char
            public string lpActionName;  // CString => System.String
        }

        /// <summary>
        /// Sequential layout places fields in declared order, so moving any field here shifts the
        /// offsets native code reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CALLBACKDATA_TEST_STATUS
        {
            public SPAT_STATE_E eState;
            public string lpActionName;
            /// <summary>
            /// szRepeat and szRepairCode are raw inline buffers of 30 and 20 bytes; any text in
            /// them has to be decoded by the reader.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            public Byte[] szRepeat;
            public uint errCode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Byte[] szRepairCode;
            public uint u32Elapsed;
            public uint u32CurrStep;
            public uint u32TotalStep;
        }

        /// <summary>
        /// No CharSet is given, so lpName, lpBand, lpUnit and lpCond marshal as ANSI pointers under
        /// the C# default, while lpActionName is forced to UTF-16.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=8)]
        public class CALLBACKDATA_TEST_ITEM
        {
            public uint nMagic; //ITEM_MAGIC
            /// <summary>
            /// A combined flag value, for example LEVEL_ITEM | LEVEL_CAL = 0x03000000 | 0x4 =
            /// 0x03000004.
            /// </summary>
            public uint nLevel;  //SPAT_LEVEL
            public string lpName;  //String Item's Name
            public string lpBand;  //String for REPORT include band(4byte)  + channel(8 byte) 
            public int nChannel;
            public string lpUnit;  //String for REPORT
            public string lpCond;  //String for REPORT
            public SPAT_VALUE Value;
            public byte result;
            [MarshalAs(UnmanagedType.LPWStr)] public string lpActionName;  // ActionName for record total fail and pass Qty
        }

        /// <summary>
        /// Both paths marshal as UTF-16 pointers, and Wnd is embedded inline rather than referenced
        /// by pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Unicode)]
        public class CALLBACKDATA_SpatLib_Popup
        {
            public String htmlFilePath; //HTML文件全路径
            public String jsonFilePath; //PWW文件全路径
            public WINDOW_PROPERTY Wnd;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CALLBACKDATA_DUT_Event_Port
        {
            /// <summary>
            /// 1 means PluggedIn and 2 PluggedOut; no 0 value is declared.
            /// </summary>
            public PortEvent PlugState;  // PortEvent
            public uint Port;  // UINT
            public String Name;  // 端口名称: USB_DEBUG
            public IntPtr Data;  // 端口数据地址
        };

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CALLBACKDATA_DUT_Event_LossUpdate
        {
            public LOSS_MODE_E Mode;
            /// <summary>
            /// Embeds a whole RF_CABLE_LOSS_UNIT inline, 13608 bytes: nCount padded to 8 for double
            /// alignment, then 100 points of 136 bytes.
            /// </summary>
            public RF_CABLE_LOSS_UNIT loss;
        };

        /// <summary>
        /// Values run 0 to 9, and CallbackType_MaxCount = 10 sits one past the last, so it works as
        /// a count or an upper bound.
        /// </summary>
        public enum CALLBACKDATA_TYPE
        {
            CallbackType_SpatLib_Status = 0,
            CallbackType_SpatLib_Item = 1,
            CallbackType_SpatLib_Info = 2,
            CallbackType_SpatLib_Result = 3,
            CallbackType_SpatLib_Popup = 4,
            //DUT Event Callback Type
            CallbackType_DutEvent_Assert = 5,
            CallbackType_DutEvent_Port = 6,
            CallbackType_DutEvent_LossUpdate = 7,
            CallbackType_Common_Message = 8,
            CallbackType_Customized_Data = 9,
            CallbackType_MaxCount = 10
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct SPCALLBACK_DATA
        {
            public CALLBACKDATA_TYPE eType;
            /// <summary>
            /// lpData carries no type of its own, so eType is the only field here that can tell
            /// which layout it points to.
            /// </summary>
            public IntPtr lpData;    // void* => IntPtr
        }

        /// <summary>
        /// Three doubles with no padding, 24 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public class SPAT_VALUE
        {
            public double low;
            public double val;
            public double upp;
        }

        /// <summary>
        /// No CharSet, so both strings marshal as ANSI pointers, unlike the Unicode callback
        /// structs around it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CALLBACKDATA_DUT_INFO
        {
            public string lpName;
            public string lpInfo;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CALLBACKDATA_DUT_Event_Assert
        {
            public AssertState eState;  // AssertState
            /// <summary>
            /// In a 64-bit process Data is aligned to offset 8, leaving 4 bytes of padding after
            /// the 4-byte enum.
            /// </summary>
            public IntPtr Data;  // LPARAM
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CALLBACKDATA_DUT_Event_CommonMessage
        {
            public string lpMessage;  // CString
            public string lpActionName;  // CString
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CALLBACKDATA_DUT_Event_CustomizedData
        {
            public string lpName;  // CString
            public IntPtr lpData;  // LPARAM 
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CALLBACKDATA_TRACE
        {
            public SPAT_DEBUG_LEVEL eLevel;  // SPAT_DEBUG_LEVEL
            /// <summary>
            /// Raw bytes, not a string: the 256-byte buffer comes back as is, and any terminator or
            /// encoding has to be handled by the reader.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_TRACE_LENGTH)]
            public byte[] lpString;  // byte[]
        }

        /// <summary>
        /// Explicit layout makes com, socket and file share offset 4, so writing one overwrites the
        /// others; the struct is 4 bytes plus the largest of them.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct CHANNEL_ATTRIBUTE
        {
            /// <summary>
            /// eChannel is the field a reader can use to tell which overlay at offset 4 holds
            /// meaningful data.
            /// </summary>
            [FieldOffset(0)]
            public CHANNEL_TYPE eChannel;  // CHANNEL_TYPE

            [FieldOffset(4)]
            public _Com com;  // _Com

            [FieldOffset(4)]
            public _Socket socket;  // _Socket

            [FieldOffset(4)]
            public _File file;  // _File
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WINDOW_PROPERTY
        {
            public string title;//Window title
            public UInt32 u32WndStyle;//Window Style
            public int x;//X
            public int y;//Y
            public int cx;//width
            public int cy;//height
        };

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct RF_CABLE_LOSS_UNIT
        {
            public int nCount;
            /// <summary>
            /// Exactly 100 points are stored inline whatever nCount holds, so the managed array
            /// must have 100 elements when written out.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public RF_CABLE_LOSS_POINT[] arrPoint;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct _File
        {
            public UInt32 dwPackSize;//Max:1MB
            public UInt32 dwPackFreq;
            /// <summary>
            /// A raw pointer, so the caller must keep the path buffer alive and free it; the
            /// marshaler does neither.
            /// </summary>
            public IntPtr pFilePath;  // TCHAR*
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct _Socket
        {
            public UInt32 dwPort;  // UINT
            /// <summary>
            /// The IP is packed into one 32-bit integer; this declaration does not fix its byte
            /// order.
            /// </summary>
            public UInt32 dwIP;  // UINT
            public UInt32 dwFlag;  // UINT
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct _Com
        {
            public UInt32 dwPort;  // UINT
            public UInt32 dwBaud;  // UINT
        }

        /// <summary>
        /// A class with Pack = 8 that nests the channel union and the RF and DC blocks inline;
        /// through rf it carries a full RF_CABLE_LOSS table of 136080 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public class ENVIROMENT_SETTING
        {
            public CHANNEL_ATTRIBUTE ca;
            /// <summary>
            /// UInt32 keeps the 4-byte BOOL width: 0 is false and any nonzero value is true.
            /// </summary>
            public UInt32 bMultiDevice;  // BOOL
            public RFDEVICE_INFO rf;
            public DCS_INFO dc;
            public float fVoltage;  // FLOAT_T
        }

        /// <summary>
        /// No CharSet, so deviceName is 64 ANSI bytes inline, terminator included, and pDevInfo is
        /// an ANSI pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RFDEVICE_INFO
        {
            public GPIB_PARAM io;
            public RF_CABLE_LOSS loss;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]  
            public string deviceName; //device name for 81xx ex: E8257D
            public string pDevInfo;       	// for 81xx GPIB interface ex: GPIB0::19
            /// <summary>
            /// Each map holds 8 RF_PORT slots of 4 bytes, the same count as the RF_ANT values
            /// before MAX_RF_ANT; a slot can hold RF_INVALID = -1.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public RF_PORT[] arrAntMap;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public RF_PORT[] arrAntMapWlan;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public RF_PORT[] arrAntMapBT;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public RF_PORT[] arrAntMapGPS;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct GPIB_PARAM
        {
            public E_GPIB_TYPE eGpibType;

            /// <summary>
            /// 256 ANSI bytes inline including the terminator, so at most 255 characters are kept
            /// and longer text is truncated.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szGpibAddr; //for GPIB set to xx which format is GPIB+xx::adr : GPIB0::22

            public System.IntPtr pParam; //for NI GPIB set to NULL for VISA GPIB set to code page or chip name
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DCS_INFO
        {
            public GPIB_PARAM io;
            public IntPtr lpDevName;  // LUT For DCS, no need use this
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct SPCALLBACK_PARAM
        {
            /// <summary>
            /// If pFunc comes from a managed delegate, that delegate must stay referenced while
            /// native code may call it, because the pointer alone does not keep it alive.
            /// </summary>
            public IntPtr pFunc;
            public IntPtr pParam;
        }


        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct RF_CABLE_LOSS_POINT
        {
            public double dFreq;
            /// <summary>
            /// 16 doubles per point, so a point is 136 bytes with dFreq; 16 equals MAX_RF_IO ×
            /// MAX_RF_ANT, 2 × 8.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public double[] dLoss;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SOCKET_SETTING
        {
            /// <summary>
            /// A bool field marshals as a 4-byte Win32 BOOL by default, not as a 1-byte value.
            /// </summary>
            public bool bConnect;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_IP_ADDR_LEN)]
            public string szIP;
            public UInt32 dwPort;//(0~9999)
        }

        /// <summary>
        /// Ten units of 13608 bytes inline, 136080 bytes in all. The field order (gsm, td, c2k,
        /// wcdma) differs from LOSS_MODE_E (GSM, WCDMA, TD, C2K), so an enum value is not an index
        /// into these fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RF_CABLE_LOSS
        {
            public RF_CABLE_LOSS_UNIT gsmLoss;
            public RF_CABLE_LOSS_UNIT tdLoss;    // TD大写
            public RF_CABLE_LOSS_UNIT c2kLoss;   // C2K大写
            public RF_CABLE_LOSS_UNIT wcdmaLoss; // WCDMA大写
            public RF_CABLE_LOSS_UNIT lteLoss;   // LTE大写
            public RF_CABLE_LOSS_UNIT wlanLoss;  // WLAN大写
            public RF_CABLE_LOSS_UNIT btLoss;    // BT大写
            public RF_CABLE_LOSS_UNIT gpsLoss;   // GPS大写
            public RF_CABLE_LOSS_UNIT cwLoss;
            public RF_CABLE_LOSS_UNIT nrLoss;  // NR大写
        }


        // Define Type
        public enum E_GPIB_TYPE
        {
            /// <summary>
            /// GPIB_INVALID is -1, so the rest count from 0 and MAX_GPIB_TYPE is 4.
            /// </summary>
            GPIB_INVALID = -1,
            GPIB_DUMMY,
            GPIB_NI,
            GPIB_VISA,
            GPIB_API,
            MAX_GPIB_TYPE
        }

        // Define Type
        public enum SPAT_STATE_E
        {
            /// <summary>
            /// START is 0 through PERCENT at 4; eState marshals as a plain int, so these numbers
            /// must match the native values.
            /// </summary>
            START,
            RETRY,
            STOP,
            WORK,
            PERCENT
        }
                				
        public enum SPAT_DEBUG_LEVEL
        {
            LOW_LEVEL,
            MID_LEVEL,
            HIG_LEVEL,
            DBG_LEVEL
        }

        /// <summary>
        /// Host flags sit at bits 24 and 25 and data flags at bits 0 to 4, so one value can combine
        /// both; LEVEL_ITEM sets both host bits, 0x03000000.
        /// </summary>
        [Flags]		// 方便作位运算
        public enum SPAT_LEVEL
        {
            LEVEL_UI = 0x00000001 << LEVEL_HOST_OFFSET, // for UI flow
            LEVEL_REPORT = 0x00000002 << LEVEL_HOST_OFFSET, // for report
            LEVEL_ITEM = LEVEL_UI | LEVEL_REPORT,
            LEVEL_BASIC = 0x00000001 << LEVEL_DATA_OFFSET,
            LEVEL_FT = 0x00000002 << LEVEL_DATA_OFFSET,
            LEVEL_CAL = 0x00000004 << LEVEL_DATA_OFFSET,
            LEVEL_NV = 0x00000008 << LEVEL_DATA_OFFSET,
            LEVEL_MISC = 0x00000010 << LEVEL_DATA_OFFSET,
        }

        public enum PORT_MAPPING_MODE
        {
            Cellular,
            WLAN,
            BT,
            GPS,
            MAX_PORT_MAPPING_MODE
        }

        public enum RF_IO_E
        {
            RF_IO_TX,
            RF_IO_RX,
            MAX_RF_IO
        }

        public enum RF_ANT
        {
            RF_ANT_1st,
            RF_ANT_2nd,
            RF_ANT_3rd,
            RF_ANT_4th,
            RF_ANT_5th,
            RF_ANT_6th,
            RF_ANT_7th,
            RF_ANT_8th,
            MAX_RF_ANT
        }

        /// <summary>
        /// RF_INVALID takes -1, so RF_PORT1 is 0 and RF_PORT8 is 7.
        /// </summary>
        public enum RF_PORT
        {
            RF_INVALID = -1,
            RF_PORT1,
            RF_PORT2,
            RF_PORT3,
            RF_PORT4,
            RF_PORT5,
            RF_PORT6,
            RF_PORT7,
            RF_PORT8
        }

        /// <summary>
        /// UART 0, SOCKET 1, FILE 2, USB 3, the values CHANNEL_ATTRIBUTE.eChannel holds.
        /// </summary>
        public enum CHANNEL_TYPE
        {
            UART,
            SOCKET,
            FILE,
            USB
        }

        /// <summary>
        /// Values 0 to 5, with SPFW_MAX_ATTR = 6 one past the last; the property delegates take
        /// nProperty as a plain int, so a cast is needed.
        /// </summary>
        public enum Property
        {
            SPFW_ATTR_RF_LOSS,
            SPFW_ATTR_DEBUG_MODE,
            SPFW_ATTR_ACTIVE_MES,
            SPFW_ATTR_SHARED_MEMORY,
            SPFW_ATTR_PHONECOMMAND_HANDLE,
            SPFW_ATTR_RF_INFO,
            SPFW_MAX_ATTR
        }

        public enum PortEvent
        {
            PluggedIn = 0x01,
            PluggedOut = 0x02
        }

        public enum LOSS_MODE_E
        {
            GSM,
            WCDMA,
            TD,
            C2K,
            LTE,
            NR,
            WLAN,
            BT,
            GPS,
            DMR,
            MAX_LOSS_MODE,
            /// <summary>
            /// These aliases come after MAX_LOSS_MODE and reuse earlier values, so MAX_LOSS_MODE
            /// stays 10 and LOSS_CW equals DMR, 9; Enum.ToString on a shared value may return
            /// either name.
            /// </summary>
            LOSS_GSM = GSM,
            LOSS_WCDMA = WCDMA,
            LOSS_TDSCDMA = TD,
            LOSS_C2K = C2K,
            LOSS_LTE = LTE,
            LOSS_NR = NR,
            LOSS_WLAN = WLAN,
            LOSS_BT = BT,
            LOSS_GPS = GPS,
            LOSS_CW = DMR,
        }

        /// <summary>
        /// The columns of a loss table, in its order: the frequency, then TX and RX loss of
        /// antennas 1 to 8.
        /// </summary>
        public enum COLOUM_NAME_E
        {
            /// <summary>
            /// COLOUM_MAX is 17, one past COLOUM_RX_OFFSET at 16; the TX columns take 0 to 12 and
            /// the RX columns 13 to 16.
            /// </summary>
            COLOUM_TX_FREQ,
            COLOUM_TX_HIGHLIMIT,
            COLOUM_TX_LOWLIMIT,
            COLOUM_TX_GBTEST,
            COLOUM_TX_GB_CHANNEL,
            COLOUM_TX_OFFSET,
            COLOUM_TX_LINEAR,
            COLOUM_TX_PL1,
            COLOUM_TX_PL2_L1,
            COLOUM_TX_PL2_L23_M1,
            COLOUM_TX_PL2_L23,
            COLOUM_TX_PL4,
            COLOUM_TX_PL4_L3,
            COLOUM_RX_FREQ,
            COLOUM_RX_HIGHLIMIT,
            COLOUM_RX_LOWLIMIT,
            COLOUM_RX_OFFSET,
            COLOUM_MAX
        }

        public enum AssertState
        {
            /// <summary>
            /// INVALID_STATE is set to 0 explicitly, and the states after it follow as 1 to 4.
            /// </summary>
            INVALID_STATE = 0,
            ASSERT_INFO,
            MEM_DUMP_START,
            MEM_DUMP_END,
            MEM_DUMP_ERROR
        }



        #endregion
        #region delegate
        /// <summary>
        /// Every delegate here is Cdecl, and the convention must match the export's, or 32-bit
        /// calls leave the stack unbalanced.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate uint Delegate_Startup(IntPtr lpLogUtil);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void Delegate_Cleanup();

        /// <summary>
        /// Both paths go out as UTF-16 pointers that stay valid only for the duration of the call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate uint Delegate_LoadSeq([MarshalAs(UnmanagedType.LPWStr)] string lpLibraryDirectory,
                                                [MarshalAs(UnmanagedType.LPWStr)] string lpSeqFilePath);

        /// <summary>
        /// lpCallBack is a native function pointer; the returned IntPtr has the same type as the
        /// hTask that each task delegate below takes first.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr Delegate_CreateTask(IntPtr lpCallBack, IntPtr lpLogUtil);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void Delegate_FreeTask(IntPtr hTask);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate uint Delegate_InitEnvironment(IntPtr hTask, IntPtr lpSettings);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void Delegate_Run(IntPtr hTask);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void Delegate_Stop(IntPtr hTask);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate uint Delegate_SetProperty(IntPtr hTask, int nProperty, int nFlags, IntPtr lpValue);

        /// <summary>
        /// ref IntPtr lets the native side write a pointer back into the caller's variable; reading
        /// what it points to is left to the caller.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate uint Delegate_GetProperty(IntPtr hTask, int nProperty, int nFlags, ref IntPtr lpValue);
        #endregion

        #region Declarations
        /// <summary>
        /// Null until Import assigns them, so invoking one earlier throws NullReferenceException.
        /// </summary>
        public static Delegate_Startup Startup;
        public static Delegate_Cleanup Cleanup;
        public static Delegate_LoadSeq LoadSeq;
        public static Delegate_CreateTask CreateTask;
        public static Delegate_FreeTask FreeTask;
        public static Delegate_InitEnvironment InitEnvironment;
        public static Delegate_Run Run;
        public static Delegate_Stop Stop;
        public static Delegate_SetProperty SetProperty;
        public static Delegate_GetProperty GetProperty;
        #endregion
        /// <summary>
        /// Each call loads the library again and overwrites _handle and all ten delegates, with no
        /// check for an earlier load.
        /// </summary>
        public static void Import()
        {
            _handle = ImportDll(AppDomain.CurrentDomain.BaseDirectory + @"App\Framework.dll");
            // The export names carry the SPFW_ prefix, while the field names drop it.
            Startup = (Delegate_Startup)InvokeFunc(_handle, "SPFW_Startup", typeof(Delegate_Startup));
            Cleanup = (Delegate_Cleanup)InvokeFunc(_handle, "SPFW_Cleanup", typeof(Delegate_Cleanup));
            LoadSeq = (Delegate_LoadSeq)InvokeFunc(_handle, "SPFW_LoadSeq", typeof(Delegate_LoadSeq));
            CreateTask = (Delegate_CreateTask)InvokeFunc(_handle, "SPFW_CreateTask", typeof(Delegate_CreateTask));
            FreeTask = (Delegate_FreeTask)InvokeFunc(_handle, "SPFW_FreeTask", typeof(Delegate_FreeTask));
            InitEnvironment = (Delegate_InitEnvironment)InvokeFunc(_handle, "SPFW_InitEnvironment", typeof(Delegate_InitEnvironment));
            Run = (Delegate_Run)InvokeFunc(_handle, "SPFW_Run", typeof(Delegate_Run));
            Stop = (Delegate_Stop)InvokeFunc(_handle, "SPFW_Stop", typeof(Delegate_Stop));
            SetProperty = (Delegate_SetProperty)InvokeFunc(_handle, "SPFW_SetProperty", typeof(Delegate_SetProperty));
            GetProperty = (Delegate_GetProperty)InvokeFunc(_handle, "SPFW_GetProperty", typeof(Delegate_GetProperty));
        }
    }
}
