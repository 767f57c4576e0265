/*
 * Holds the product's fixed release settings as public static fields: identity strings, vendor and
 * product codes, web addresses, licensing flags and registry key names. A few read-only properties
 * expose the addresses. Other classes read these values at runtime; SysSettingInfo builds its
 * working folder from CompanyName and ProductName, and KeyPath is composed from the same two
 * fields when the class initializes.
 */
using System;

namespace ProjectInfoManager
{
	public static class ReleaseInfo
	{
		#region Class Members Interface

		
		#region   Interface
		#region   //Member Variables/Constants
		/*
		 * 产品编码加解密
		 * 
		*/
		public  static string EvreTix="0071011701230101011201110092011101050122";
		/// <summary>
		/// lanvoVex is public and writable, and the property below reads it on every call, so
		/// assigning a new value to lanvoVex changes what wEbCAmFORwiN returns from then on.
		/// </summary>
		public  static string lanvoVex="008901110077010101140090008800700111010301240104008301140106012101040120007601110113012401100114011901070123";
		// The registration reads the product code under this name.
		public static string wEbCAmFORwiN { get { return lanvoVex; } }


		/*
		 * 产品基本信息
		 * 
		*/
		public static string FileTypes = "".ToLower();
		public static string VendorID = "18888";
		public static string CompanyName="SampleVendor";
		public static string RegistryName="Video To Flash Converter";

		
		public static string ProductID = "31"; // 如果不使用代理，填空
		public static string ProductName="Video To Flash Converter";
		public static string Version="5.0.1";
		public static string CreateTime = "09/30/14";

		/// <summary>
		/// The upgrade address below ends in a segment matching this value, but it is a separate
		/// literal; changing VersionType does not change that address.
		/// </summary>
		public static string VersionType = "std"; // std, pro
		public static string ProductType = "Pro"; 

	    public static string _productPage = "http://www.samplevendor.example/Video-to-Flash-Converter/";
		public static string _productHelp = "http://www.samplevendor.example/how-to/video-to-flash-converter.html";
		public static string _upgradeURL = "http://www.samplevendor.example/update/video-to-flash-converter/std/";
		public static string _releaseURL="http://www.samplevendor.example/release//Video-to-Flash-Converter/";
		public static string _supportURL = "http://support.samplevendor.example/";
		public static string _adSettingURL = "";
		public static string _registeredURL = "";
		public static string _reviewURL = "";
		public static string _feedbackURL = "";

	    public static bool IsFree = false; // 是否免费
		public static bool IsRegnow = true; // 是否使用regnow,ibpp
		public static string LinkID = "xx-sw-31-501_samplevendorexample";
		public static string AgentNo = "";


		/// <summary>
		/// Static field initializers run in the order they are written, so KeyPath sees the
		/// CompanyName and ProductName values declared above; with those values it becomes
		/// Software\&lt;CompanyName&gt;\&lt;ProductName&gt;\reg. Assigning either field later at
		/// runtime does not rebuild KeyPath.
		/// </summary>
		public static string KeyPath = "Software\\" + CompanyName + "\\" + ProductName + "\\reg";
		public static string KeyName_Regname = "regname";
		public static string KeyName_License = "License";

		public static int DefaultProfileID = 0;
		#endregion
		#endregion
		
		#region   Interface
		#region   Properties
		/// <summary>
		/// These properties are get-only, but their backing fields are public and writable, so each
		/// getter returns whatever the field holds at the time of the call. Several fields are
		/// empty strings, so callers get "" rather than null for those addresses.
		/// </summary>
		public static string ProductPage { get { return _productPage; } }
		public static string ProductHelp { get { return _productHelp; } }
		public static string UpgradeURL { get { return _upgradeURL; } }
        public static string ReleaseURL { get { return _releaseURL; } }
        public static string SupportURL { get { return _supportURL; } }
        public static string AdSettingURL { get { return _adSettingURL; } }
        public static string RegisteredURL { get { return _registeredURL; } }
        public static string ReviewURL { get { return _reviewURL; } }
        public static string FeedbackURL { get { return _feedbackURL; } }
		#endregion
		#endregion

		#endregion
	}
}
