/*
 * Asks the update location for the newest version. GET <UpgradeURL> answers with
 *   <Update><Version>5.1.0</Version><File>setup-5.1.0.exe</File><MD5>0A-1B-...</MD5></Update>
 * (MD5 written as ParamLists.GetMD5 writes it); the package itself lies at <UpgradeURL><File>,
 * and LORMETO.Update.exe downloads it into tempUpdatePath. The environment variable
 * VIDEOTOFLASH_UPGRADE_URL, when set, takes the place of ReleaseInfo.UpgradeURL.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using LORMETO.MessagePro;
using ProjectInfoManager;

namespace Dradalor.Client.VideoToFlash
{
    public static class SysUp
    {
        public const string UpgradeURLSetting = "VIDEOTOFLASH_UPGRADE_URL";
        private const int TimeoutMilliseconds = 3000;

        /// <summary>
        /// 服务器上的最新版本号
        /// </summary>
        public static string AutoVersion = "";
        /// <summary>
        /// 升级包文件名
        /// </summary>
        public static string UpdateFile = "";
        /// <summary>
        /// 升级包的MD5，格式同ParamLists.GetMD5
        /// </summary>
        public static string UpdateMD5 = "";

        /// <summary>
        /// 升级包下载目录
        /// </summary>
        public static string tempUpdatePath
        {
            get { return SysSettingInfo.DownloadsDirectory; }
        }

        /// <summary>
        /// 服务器版本比当前版本新时返回true；服务器无应答时返回false。
        /// </summary>
        public static bool NeedUpdate()
        {
            AutoVersion = "";
            UpdateFile = "";
            UpdateMD5 = "";
            // The setting moves the whole program to the other location, so that
            // CallUpdateExe hands the same URL to LORMETO.Update.exe.
            string settingURL = Environment.GetEnvironmentVariable(UpgradeURLSetting);
            if (!string.IsNullOrEmpty(settingURL))
                ReleaseInfo._upgradeURL = settingURL;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ReleaseInfo.UpgradeURL);
                request.Timeout = TimeoutMilliseconds;
                request.ReadWriteTimeout = TimeoutMilliseconds;
                XmlDocument doc = new XmlDocument();
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    doc.Load(stream);
                }
                AutoVersion = doc.SelectSingleNode("Update/Version").InnerText.Trim();
                UpdateFile = doc.SelectSingleNode("Update/File").InnerText.Trim();
                UpdateMD5 = doc.SelectSingleNode("Update/MD5").InnerText.Trim();
                return new Version(AutoVersion) > new Version(ReleaseInfo.Version);
            }
            catch (Exception ex)
            {
                LogManager.WriteLineWarning("Update check at " + ReleaseInfo.UpgradeURL + " failed: " + ex.Message);
                return false;
            }
        }
    }
}
