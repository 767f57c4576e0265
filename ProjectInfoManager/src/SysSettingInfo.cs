/*
 * Holds the application's folder and file paths in static properties that stay null until
 * LoadSysSetInfo fills them. The per-user paths start from the Personal (My Documents) folder plus
 * ReleaseInfo.CompanyName and ProductName, while the language and skin folders sit beside the
 * executable. LoadSysSetInfo must run before any property is read, and the setters let callers
 * override single paths afterward.
 */
using System;

using System.Windows.Forms;

namespace ProjectInfoManager
{
	public static class SysSettingInfo
	{
	
	
		#region "Member Variables"
		private static string _userConfigInfoFilePath;
		#endregion
		
		#region "Interface"
	   #region "Properties"
	   
	   private static string _downloadsDirectory;
	   private static string _tempFilesDirectory;
	  
	   private static string _languageDirectory;
	  private static string _skinsDirectory;
	   public static string SkinsDirectory
	    {
	        get { return _skinsDirectory; }
	        set { _skinsDirectory = value; }
	    }
	   public static string LanguageDirectory
	    {
	        get { return _languageDirectory; }
	        set { _languageDirectory = value; }
	    }

	   

	   /// <summary>
        /// 文件存储的路径，默认为"我的文档\公司\产品\videosetting.bin"。
        /// </summary>
        public static string UserConfigInfoFilePath
        {
            get { return _userConfigInfoFilePath; }

            set { _userConfigInfoFilePath = value; }
        }

        /// <summary>
        /// 下载目录。
        /// </summary>
        public static string DownloadsDirectory
        {
            get { return _downloadsDirectory; }
            set { _downloadsDirectory = value; }
        }

        /// <summary>
        /// 转换的临时文件存放目录。
        /// </summary>
        public static string TempFilesDirectory
        {
            get { return _tempFilesDirectory; }

            set { _tempFilesDirectory = value; }
        }

		#endregion
		
		#region "Methods"
		/// <summary>
		/// Builds every path by joining strings with backslashes; it creates no directories and
		/// checks none exists, so callers must create Temps or Downloads before writing to them.
		/// For example, a Personal folder of D:\Docs gives
		/// D:\Docs\&lt;Company&gt;\&lt;Product&gt;\Temps. Calling it again overwrites any paths set
		/// through the setters.
		/// </summary>
		public static void LoadSysSetInfo()
		{
			//文件预设工作目录
			string workDirectory = System.Environment.GetFolderPath( 
				Environment.SpecialFolder.Personal) + "\\" + 
				ReleaseInfo.CompanyName + "\\" + 
				ReleaseInfo.ProductName;

			//转换的临时文件存放目录。
			TempFilesDirectory = workDirectory + "\\Temps";

			//下载目录。
			DownloadsDirectory = workDirectory + "\\Downloads";

			//文件存储的路径，默认为“我的文档\公司\产品\videosetting.bin”。
			UserConfigInfoFilePath = workDirectory + "\\VideoSetting.bin";

            // Application.StartupPath is the folder of the running executable rather than the
            // current working directory, so these two paths follow the install location.
            LanguageDirectory = Application.StartupPath + "\\lang";
            SkinsDirectory = Application.StartupPath + "\\skins";

		}
		#endregion
		
		#endregion
	}
}
