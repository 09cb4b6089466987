/*
 * Declares the managed shapes of a native interface: two cdecl callback delegates that receive
 * ANSI strings, and fixed-size structs exchanged with native code by value. None of the structs
 * carries a StructLayout attribute, so C# gives them sequential layout, and fields are marshaled
 * in declaration order. Each string field is a ByValTStr, which becomes an inline ANSI buffer of
 * SizeConst bytes rather than a pointer. Field order and every SizeConst therefore set the byte
 * offsets that native code sees, and neither can change on this side alone.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Security;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Net.NetworkInformation;


namespace EvleLix
{
	/// <summary>
	/// Native code calls this once per model and passes count and index with each name. The name is
	/// copied into a managed string before the handler runs. If native code keeps the function
	/// pointer after the call returns, a managed reference to the delegate must be held so the
	/// garbage collector does not reclaim it.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public delegate void	FsFgtModelEnumCallback(int count, int index, 
											[In, MarshalAs(UnmanagedType.LPStr)] string modelName);

	/// <summary>
	/// All four ANSI strings are copied into managed strings, so the handler can keep them after
	/// returning. Keeping the delegate alive works as for the model callback.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public delegate void	FsFgtFirmwareEnumCallback(int index, 
													[In, MarshalAs(UnmanagedType.LPStr)] string firmwareId,  
													[In, MarshalAs(UnmanagedType.LPStr)] string firmwareVersion,  
													[In, MarshalAs(UnmanagedType.LPStr)] string buildNumber,  
													[In, MarshalAs(UnmanagedType.LPStr)] string imageFile);


	/// <summary>
	/// A ByValTStr buffer keeps its null terminator inside SizeConst. With SizeConst=32,
	/// ContractNumber holds at most 31 characters, and longer text is cut off when marshaled.
	/// </summary>
	public struct FsFcaRegistrationInfo
	{
		public int 			RegType;						// 0:contract, 1:account
    	[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
    	public	string	    ContractNumber;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public	string		AccountId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public	string		Password;
		public int 			ResellerCode;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public	string		ResellerName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public	string		FirstName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public	string	    LastName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public	string		CompanyName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public	string		Title;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
		public	string		Address;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public	string	    City;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public	string		Region;
		public int 			CountryCode;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
		public	string		PostalCode;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
		public	string		Phone;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
		public	string	  	Fax;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public	string	   	SerialNumber;

		/// <summary>
		/// RegResult and RegMessage come after the input fields. When the struct is passed by ref,
		/// native code can fill them and the marshaler copies them back. RegMessage, at 2048 bytes,
		/// is the largest buffer in the struct.
		/// </summary>
		public int			RegResult;						// registration result code
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=2048)]
		public	string	   	RegMessage;						// registration message
	}

	/// <summary>
	/// Flag is unsigned, so values with the top bit set stay positive here.
	/// </summary>
	public struct FsFcaListItem
	{
		public int 		Id;
		public int 		Code;
		public int 		Tag;
		public uint 	Flag;
    	[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
    	public	string	Name;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
		public	string	Text;
	}

	public struct FsFgtModelInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public	string  Name;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
		public	string	PngFilA;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
		public	string	PngFileB;
	}


	/// <summary>
	/// Mac, Ip, Mask, Gateway and the DNS fields are text, not numeric addresses. Each 40-byte
	/// buffer holds up to 39 characters plus the terminator.
	/// </summary>
	public struct FsFgtNetInterfaceInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
		public	string	Name;	
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
		public	string	Vdom;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
		public	string	Alias;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
		public	string	Type;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
		public	string	Mode;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=40)]
		public	string	Mac;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=40)]
		public	string	Ip;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=40)]
		public	string	Mask;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
		public	string	AllowAccess;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public	string	Description;
		/// <summary>
		/// EnableGateway is an 8-byte text field, not a bool or int, so its value crosses the
		/// boundary as text.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=8)]
		public	string	EnableGateway;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public	string	Username;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public	string	Password;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=40)]
		public	string	Gateway;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=40)]
		public	string	Dns1;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=40)]
		public	string	Dns2;

		// for ADSL
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
		public	string	AdslMuxType;
		public int		AdslVpi;
		public int		AdslVci;
		public int		AdslReserved1;
		public int		AdslIsPrimary;
	}


	public struct	FsFgtModemInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
		public string	ModemDetectStatus;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string	ModemDetectInfo;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
		public string	ModemType;
		public int		ModemVendorId;
		public int		ModemModelId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string	ModemVendor;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public string	ModemModel;
	}


	/// <summary>
	/// LastCheckTime is 8 bytes wide. The four 64-byte strings before it end at offset 256, which
	/// is already a multiple of 8, so no padding is inserted ahead of it.
	/// </summary>
	public struct	FsFgtRememberedInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public string	Model;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public string	SerialNo;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public string	Firmware;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public string	FirmwareNew;
		public UInt64	LastCheckTime;
		public int		LastCheckResult;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string	ErrorDesc;
	}


	/// <summary>
	/// FgtDeviceInfo is embedded by value, so its marshaled size shifts the offset of OptionsFlag
	/// and every field after it.
	/// </summary>
	public struct FsFgtUpdateContext
	{
		public FsUtpDeviceInfo	FgtDeviceInfo;
		public UInt32			OptionsFlag;

		public int				StatusCode;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
		public string			FirmwareVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
		public string			FirmwareFile;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string			ErrorDesc;
	}
};
