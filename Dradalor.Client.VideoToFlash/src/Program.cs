/*
 * Prepares the environment and starts the converter UI. Main sets up a log file, loads settings,
 * languages and skins, and reads the LinkID from the registry. It then copies the libx265 build
 * that matches the OS version and refuses to start a second instance. It writes a Flash Player
 * trust file that lists every drive root and creates or resets the working folders. Finally, the
 * registration check picks the window to run: MainForm, the Regist form, or an exit when the state
 * is -1.
 */
#region using System;
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using CustControls;
using CommonClassLibrary;
using PublicUntility;
using ProjectInfoManager;
using ProFile.Controls;
using LORMETO.FaceManager;
using static PublicUntility.ffPlayer;
using LORMETO.MessagePro;
#endregion

namespace Dradalor.Client.VideoToFlash
{
    static class Program
    {


        /// <summary>
        /// 从注册表读取LinkID
        /// </summary>
        private static void LoadLinkIDFromReg()
        {
            RegistryKeys rk = new RegistryKeys("CURRENT_USER");
            // Reads from HKCU under Software\<company>\<product>\information; the empty default
            // means a missing value leaves ReleaseInfo.LinkID unchanged.
            string linkId = rk.GetRegVal("Software\\" + ReleaseInfo.CompanyName + "\\" + ReleaseInfo.ProductName + "\\information", "LinkID", "");
            if (!string.IsNullOrEmpty(linkId))
                ReleaseInfo.LinkID = linkId;
        }

        /// <summary>
        /// create log file 
        /// </summary>
        /// <param name="argv"></param>
        private static void CreateLogFile(string[] argv)
        {
            try
            {
                // Puts the log in a "Log Files" folder under the user's Personal folder, creating
                // it if absent.
                string logfiledir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Log Files";
                if (!Directory.Exists(logfiledir))
                { Directory.CreateDirectory(logfiledir); }
                string logfile = logfiledir + "\\Video2Flash_UI.log";
                LogManager.SetLogFile(logfile);
                LogManager.ClearLog();

                var parameters = ArgvManager.GetParameters(argv);
                if (parameters != null && parameters.Count > 0)
                {
                    foreach (string key in parameters.Keys)
                    {
                        // Keys are trimmed and compared case-insensitively, so " Debug" turns on
                        // debug logging; any other key is ignored.
                        switch (key.Trim().ToLower())
                        {
                            case "debug":
                                LogManager.IsDebug = true;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }

       
        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] argv)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CreateLogFile(argv);

            SysSettingInfo.LoadSysSetInfo();
            FaceOption.SetInfo("Default", "lang");
            LoadLinkIDFromReg();

            FaceOption.LoadLanguages(SysSettingInfo.LanguageDirectory);
            FaceOption.LoadSkins(SysSettingInfo.SkinsDirectory);

            try
            {
                
                // Windows versions before major version 6 get the _xp build. Example: XP (5.1)
                // copies libx265_xp.dll and 6.1 copies libx265_7.dll, each overwriting
                // libx265.dll. If the source file is absent, the existing libx265.dll stays.
                if (int.Parse(Environment.OSVersion.Version.Major.ToString()) < 6)
                {
                    if (File.Exists(Application.StartupPath + "\\libx265_xp.dll"))
                        File.Copy(Application.StartupPath + "\\libx265_xp.dll", Application.StartupPath + "\\libx265.dll", true);
                }
                else
                {
                    if (File.Exists(Application.StartupPath + "\\libx265_7.dll"))
                        File.Copy(Application.StartupPath + "\\libx265_7.dll", Application.StartupPath + "\\libx265.dll", true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Configure file failed, please reinstall the program. Error :" + ex.Message, "Information");
                // A failed copy aborts startup before any window opens.
                return;
            }

            // The single-instance check runs only after the DLL copy and folder setup above.
            if (IsRuning())
            {
                MsgBox.Show("Warning", "\n\r\n\r\n\r" + ReleaseInfo.ProductName + " is running.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Warning);
                return;
            }

            try
            {
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Macromedia"))
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Macromedia");
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Macromedia\Flash Player"))
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Macromedia\Flash Player");
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Macromedia\Flash Player\#Security"))
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Macromedia\Flash Player\#Security");
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Macromedia\Flash Player\#Security\FlashPlayerTrust"))
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Macromedia\Flash Player\#Security\FlashPlayerTrust");

                // Flash Player reads .cfg files in FlashPlayerTrust as lists of trusted local
                // paths. The file is named after the company and holds one line per drive root,
                // such as "C:\".
                string file = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Macromedia\Flash Player\#Security\FlashPlayerTrust\" + ReleaseInfo.CompanyName + ".cfg";

                // Written only when absent, so drives added later are not listed. Errors in this
                // block are swallowed.
                if (!File.Exists(file))
                {
                    DriveInfo[] arr_driveinfo = DriveInfo.GetDrives();
                    StringList slPath = new StringList();
                    foreach (var drv in arr_driveinfo)
                    { slPath.AppendText(drv.Name); }
                    slPath.SaveToFile(file);
                }
            }
            catch
            {
            }

            if (!Directory.Exists(ParamLists.ConvertPath))
            {
                Directory.CreateDirectory(ParamLists.ConvertPath);
                // The trailing backslash is appended only in the branch where the folder was just
                // created.
                ParamLists.ConvertPath += @"\";
            }
            if (!Directory.Exists(ParamLists.ThumbnailPath))
            {
                Directory.CreateDirectory(ParamLists.ThumbnailPath);
            }
            ReleaseInfo.VersionType = "Std";

            try
            {
                if (Directory.Exists(ParamLists.PreviewOutPutPath))
                {
                    // The preview folder is deleted recursively and recreated, so each run starts
                    // with it empty. A failure is shown, but startup goes on.
                    Directory.Delete(ParamLists.PreviewOutPutPath, true);
                }
                Directory.CreateDirectory(ParamLists.PreviewOutPutPath);

                if (!Directory.Exists(ParamLists.PhotoSavePath))
                {
                    Directory.CreateDirectory(ParamLists.PhotoSavePath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Information");
            }

            NativeMethods.SetInstallPath(Application.StartupPath);
            RegistInfo.CheckRegister(null, null);

            // IsRegist selects the outcome: -1 ends startup, 0 runs MainForm, and any other value
            // runs the Regist form.
            if (ParamLists.IsRegist == -1)
            {
                MessageBox.Show("Sytem Broken");
                Application.Exit();
                return;
            }
            else if (ParamLists.IsRegist == 0)
            {
                Application.Run(new MainForm());
            }
            else
            {
                Application.Run(new Regist());
            }
        }

        /// <summary>
        /// 判断程序是否已经启动
        /// </summary>
        /// <returns></returns>
        private static bool IsRuning()
        {

            Process current = Process.GetCurrentProcess();
            // Matches by process name only, so any other process with the same executable name
            // counts as a running instance.
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            //遍历与当前进程名称相同的进程列表 
            foreach (Process process in processes)
            {
                //如果实例已经存在则忽略当前进程 
                if (process.Id != current.Id)
                {
                    // Any process with the same name but a different Id means another instance is
                    // running.
                    return true;
                }
            }
            return false;
        }
    }

}
