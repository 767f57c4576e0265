/*
 * Drives the main window through its player jobs end to end: customizing an item's output,
 * previewing, and converting in Single, Merge and Slide modes. It then checks the files and the
 * native option structs that are left behind. The constructor resets the static ParamLists state
 * shared by every test, points conversion at a fresh folder and shows a new MainForm; Dispose
 * clears the lists again. Modal dialogs are answered through a User whose OnForm callback claims a
 * form by returning true. Native option blocks are read and written with Marshal.PtrToStructure
 * and StructureToPtr on the pointers that ParamLists keeps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Dradalor.Client.VideoToFlash;
using PublicUntility;
using Xunit;
using static PublicUntility.ffPlayer;

namespace VideoToFlash.Tests
{
    /// <summary>The player jobs of the main window: customize, preview, convert in the three modes.</summary>
    public class PlayerJobsTests : IDisposable
    {
        private readonly MainForm main;
        /// <summary>
        /// Each test class instance gets its own folder, so the name patterns searched later match
        /// only this test's output.
        /// </summary>
        private readonly string output = Path.Combine(Media.Folder, "player-" + Guid.NewGuid().ToString("N"));

        public PlayerJobsTests()
        {
            // 1 is the value that a refused registration leaves, so Convert takes the unregistered
            // path.
            ParamLists.IsRegist = 1;
            // ParamLists is static; without these resets, the mode, play status, items and option
            // dictionaries of an earlier test would carry into the new window.
            ParamLists.video_State = Video_State.Single;
            ParamLists.playStatus = Player_Status.PLAYSTATUS_STOP;
            ParamLists.listTitle.Clear();
            ParamLists.listMediaItem.Clear();
            ParamLists.dicVideoGroupOption.Clear();
            ParamLists.dicVideoGroupOptionIntPtr.Clear();
            ParamLists.dicVideoConverFLVOption.Clear();
            ParamLists.dicVideoProportional.Clear();
            // Conversion folders go under this test's own folder, so Directory.GetDirectories
            // finds only these.
            ParamLists.ConvertPath = Path.Combine(output, "convert");
            main = new MainForm();
            main.Show();
        }

        public void Dispose()
        {
            main.Dispose();
            ParamLists.listTitle.Clear();
            ParamLists.listMediaItem.Clear();
        }

        private PlayListView List
        {
            // Looks up the window's private list view by field name on each access.
            get { return Ui.Get<PlayListView>(main, "playListView"); }
        }

        /// <summary>What AddVideo_IB_Click does with the files picked in its OpenFileDialog.</summary>
        private void Add(params string[] files)
        {
            // Checks that exactly one list item was made per file, then selects the first so that
            // later clicks act on it.
            Ui.AddVideos(main, files);
            Assert.Equal(files.Length, List.ItemsList.Count);
            List.SelectedItem = List.ItemsList[0];
        }

        private static T Find<T>(Control window, string name) where T : Control
        {
            // Searches nested controls as well; if there is no match, indexing the empty result
            // throws.
            return (T)window.Controls.Find(name, true)[0];
        }

        /// <summary>Convert_IB as an unregistered user: Order Later in the registration window, then the conversion.</summary>
        private string Convert(string name)
        {
            Ui.ConvertUnregistered(main);
            // A conversion makes one folder named after the output plus an underscore suffix;
            // Single fails if there is none or more than one.
            return Directory.GetDirectories(ParamLists.ConvertPath, name + "_*").Single();
        }

        private static void AssertPlayerFiles(string folder, string name)
        {
            // The seven files a player folder must hold: the video, the player, its page, the page
            // script, a picture and the two XML files.
            foreach (string file in new[] { name + ".flv", name + ".swf", name + ".html", "swfobject.js", name + ".jpg", "cfg.xml", "medialist.xml" })
                Assert.True(File.Exists(Path.Combine(folder, file)), file + " missing in " + folder);
            byte[] swf = File.ReadAllBytes(Path.Combine(folder, name + ".swf"));
            // An uncompressed SWF file begins with the ASCII signature FWS.
            Assert.Equal("FWS", System.Text.Encoding.ASCII.GetString(swf, 0, 3));
            Assert.Contains(name + ".swf", File.ReadAllText(Path.Combine(folder, name + ".html")));
        }

        [Fact]
        public void CustomizeStoresTheProfileOutputSkinOverlayAndAdsForTheItem()
        {
            string video = Media.Video("custom.mp4", 1, 160, 120);
            Add(video);
            // Fill runs inside the dialog's message loop, where an exception would not reach the
            // test, so it is kept here and the dialog is hidden to end the modal call.
            Exception failure = null;
            using (User user = new User())
            {
                user.OnForm = form =>
                {
                    Customize cust = form as Customize;
                    if (cust == null) return false;
                    // BeginInvoke defers Fill until the dialog is shown and pumping; returning
                    // true claims the form.
                    cust.BeginInvoke(new Action(() => { try { Fill(cust); } catch (Exception ex) { failure = ex; cust.Hide(); } }));
                    return true;
                };
                // Back in Single after Merge, the video's right-click menu offers Customize
                Ui.Click(main, "Merge_IB");
                Ui.Click(main, "Single_IB");
                List.SelectedItem = List.ItemsList.Single(i => i.Tag.ToString() == Video_State.NOT_MODEL.ToString());
                // The Opening handler is what sets the Enabled state of the menu entries, so it
                // must run before that state is checked.
                Ui.Call(main, "cms_rightClickItem_Opening", null, new System.ComponentModel.CancelEventArgs());
                Assert.True(Ui.Get<ToolStripMenuItem>(main, "tsmi_customize").Enabled);
                Ui.Call(main, "tsmi_customize_Click", null, EventArgs.Empty);
                Assert.True(failure == null, failure + " | " + string.Join(" | ", user.Messages));
            }
            // Asks the windowing layer itself whether the main window is enabled again after the
            // modal dialog closed, rather than reading the Enabled property.
            Assert.True((bool)Ui.Call(typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI"), "IsEnabled", main.Handle), "main window left disabled");
            ConvertOption convert = ParamLists.dicVideoConverFLVOption[video];
            // Expected for the FLV - Small Size profile: 22050 Hz, one channel, 256000 bit/s.
            Assert.Equal(new[] { 22050, 1, 256000 }, new[] { convert.audio_sample_rate, convert.audio_channels, convert.video_bitrate });
            FPMUIGroupOption group = ParamLists.dicVideoGroupOption[video];
            // The group holds pointers to native structs; PtrToStructure reads a managed copy.
            FPMUIGenerateOption generate = (FPMUIGenerateOption)System.Runtime.InteropServices.Marshal.PtrToStructure(group.GenerateOption, typeof(FPMUIGenerateOption));
            // swfType 1 follows from choosing Inside_RadioButton, the player inside the SWF.
            Assert.Equal(1, generate.swfType);
            FPMUIPlayerOption player = (FPMUIPlayerOption)System.Runtime.InteropServices.Marshal.PtrToStructure(group.PlayerOption, typeof(FPMUIPlayerOption));
            Assert.Contains("Classic", player.PlayerSkinPath);
            FPMUIMediaOption media = (FPMUIMediaOption)System.Runtime.InteropServices.Marshal.PtrToStructure(group.MediaOptions[0], typeof(FPMUIMediaOption));
            IntPtr headPtr, tailPtr, overlayPtr;
            // Returns the ad options keyed by their pointers and hands out the head and tail
            // pointers to look them up.
            var ads = ParamLists.GetInsertOptionList(media.InsertAdOptions, out headPtr, out tailPtr);
            Assert.Equal("Welcome", ads[headPtr].FilePath);
            Assert.Equal("Thanks", ads[tailPtr].FilePath);
            var overlays = ParamLists.GetOverlayAdOptionDic(media.OverlayAdOptions, out overlayPtr);
            Assert.Equal("Sample overlay", overlays[overlayPtr].FilePath);
        }

        private static void Fill(Customize cust)
        {
            // isCanPreview is true once the live preview made on a thread has finished; ready
            // pumps messages until then.
            Func<bool> ready = () => Ui.PumpUntil(() => Ui.Get<bool>(cust, "isCanPreview"));
            // Step 1: format
            ComboBox profile = Find<ComboBox>(cust, "Profile_comboBox");
            // Chooses the profile by its value text rather than by a fixed index.
            profile.SelectedIndex = profile.Items.Cast<ListItem>().ToList().FindIndex(i => i.Value == "FLV - Small Size");
            // Proportional at 4:3: a width too large is cut to 1920 and its height to 1080; a later width still moves the height
            NumericUpDown width = Find<NumericUpDown>(cust, "Width_NumeUpDown"), height = Find<NumericUpDown>(cust, "Height_NumUpDown");
            CheckBox proportional = Find<CheckBox>(cust, "Proportional_CheckBox");
            // With proportional off, 400x300 is set freely; turning it on locks the 4:3 ratio.
            proportional.Checked = false;
            width.Value = 400;
            height.Value = 300;
            proportional.Checked = true;
            // A typed 5000 would give 5000x3750 at 4:3, and both sides are cut to 1920x1080; a
            // typed 800 then gives 800 * 3 / 4 = 600, so the lock keeps 4:3.
            foreach (string[] typedAndSize in new[] { new[] { "5000", "1920x1080" }, new[] { "800", "800x600" } })
            {
                width.Text = typedAndSize[0];
                // ValidateEditText commits the typed text to Value, as leaving the box would.
                Ui.Call(width, "ValidateEditText");
                Assert.Equal(typedAndSize[1], width.Value + "x" + height.Value);
            }
            Ui.Click(cust, "Next_IB");
            // Step 2: output files, the player inside the SWF
            Ui.Click(cust, "Inside_RadioButton");
            Ui.Click(cust, "Next_IB");
            // Step 3: player skin, overlay text, head and tail ads (after the first live preview, made on a thread)
            Ui.PumpUntil(() => !Ui.Get<bool>(cust, "isCanPreview"), 2000);
            Assert.True(ready());
            Dradalor.Controls.PicGroup players = Find<Dradalor.Controls.PicGroup>(cust, "Player_Group");
            // Clicks the skin thumbnail whose picture file ends in Player_Classic.png.
            Ui.Call(players.ListSubItem.Single(i => i.FilePath.EndsWith("Player_Classic.png")), "OnClick", EventArgs.Empty);
            Assert.True(ready());
            Ui.Click(cust, "Decorate_Add_CheckBox");
            Ui.Click(cust, "Decorate_TextCheck_RadioButton");
            Find<TextBox>(cust, "Decorate_Text_TextBox").Text = "Sample overlay";
            Ui.Click(cust, "Head_Add_CheckBox");
            Assert.True(ready());
            TextBox head = Find<TextBox>(cust, "Head_Describevt_TextBox");
            head.Text = "Welcome";
            // OnLeave commits the ad text, as moving focus away would; each such change starts a
            // new preview, hence each ready check.
            Ui.Call(head, "OnLeave", EventArgs.Empty);
            Assert.True(ready());
            Ui.Click(cust, "Tail_AddCredits_CheckBox");
            Assert.True(ready());
            TextBox tail = Find<TextBox>(cust, "Tail_Describevt_TextBox");
            tail.Text = "Thanks";
            Ui.Call(tail, "OnLeave", EventArgs.Empty);
            Assert.True(ready());
            // The live preview shows the overlay text too
            Assert.Contains("Sample overlay", File.ReadAllText(Path.Combine(ParamLists.PreviewOutPutPath, "cfg.xml")));
            Ui.Click(cust, "OK_IB");
        }

        [Fact]
        public void ConvertSingleUnregisteredWritesAReadableFlvAndThePlayerFilesBesideIt()
        {
            Add(Media.Video("single.mp4", 1, 160, 120));
            Ui.Click(main, "Single_IB");
            // A first start: Program.Main makes the output folder, which did not exist yet, and ends its path with "\".
            Directory.CreateDirectory(ParamLists.ConvertPath);
            // The trailing backslash is kept so that the folder search below still works with such
            // a path.
            ParamLists.ConvertPath += @"\";

            string folder = Convert("single");

            AssertPlayerFiles(folder, "single");
            // Probing the output is expected to report the flv format.
            Assert.Contains("format_name=flv", Media.Probe(Path.Combine(folder, "single.flv"), "format=format_name"));
        }

        [Fact]
        public void ConvertMergeJoinsTheVideosIntoOnePlayer()
        {
            Add(Media.Video("merge-a.mp4", 1, 160, 120), Media.Video("merge-b.mp4", 1, 160, 120));
            Ui.Click(main, "Merge_IB");

            // The folder and files of a Merge take the mode's printed name, Merge.
            string folder = Convert(ParamLists.video_State.ToString());

            AssertPlayerFiles(folder, "Merge");
            // Both videos end up in a single FLV, which the media list names.
            Assert.Single(Directory.GetFiles(folder, "*.flv"));
            Assert.Contains("Merge.flv", File.ReadAllText(Path.Combine(folder, "medialist.xml")));
        }

        [Fact]
        public void ConvertSlideMakesOneFlvPerVideoAndOnePlayerForAll()
        {
            Add(Media.Video("slide-a.mp4", 1, 160, 120), Media.Video("slide-b.mp4", 1, 160, 120));
            Ui.Click(main, "Slide_IB");

            string folder = Convert(ParamLists.video_State.ToString());

            // In Slide each video gets its own FLV and picture, and a single player named Slide
            // plays them all.
            foreach (string file in new[] { "slide-a.flv", "slide-a.jpg", "slide-b.flv", "slide-b.jpg", "Slide.swf", "Slide.html", "swfobject.js", "cfg.xml", "medialist.xml" })
                Assert.True(File.Exists(Path.Combine(folder, file)), file + " missing in " + folder);
            string list = File.ReadAllText(Path.Combine(folder, "medialist.xml"));
            Assert.True(list.Contains("slide-a.flv") && list.Contains("slide-b.flv"), list);
        }

        [Fact]
        public void ConvertSlideWithAdsNamesThePicturesCopyAndPutsEachTextAfterItsVideo()
        {
            // A 32x32 PNG made here serves as the picture ad.
            Add(Media.Video("slide-ads-a.mp4", 1, 160, 120), Media.Video("slide-ads-b.mp4", 3, 160, 120));
            Ui.Click(main, "Slide_IB");
            // The player inside the SWF, a picture before each video and a text after it, as Customize sets them
            string picture = Path.Combine(output, "banner.png");
            Directory.CreateDirectory(output);
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(32, 32))
                bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            // Called by reflection so that dicVideoGroupOption holds a group under the mode's
            // name, as Customize would set it.
            Ui.Call(main, "GetSWFModelByFilePath", ParamLists.video_State.ToString());
            FPMUIGroupOption group = ParamLists.dicVideoGroupOption[ParamLists.video_State.ToString()];
            FPMUIGenerateOption generate = (FPMUIGenerateOption)System.Runtime.InteropServices.Marshal.PtrToStructure(group.GenerateOption, typeof(FPMUIGenerateOption));
            // The struct is a managed copy, so the change counts only once StructureToPtr writes
            // it back.
            generate.swfType = 1;
            System.Runtime.InteropServices.Marshal.StructureToPtr(generate, group.GenerateOption, false);
            foreach (string[] fileTypeAndPath in new[] { new[] { "3", picture }, new[] { "4", "Thanks" } })
            {
                IntPtr ad = IntPtr.Zero;
                // CreateInsertADOption adds a new ad option to the first media option and returns
                // its pointer in ad.
                NativeMethods.CreateInsertADOption(group.MediaOptions[0], ref ad);
                FPMUIInsertAdOption option = (FPMUIInsertAdOption)System.Runtime.InteropServices.Marshal.PtrToStructure(ad, typeof(FPMUIInsertAdOption));
                // Type 3 is the picture at position 0 and type 4 the text at position 1, the
                // before and after placements set out above.
                option.FileType = int.Parse(fileTypeAndPath[0]);
                option.FilePath = fileTypeAndPath[1];
                option.Position = option.FileType == 3 ? 0 : 1;
                System.Runtime.InteropServices.Marshal.StructureToPtr(option, ad, false);
            }

            Convert(ParamLists.video_State.ToString());

            // The SWF holds the player, made in the working folder beside the picture's copy
            string work = Directory.GetDirectories(Path.Combine(ParamLists.PreviewOutPutPath, "Convert")).OrderBy(Directory.GetLastWriteTime).Last();
            // The PNG's copy is expected to be named banner.jpg.
            Assert.True(File.Exists(Path.Combine(work, "banner.jpg")));
            System.Xml.XmlDocument cfg = new System.Xml.XmlDocument();
            cfg.Load(Path.Combine(work, "cfg.xml"));
            // Each of the two videos gets a head ad naming the copy, not the original PNG.
            Assert.Equal(new[] { "banner.jpg", "banner.jpg" }, cfg.SelectNodes("//advert[@kind='head']/@FilePath").Cast<System.Xml.XmlNode>().Select(a => a.Value));
            // The two text ads are expected at positions 2 and 4.
            Assert.Equal(new[] { "2", "4" }, cfg.SelectNodes("//advert[@kind='tail']/@Position").Cast<System.Xml.XmlNode>().Select(a => a.Value));
        }

        [Fact]
        public void PreviewWritesThePlayerIntoThePreviewFolderAndLoadsItInTheFlashControl()
        {
            Add(Media.Video("preview.mp4", 1, 160, 120), Media.Video("preview-b.mp4", 1, 160, 120));
            // Previews in a row, as a user makes them: each video in Single, then Merge and Slide, three times over
            List<string> movies = new List<string>();
            using (User user = new User())
            {
                // For each preview window, waits until the Flash control has a movie; if none
                // comes, the window is closed and the missing entry lowers the count checked at
                // the end.
                user.OnForm = form =>
                {
                    if (!(form is Previews)) return false;
                    AxShockwaveFlashObjects.AxShockwaveFlash flash = Find<AxShockwaveFlashObjects.AxShockwaveFlash>(form, "ShockwaveFlash");
                    if (flash.Movie == "" && Ui.PumpUntil(() => flash.Movie != "") == false) { form.Close(); return true; }
                    movies.Add(flash.Movie);
                    // Alternates between Close and Exit so that both ways out of the preview are
                    // used.
                    Ui.Click(form, movies.Count % 2 == 0 ? "Exit_IB" : "Close_IB");
                    return true;
                };
                // Single twice (first video, then second), Merge and Slide, repeated three times,
                // makes 12 previews; step % 4 == 1 selects the second video.
                string[] modes = { "Single_IB", "Single_IB", "Merge_IB", "Slide_IB" };
                for (int step = 0; step < 3 * modes.Length; step++)
                {
                    Ui.Click(main, modes[step % modes.Length]);
                    // Selects the item tagged with the current mode's name; ElementAt(1) picks the
                    // second video.
                    List.SelectedItem = List.ItemsList.Where(i => i.Tag.ToString() == ParamLists.video_State.ToString()).ElementAt(step % modes.Length == 1 ? 1 : 0);
                    Ui.Click(main, "Preview_IB");
                }
                // A player skin whose file is gone: the preview plays in the Christmas player
                IntPtr player = ParamLists.dicVideoGroupOption[ParamLists.video_State.ToString()].PlayerOption;
                FPMUIPlayerOption options = (FPMUIPlayerOption)System.Runtime.InteropServices.Marshal.PtrToStructure(player, typeof(FPMUIPlayerOption));
                // Points the skin at a file that does not exist and writes it back for one more
                // preview, making 13 in all.
                options.PlayerSkinPath = "Player_Gone.swf";
                System.Runtime.InteropServices.Marshal.StructureToPtr(options, player, false);
                Ui.Click(main, "Preview_IB");
                // No message box may have been shown during any preview.
                Assert.True(user.Messages.Count == 0, string.Join(" | ", user.Messages));
            }
            Assert.Equal(13, movies.Count);
            Assert.All(movies, movie => Assert.EndsWith("dradalorVtoF.swf?config=cfg.xml", movie));
            foreach (string file in new[] { "dradalorVtoF.swf", "cfg.xml", "medialist.xml", "dradalorVtoF.html", "swfobject.js" })
                Assert.True(File.Exists(Path.Combine(ParamLists.PreviewOutPutPath, file)), file);
            System.Xml.XmlDocument cfg = new System.Xml.XmlDocument();
            cfg.Load(Path.Combine(ParamLists.PreviewOutPutPath, "cfg.xml"));
            // A missing skin falls back to Player_Christmas.swf, which is copied under asset/skin.
            Assert.Equal("Player_Christmas.swf", cfg.SelectSingleNode("//player/@PlayerSkinPath").Value);
            Assert.True(File.Exists(Path.Combine(ParamLists.PreviewOutPutPath, "asset", "skin", "Player_Christmas.swf")));
            System.Xml.XmlElement media = (System.Xml.XmlElement)cfg.SelectSingleNode("//playitem");
            // The play item is sized to defalutFlvMediaInfo rather than to the 160x120 source.
            Assert.Equal(ParamLists.defalutFlvMediaInfo.m_Width + "x" + ParamLists.defalutFlvMediaInfo.m_Height,
                media.GetAttribute("Width") + "x" + media.GetAttribute("Height"));
        }
    }
}
