using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Dradalor.Client.VideoToFlash;
using LORMETO.MessagePro;
using Xunit;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace VideoToFlash.Tests
{
    /// <summary>
    /// The program reads its data at Application.StartupPath, which Mono takes from the command
    /// line's first argument (here the test host's folder). Use() points it at the test output
    /// folder, where the program's data is copied.
    /// </summary>
    internal static class StartFolder
    {
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        public static string Use()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            if (Application.StartupPath != folder && Type.GetType("Mono.Runtime") != null)
            {
                mono_runtime_set_main_args(1, new[] { Path.Combine(folder, "VideoToFlash.exe") });
            }
            return Application.StartupPath;
        }
    }

    /// <summary>
    /// Starts as Program.Main does when the test assembly loads: the start folder first, before any of
    /// the program's classes is touched (ParamLists builds its paths from it once), then the licence
    /// check, so that every test begins behind it.
    /// </summary>
    internal static class StartFolderFirst
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            StartFolder.Use();
            RegistInfo.CheckRegister(null, null);
        }
    }

    /// <summary>
    /// Plays the user while the program's modal loops run: every message box that opens is
    /// recorded and answered (yes or no), and any other window that opens is handed to OnForm.
    /// </summary>
    internal sealed class User : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public bool Yes = true;
        public Func<Form, bool> OnForm;
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public User()
        {
            foreach (Form f in Application.OpenForms) seen.Add(f);
            timer.Tick += delegate { Look(); };
            timer.Start();
        }

        private void Look()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !form.IsHandleCreated) continue;
                ShowMessage box = form as ShowMessage;
                if (box != null)
                {
                    Messages.Add(box.MessageBody.Trim());
                    box.isYES = Yes;
                    box.MsgResult = Yes ? "Yes" : "No";
                    box.Close();
                }
                else if (!seen.Contains(form) && OnForm != null && OnForm(form))
                {
                    seen.Add(form);
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    internal static class Ui
    {
        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 60000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo info = null;
            for (Type t = type; info == null && t != null; t = t.BaseType)
                info = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
            return info.Invoke(target is Type ? null : target, args);
        }

        public static T Get<T>(object target, string field)
        {
            Type type = target as Type ?? target.GetType();
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo info = t.GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
                if (info != null) return (T)info.GetValue(target is Type ? null : target);
            }
            throw new MissingFieldException(type.Name, field);
        }

        /// <summary>What AddVideo_IB_Click does with the files picked in its OpenFileDialog; returns the errors gathered.</summary>
        public static string AddVideos(MainForm main, params string[] files)
        {
            Thread worker = new Thread(() => Call(main, "AddMediaItem", new object[] { files }));
            worker.Start();
            Assert.True(PumpUntil(() => !worker.IsAlive));
            Application.DoEvents();
            return Get<string>(main, "ErrorMessage");
        }

        /// <summary>Convert_IB as an unregistered user: the registration window opens first and is answered with
        /// Order Later, then the conversion runs; returns the messages shown. A caller's User, if given, is the one
        /// that answers (one User a box) and keeps its other windows.</summary>
        public static List<string> ConvertUnregistered(MainForm main, User caller = null)
        {
            bool askedToRegister = false;
            User user = caller ?? new User();
            Func<Form, bool> other = user.OnForm;
            user.OnForm = form =>
            {
                if (!(form is Regist)) return other != null && other(form);
                askedToRegister = true;
                Click(form, "OrderLater_IB");
                return true;
            };
            try
            {
                Click(main, "Convert_IB");
                Assert.True(askedToRegister);
                Assert.True(user.Messages.Contains("Convert successfully."), string.Join(" | ", user.Messages));
                return user.Messages;
            }
            finally
            {
                if (caller == null) user.Dispose();
            }
        }

        /// <summary>Clicks a named control of a window the way the user does.</summary>
        public static void Click(Control window, string name)
        {
            Control control = window.Controls.Find(name, true)[0];
            Call(control, "OnClick", EventArgs.Empty);
        }
    }

    /// <summary>Short test videos made with ffmpeg, as a user's files would be.</summary>
    internal static class Media
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "v2f-tests-" + Process.GetCurrentProcess().Id);

        public static string Video(string name, double seconds, int width = 320, int height = 240)
        {
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, name);
            if (!File.Exists(path))
            {
                string args = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "-v error -y -f lavfi -i testsrc=duration={0}:size={1}x{2}:rate=25 -f lavfi -i sine=duration={0} -shortest \"{3}\"",
                    seconds, width, height, path);
                using (Process p = Process.Start(new ProcessStartInfo("ffmpeg", args) { UseShellExecute = false }))
                    p.WaitForExit();
            }
            return path;
        }

        /// <summary>What ffprobe says of a file's entries ("format=duration"), as key=value lines.</summary>
        public static string Probe(string file, string entries)
        {
            // (ffprobe reads no "\" as a folder separator)
            ProcessStartInfo probe = new ProcessStartInfo("ffprobe", "-v error -show_entries " + entries + " -of default=nw=1 \"" + file.Replace('\\', '/') + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(probe))
            {
                string facts = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return facts;
            }
        }
    }
}
