using System;
using System.Runtime.InteropServices;

namespace EvleLix
{
    /// <summary>
    /// Called for the progess status notification in Upgrading or Saving mode
    /// </summary>
    /// <param name="progressStatus"></param>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void FsUtpProgressCallback(ref FsUtpProgressStatus progressStatus);

    /// <summary>
    /// This structure is used to store the "Device Status" on user's local device
    /// </summary>
    public struct FsUtpDeviceStatus
    {
        /// <summary>
        /// Sixteen four-byte counters take 64 bytes and MsgStr adds 960, so this record is 1024
        /// bytes. Field order must match the native library.
        /// </summary>
        public uint ClosedReason;
        public uint UtpSessionNum;
        public uint CliSessionNum;
        public uint WebSessionNum;

        /// <summary>User Pc/Lapotp --> USB cable --> Target Device (i.e., ZalnoFen)</summary>
        public uint UsbSendBytes;
        public uint UsbRecvBytes;

        /// <summary>Target Device (i.e., ZalnoFen) --> USB cable --> User Pc/Lapotp</summary>
        public uint UsbSendBytesCount;
        public uint UsbRecvBytesCount;

        public uint CliListenHostIndex;
        public uint CliListenPort;
        public uint WebListenHostIndex;
        public uint WebListenPort;
        public uint TelnetListenHostIndex;
        public uint TelnetListenPort;

        public uint Reserved1;
        public uint Reserved2;

        /// <summary>
        /// This string is used to store the current "Input" and show in "Device Status".
        /// App can ignore this member if it does not need this information.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8 * 120)]
        public string MsgStr;
    };

    /// <summary>
    /// This structure is used to store the "Upgrade/Save Progress" status on user's local device
    /// </summary>
    public struct FsUtpProgressStatus
    {
        /// <summary>
        /// The progress callback receives this record by reference from native code, so its layout
        /// must match exactly. The twelve counters take 48 bytes and the next four ints 16 more,
        /// so MsgStr starts at offset 64 and the record is 1024 bytes.
        /// </summary>
        public uint IdA;
        public uint IdB;
        public uint IdC;
        public uint IdD;

        public uint TotalTodoA;
        public uint TotalTodoB;
        public uint TotalTodoC;
        public uint TotalTodoD;

        public uint TotalDoneA;
        public uint TotalDoneB;
        public uint TotalDoneC;
        public uint TotalDoneD;

        public int StatusCode;
        public uint PercentBar;

        public int Reserved1;
        public int Reserved2;

        /// <summary>
        /// This string is used to store the current progress message.
        /// App can ignore this member if it does not need this information.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8 * 120)]
        public string MsgStr;
    };

    /// <summary>
    /// This structure is used to store the GaldaviaOS "System Information" on user's local device
    /// </summary>
    public struct FsUtpDeviceInfo
    {
        /// <summary>
        /// This record totals 256 bytes. The byte fw_type at offset 16 plus reserved1 puts
        /// platform_id at 24, and tz at 168 plus reserved2 puts uptime at 176, keeping each ulong
        /// on an eight-byte boundary.
        /// </summary>
        public uint size;
        public uint fs_ver;
        public uint hw_ver;
        public uint fw_ver;
        public byte fw_type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string reserved1;

        //max string length 8
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string platform_id;

        //max string length 20
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string serial;

        //max string length 44
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 44)]
        public string platform_name;

        //max string length 64
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string firmware;

        public ulong sys_time;
        public byte tz;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string reserved2;
        public ulong uptime;

        public ulong res_time1;
        public ulong res_time2;
        public ulong res_time3;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)]
        public string reserved3;
    };

    /// <summary>
    /// A four-byte code plus a 1020-byte description make this record exactly 1024 bytes.
    /// </summary>
    public struct FsupdErrorInfo
    {
        public Int32 ErrorCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1020)]
        public string ErrorDesc;
    }
}
