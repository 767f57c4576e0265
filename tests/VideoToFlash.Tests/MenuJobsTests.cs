using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Dradalor.Client.VideoToFlash;
using ProjectInfoManager;
using PublicUntility;
using Xunit;
using static PublicUntility.ffPlayer;

namespace VideoToFlash.Tests
{
    /// <summary>The rest of the main window's menu: Options, the update check, help links and folders.</summary>
    public class MenuJobsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Media.Folder, "menu-" + Guid.NewGuid().ToString("N"));
        private readonly string photoSavePath = ParamLists.PhotoSavePath;
        private readonly string pictureExtension = ParamLists.pictureExtension;
        private readonly string convertPath = ParamLists.ConvertPath;
        private readonly string currentDirectory = Environment.CurrentDirectory;
        private readonly string downloadsDirectory = SysSettingInfo.DownloadsDirectory;
        private MainForm main;
        private Process server;

        public MenuJobsTests()
        {
            ParamLists.IsRegist = 1;
            ParamLists.playStatus = Player_Status.PLAYSTATUS_STOP;
            ParamLists.listTitle.Clear();
            ParamLists.listMediaItem.Clear();
        }

        public void Dispose()
        {
            if (main != null) main.Dispose();
            if (server != null)
            {
                server.Kill();
                server.Dispose();
            }
            Environment.SetEnvironmentVariable(SysUp.UpgradeURLSetting, null);
            Environment.SetEnvironmentVariable("VIDEOTOFLASH_HOST_LOG", null);
            ParamLists.PhotoSavePath = photoSavePath;
            ParamLists.pictureExtension = pictureExtension;
            ParamLists.ConvertPath = convertPath;
            Environment.CurrentDirectory = currentDirectory;
            SysSettingInfo.DownloadsDirectory = downloadsDirectory;
            ParamLists.listTitle.Clear();
            ParamLists.listMediaItem.Clear();
        }

        private MainForm Open()
        {
            main = new MainForm();
            main.Show();
            return main;
        }

        private void ClickMenu(string item)
        {
            Ui.Get<ToolStripMenuItem>(main, item).PerformClick();
        }

        private static T Find<T>(Control window, string name) where T : Control
        {
            return (T)window.Controls.Find(name, true)[0];
        }

        private static string[] Texts(ComboBox box)
        {
            return box.Items.Cast<object>().Select(box.GetItemText).ToArray();
        }

        /// <summary>Starts stubs/update_server.py announcing the version and points the update location at it.</summary>
        private string Serve(string version)
        {
            if (server != null)
            {
                server.Kill();
                server.Dispose();
            }
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "update_server.py"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "update_server.py") + "\" --version " + version)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string url = server.StandardOutput.ReadLine();
            Environment.SetEnvironmentVariable(SysUp.UpgradeURLSetting, url);
            return url;
        }

        /// <summary>
        /// The update check shows its boxes from a worker thread, one after another: pumps until none
        /// has come for a while, so that none is left open for the next test.
        /// </summary>
        private static void UntilQuiet(User user)
        {
            int count = -1;
            Stopwatch quiet = new Stopwatch();
            Ui.PumpUntil(() =>
            {
                if (count != user.Messages.Count) { count = user.Messages.Count; quiet.Restart(); }
                return quiet.ElapsedMilliseconds > 600;
            }, 10000);
        }

        private static string HostLog()
        {
            Directory.CreateDirectory(Media.Folder);
            string log = Path.Combine(Media.Folder, "host-" + Guid.NewGuid().ToString("N") + ".log");
            Environment.SetEnvironmentVariable("VIDEOTOFLASH_HOST_LOG", log);
            // The start command runs the program in its start folder, where the host stand-ins lie.
            Environment.CurrentDirectory = Application.StartupPath;
            return log;
        }

        private static bool Logged(string log, string line)
        {
            return File.Exists(log) && File.ReadAllLines(log).Contains(line);
        }

        [Fact]
        public void OptionsSetThePhotoFolderAndFormatThatTheNextSnapshotUses()
        {
            string video = Media.Video("menu-snap.mp4", 1, 160, 120);
            string photos = Path.Combine(folder, "My Photos");
            Open();
            PlayListView list = Ui.Get<PlayListView>(main, "playListView");
            Ui.AddVideos(main, video);
            Assert.Single(list.ItemsList);
            list.SelectedItem = list.ItemsList[0];

            string[] formats = null, languages = null, skins = null;
            string shownPath = null;
            using (User user = new User())
            {
                user.OnForm = form =>
                {
                    Option option = form as Option;
                    if (option == null) return false;
                    formats = Texts(Find<ComboBox>(option, "SavePictureFormart_Combox"));
                    languages = Texts(Find<ComboBox>(option, "Language_Combox"));
                    skins = Texts(Find<ComboBox>(option, "Skin_Combox"));
                    Ui.Click(option, "Formart_IB");
                    TextBox path = Find<TextBox>(option, "SavePicturePath_Text");
                    shownPath = path.Text;
                    // What ChoosePath_IB_Click does with the folder picked in its FolderBrowserDialog.
                    path.ReadOnly = false;
                    path.Text = photos;
                    path.ReadOnly = true;
                    Find<ComboBox>(option, "SavePictureFormart_Combox").SelectedValue = "bmp";
                    Ui.Click(option, "OK_IB");
                    return true;
                };
                ClickMenu("Option_MenuItem");
            }

            Assert.Equal(new[] { "PNG", "JPEG", "BMP", "JPG" }, formats);
            Assert.Contains("en_us", languages);
            Assert.Contains("default", skins, StringComparer.OrdinalIgnoreCase);
            Assert.Equal(photoSavePath, shownPath);
            Assert.Equal(photos, ParamLists.PhotoSavePath);
            Assert.Equal("bmp", ParamLists.pictureExtension);

            Ui.Click(main, "Play_IB");
            Ui.Click(main, "Photo_IB");
            Ui.Click(main, "Stop_IB");
            string snapshot = Path.Combine(photos, "00000.bmp");
            Assert.True(File.Exists(snapshot));
            Assert.Equal("BM", new string(File.ReadAllBytes(snapshot).Take(2).Select(b => (char)b).ToArray()));
        }

        [Fact]
        public void UpdateCheckSaysLatestForTheSameVersionAndFindsANewerOne()
        {
            Serve(ReleaseInfo.Version);
            Open();
            SysSettingInfo.DownloadsDirectory = Path.Combine(folder, "Downloads");
            using (User user = new User())
            {
                ClickMenu("UpDate_MenuItem");
                Assert.True(Ui.PumpUntil(() => user.Messages.Count > 0));
                Assert.Equal("Your current version is already the latest.", user.Messages[0]);

                // Newer version, package not yet downloaded: the program hands over to LORMETO.Update.exe.
                // (It does so once for each process of its name: under Mono, each mono process.)
                string url = Serve("9.0.0");
                ClickMenu("UpDate_MenuItem");
                Assert.True(Ui.PumpUntil(() => user.Messages.Contains("File not found, file name is \"LORMETO.Update.exe\".")));
                Assert.Equal("9.0.0", SysUp.AutoVersion);
                UntilQuiet(user);

                // Package downloaded (as LORMETO.Update.exe does) with the announced MD5: "Update now?"
                Directory.CreateDirectory(SysUp.tempUpdatePath);
                // (off the window's thread: Mono's synchronous WebClient stalls under its synchronization context)
                Thread download = new Thread(() => new WebClient().DownloadFile(url + SysUp.UpdateFile, Path.Combine(SysUp.tempUpdatePath, SysUp.UpdateFile)));
                download.Start();
                Assert.True(Ui.PumpUntil(() => !download.IsAlive));
                user.Yes = false;
                ClickMenu("UpDate_MenuItem");
                Assert.True(Ui.PumpUntil(() => user.Messages.Any(m => m.EndsWith("Update now?"))));
                UntilQuiet(user);
            }
        }

        [Fact]
        public void HelpLinkAndOpenFolderReachTheirHostStandIns()
        {
            string log = HostLog();
            Open();
            ParamLists.ConvertPath = folder + "\\My Flash\\Converter";

            ClickMenu("Help_MenuItem");
            Ui.Click(main, "Open_IB");

            string url = ReleaseInfo.ProductHelp + "#from=" + ReleaseInfo.LinkID;
            Assert.True(Ui.PumpUntil(() => Logged(log, "Iexplore.exe\t" + url) && Logged(log, "explorer.exe\t" + ParamLists.ConvertPath)),
                File.Exists(log) ? File.ReadAllText(log) : "no host log");
            Assert.True(Directory.Exists(ParamLists.ConvertPath));
        }
    }
}
