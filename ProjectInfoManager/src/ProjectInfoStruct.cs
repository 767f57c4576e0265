using System;
using System.Runtime.InteropServices; // DllImport


namespace ProjectInfoManager
{
	// Abstract rather than static so that the program's RegistInfo can derive from it and use its
	// declarations under its own name; it still has no instances.
	public abstract class ProjectInfoStruct
	{
        #region   Native Functions
		[DllImport("reglib.dll", EntryPoint="_checkRegCode@4")]
		public static extern Int32 checkRegCode(ref RegistrationInfo registrationInfo);
        #endregion
        #region   Constants
		public class NativeConstants
		{
			public const int TTS_CONVERTER_TTSREGLIB_H = 1;
			
			public const int REGISTER_STATUS_REGISTERED = 0;
			public const int REGISTER_STATUS_USERNAMEEMPTY = 10001;
			public const int REGISTER_STATUS_LICENSEEMPTY = 10002;
			public const int REGISTER_STATUS_LICENSEERROR = 10003;
			public const int REGISTER_STATUS_CANNOTREGISTER = 10004;
            public const int ERROR_SYSTEM_HASBEENCRACK = 10053;
		}

        #endregion
		#region Structures

		#region   Interface
		/*当执行注册操作的时候，记得要把userName、productName、version、companyName转换成小写字母形式*/
		public struct RegistrationInfo
		{
			[MarshalAs(UnmanagedType.LPStr)]
			public string userName;
			[MarshalAs(UnmanagedType.LPStr)]
			public string productName;
			[MarshalAs(UnmanagedType.LPStr)]
			public string version;
			[MarshalAs(UnmanagedType.LPStr)]
			public string companyName;
			[MarshalAs(UnmanagedType.LPStr)]
			public string md5LicenseCode;
		}
		#endregion
		#endregion

	}
}
