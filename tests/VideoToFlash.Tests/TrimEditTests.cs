/*
 * Covers the Clip (trim) and Edit dialogs opened from the main window's item menu, and checks that
 * their results reach the playlist item, the items given to playback and those built for
 * conversion. OpenWithVideo adds files and selects the first in Single mode, and the modal dialogs
 * are driven from a User OnForm callback. Play reads what Play_IB_Click placed for the native
 * renderer through ParamLists.getItem. ConvertItems calls the private GetMediaItemsPtr of Converts
 * by reflection and reads the unmanaged MediaItem array it returns. Reach asserts that a control
 * is shown and on top at its middle before it is used, so a hidden or covered control fails the
 * test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Dradalor.Client.VideoToFlash;
using PublicUntility;
using Xunit;
using static PublicUntility.ffPlayer;

namespace VideoToFlash.Tests
{
    public class TrimEditTests
    {
        /// <summary>Opens the main window and adds one video the way AddVideo_IB does after its file dialog.</summary>
        private static MainForm OpenWithVideo(params string[] paths)
        {
            MainForm main = new MainForm();
            main.Show();
            PlayListView list = Ui.Get<PlayListView>(main, "playListView");
            Ui.AddVideos(main, paths);
            // Counts only the items whose file is one of the paths, so every path must have
            // produced an item.
            Assert.Equal(paths.Length, list.ItemsList.Count(i => paths.Contains(i.ItemConfigInfo.MediaItemInfo.FileName)));
            // Single mode is set before selecting, so the selection falls on the video's own item.
            Ui.Click(main, "Single_IB");
            list.SelectedItem = list.ItemsList.First(i => i.ItemConfigInfo.MediaItemInfo.FileName == paths[0]);
            return main;
        }

        /// <summary>In the Clip dialog: replaces the whole-video span by 0.2-1.0 s and 1.4-2.4 s, the second typed (no
        /// Return) and added after an empty clip was refused.</summary>
        private static Func<Form, bool> TrimIntoTwoSpans(bool merge)
        {
            return form =>
            {
                Clip clip = form as Clip;
                if (clip == null) return false;
                ((ListBox)clip.Controls.Find("Spans_ListBox", true)[0]).SelectedIndex = 0;
                Ui.Click(clip, "Remove_IB");
                NumericUpDown start = (NumericUpDown)clip.Controls.Find("Start_NumericUpDown", true)[0];
                NumericUpDown end = (NumericUpDown)clip.Controls.Find("End_NumericUpDown", true)[0];
                start.Value = 0.2m; end.Value = 1.0m;
                Ui.Click(clip, "Add_IB");
                using (new User()) // answers the refusal (the calling User's timer is busy here)
                {
                    // Start 3 after end 2 is an empty clip and is refused; the inner User answers
                    // that message box.
                    start.Text = "3"; end.Text = "2";
                    Ui.Click(clip, "Add_IB");
                    // Set through Text without Return, so Add_IB must read the typed text itself.
                    start.Text = "1.4"; end.Text = "2.4";
                    Ui.Click(clip, "Add_IB");
                }
                ((CheckBox)clip.Controls.Find("Merge_CheckBox", true)[0]).Checked = merge;
                Ui.Click(clip, "OK_IB");
                return true;
            };
        }

        /// <summary>Starts play from the main window and reads back the items handed to the native Render.</summary>
        private static List<MediaItem> Play(MainForm main, int count)
        {
            Ui.Call(main, "Play_IB_Click", null, EventArgs.Empty);
            // getItem reads back the array Play_IB_Click built; Stop_IB_Click then ends the play
            // so that later steps start stopped.
            List<MediaItem> played = Enumerable.Range(0, count).Select(i => ParamLists.getItem(i)).ToList();
            Ui.Call(main, "Stop_IB_Click", null, EventArgs.Empty);
            return played;
        }

        /// <summary>The MediaItems the conversion hands to the native Convert for one list item.</summary>
        private static List<MediaItem> ConvertItems(PlayListItem item)
        {
            using (Converts converts = new Converts())
            {
                MediaItem[] items = (MediaItem[])Ui.Call(converts, "GetMediaItemInfoByListItems", item);
                // The ref count is written back into args[2], which is why an array is passed to
                // Invoke.
                object[] args = { items, new ConvertOption(), 0 };
                // The parameter types pick the MediaItem[] overload; another one takes
                // MediaItem[][].
                System.Reflection.MethodInfo method = typeof(Converts).GetMethod("GetMediaItemsPtr",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null,
                    new[] { typeof(MediaItem[]), typeof(ConvertOption), typeof(int).MakeByRefType() }, null);
                IntPtr ptr = (IntPtr)method.Invoke(converts, args);
                int size = Marshal.SizeOf(typeof(MediaItem));
                // Reads args[2] structs, spaced by the marshalled size of MediaItem.
                List<MediaItem> result = Enumerable.Range(0, (int)args[2])
                    .Select(i => (MediaItem)Marshal.PtrToStructure(new IntPtr(ptr.ToInt64() + size * i), typeof(MediaItem))).ToList();
                Marshal.FreeHGlobal(ptr);
                return result;
            }
        }

        private static long[] Span(MediaItem m)
        {
            return new[] { m.MediaStartPos, m.MediaEndPos };
        }

        private static double Seconds(string file)
        {
            // Parses the number after duration= with the invariant culture, so a decimal point is
            // read the same everywhere.
            return double.Parse(Media.Probe(file, "format=duration").Trim().Substring("duration=".Length), CultureInfo.InvariantCulture);
        }

        [Fact]
        public void TrimIntoTwoMergedSpansKeepsThemOnTheItemForPlayAndConversion()
        {
            string path = Media.Video("trim-merged.mp4", 3, 160, 120);
            MainForm main = OpenWithVideo(path);
            try
            {
                PlayListItem item = Ui.Get<PlayListView>(main, "playListView").SelectedItem;
                using (User user = new User { OnForm = TrimIntoTwoSpans(true) })
                    Ui.Call(main, "tsmi_clip_Click", null, EventArgs.Empty);

                // Times are in microseconds: 0.2 s is 200000 and 2.4 s is 2400000.
                long[][] expected = { new[] { 200000L, 1000000L }, new[] { 1400000L, 2400000L } };
                Assert.True(item.IsMerge);
                // When merged, the item keeps both spans itself and has no sub-items.
                Assert.Empty(item.GroupSubItems);
                Assert.Equal(expected, item.MediaTimespans.Select(s => new[] { s.StartTime, s.EndTime }).ToArray());
                Assert.Equal(expected, Play(main, 2).Select(Span).ToArray());
                Assert.Equal(expected, ConvertItems(item).Select(Span).ToArray());

                // In a Merge the two spans are two clips of the one FLV, not a missing file
                Ui.Click(main, "Merge_IB");
                Ui.ConvertUnregistered(main);
                // Max picks the last Merge folder by name.
                string flv = Path.Combine(Directory.GetDirectories(ParamLists.ConvertPath, "Merge_*").Max(), "Merge.flv");
                // 0.8 s plus 1.0 s gives 1.8 s, checked to one decimal.
                Assert.Equal(1.8, Seconds(flv), 1);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void MergePastTheFrameLimitCutsTheClipThatReachesItAndHandsOnNoMore()
        {
            // Each clip lasts 1500000 µs, that is 1.5 s.
            MediaInfo info = new MediaInfo { m_Duration = 1500000, m_AudioStreamInfo = new AudioStremInfo[99] };
            MediaItem clip = ParamLists.GetMediaItem(Media.Video("limit.mp4", 1, 160, 120), info, "");
            // MediaItem is a struct, so each array slot is its own copy, and GetMediaItemsPtr can
            // change the slots one by one.
            MediaItem[][] groups = { new[] { clip, clip, clip }, new[] { clip } };
            // 16000 frames at 8000 frames a second: 2 s
            object[] args = { groups, new ConvertOption { frame_num = 1, frame_den = 8000 }, 0 };
            using (Converts converts = new Converts())
            {
                System.Reflection.MethodInfo method = typeof(Converts).GetMethod("GetMediaItemsPtr",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null,
                    new[] { typeof(MediaItem[][]), typeof(ConvertOption), typeof(int).MakeByRefType() }, null);
                IntPtr ptr = (IntPtr)method.Invoke(converts, args);
                Marshal.FreeHGlobal(ptr);
            }
            // The first clip takes 1.5 s and the second reaches the 2 s limit, so only two items
            // are handed on: the third clip and the second group are left out.
            Assert.Equal(2, args[2]);
            // The second clip is cut to 2 - 1.5 = 0.5 s, that is 500000 µs.
            Assert.Equal(new[] { 1500000L, 500000L }, groups[0].Take(2).Select(m => m.MediaEndPos - m.MediaStartPos));
        }

        [Fact]
        public void TrimIntoTwoSpansAsSubItemsMakesThumbnailedItemsForPlayAndConversion()
        {
            string path = Media.Video("trim-split.mp4", 3, 160, 120);
            MainForm main = OpenWithVideo(path);
            try
            {
                PlayListView list = Ui.Get<PlayListView>(main, "playListView");
                PlayListItem item = list.SelectedItem;
                using (User user = new User { OnForm = TrimIntoTwoSpans(false) })
                    Ui.Call(main, "tsmi_clip_Click", null, EventArgs.Empty);

                // Without merge, the original item is hidden and each span becomes a sub-item
                // named after the file with _1 and _2.
                Assert.False(item.Visible);
                Assert.Equal(2, item.GroupSubItems.Count);
                PlayListItem second = item.GroupSubItems[1];
                Assert.Equal(new[] { "trim-split_1", "trim-split_2" }, item.GroupSubItems.Select(s => s.VideoOutName).ToArray());
                Assert.Equal(new[] { 200000L, 1000000L }, Span(item.GroupSubItems[0].ItemConfigInfo.MediaItemInfo));
                Assert.Equal(new[] { 1400000L, 2400000L }, Span(second.ItemConfigInfo.MediaItemInfo));
                // The second piece gets its own thumbnail file, different from the parent's.
                Assert.True(File.Exists(second.ThumbnailImagePath));
                Assert.NotEqual(item.ThumbnailImagePath, second.ThumbnailImagePath);

                list.SelectedItem = second;
                // Play and conversion of a selected sub-item use only that sub-item's span.
                Assert.Equal(new[] { 1400000L, 2400000L }, Span(Play(main, 1)[0]));
                Assert.Equal(new[] { 1400000L, 2400000L }, Span(ConvertItems(second).Single()));

                // Converted together in Single mode, each piece gets its own folder, files and row state.
                Directory.CreateDirectory(ParamLists.ConvertPath);
                // Folders from earlier runs are deleted so that exactly two are found below.
                foreach (string old in Directory.GetDirectories(ParamLists.ConvertPath, "trim-split*"))
                    Directory.Delete(old, true);
                Converts converts = null;
                using (User user = new User())
                using (System.Windows.Forms.Timer closeOnFailure = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    // Claims the Converts window and keeps it, so that its data table can be read
                    // after it closes.
                    user.OnForm = form => { if (form is Converts) converts = (Converts)form; return converts != null; };
                    // as a user would, close the window a failed conversion leaves open, so that the test fails, not waits
                    closeOnFailure.Tick += delegate { if (user.Messages.Any(m => m.StartsWith("Convert failed"))) converts.Close(); };
                    closeOnFailure.Start();
                    Ui.ConvertUnregistered(main, user);
                }
                Assert.Equal(new[] { "trim-split_1 Finish", "trim-split_2 Finish" }, Ui.Get<DataSet>(converts, "dsData").Tables["dtList"].Rows
                    .Cast<DataRow>().Select(r => r["FilesName"] + " " + r["ConvertState"]).ToArray());
                string[] folders = Directory.GetDirectories(ParamLists.ConvertPath, "trim-split*").OrderBy(f => f).ToArray();
                // Drops the suffix after the last underscore to compare the piece names.
                Assert.Equal(new[] { "trim-split_1", "trim-split_2" }, folders.Select(f => Path.GetFileName(f.Substring(0, f.LastIndexOf('_')))).ToArray());
                // The 0.8 s piece must come out between 0.75 and 0.9 s, and the 1.0 s piece
                // between 0.95 and 1.1 s.
                Assert.InRange(Seconds(Path.Combine(folders[0], "trim-split_1.flv")), 0.75, 0.9);
                Assert.InRange(Seconds(Path.Combine(folders[1], "trim-split_2.flv")), 0.95, 1.1);
            }
            finally
            {
                main.Dispose();
            }
        }
            /// <summary>Opens Edit from the main window's menu with the user working in it; returns the errors it raised.</summary>
        private static List<Exception> EditFromMainWindow(MainForm main, Action<Edit> work)
        {
            // the dialog is skinned as at the program's start
            LORMETO.FaceManager.FaceOption.SetInfo("Default", "lang");
            LORMETO.FaceManager.FaceOption.LoadLanguages(Application.StartupPath + "\\lang");
            LORMETO.FaceManager.FaceOption.LoadSkins(Application.StartupPath + "\\skins");
            List<Exception> errors = new List<Exception>();
            // Exceptions raised in handlers during the dialog's message loop are reported through
            // Application.ThreadException, so they are collected here.
            ThreadExceptionEventHandler record = (sender, e) => errors.Add(e.Exception);
            Application.ThreadException += record;
            try
            {
                using (User user = new User())
                {
                    user.OnForm = form =>
                    {
                        Edit edit = form as Edit;
                        if (edit == null) return false;
                        try { work(edit); }
                        catch (Exception e) { errors.Add(e); edit.DialogResult = DialogResult.Abort; }
                        return true;
                    };
                    Ui.Call(main, "tsmi_edit_Click", null, EventArgs.Empty);
                    // Any message box shown counts as an error.
                    errors.AddRange(user.Messages.Select(m => new Exception(m)));
                }
            }
            finally
            {
                // Unhooked in finally, so no later test records into this list.
                Application.ThreadException -= record;
            }
            return errors;
        }

        private static T Find<T>(Control window, string name) where T : Control
        {
            return (T)window.Controls.Find(name, true)[0];
        }

        /// <summary>The control, once it is seen to be where the user can get at it: shown and on top at its middle.</summary>
        private static T Reach<T>(Control window, T control) where T : Control
        {
            // Takes the control's middle in screen coordinates, then walks down through the
            // visible children at that point to the topmost one.
            System.Drawing.Point middle = control.PointToScreen(new System.Drawing.Point(control.Width / 2, control.Height / 2));
            Control top = window, next;
            while ((next = top.GetChildAtPoint(top.PointToClient(middle), GetChildAtPointSkip.Invisible)) != null) top = next;
            // Passes only if the topmost control there is the control itself or lies inside it.
            Assert.True(top == control || control.Contains(top), control.Name + " is not where the user sees it; on top there: " + top.Name);
            return control;
        }

        private static T Reach<T>(Control window, string name) where T : Control
        {
            return Reach(window, Find<T>(window, name));
        }

        /// <summary>Clicks a control of the dialog the user can get at.</summary>
        private static void Click(Control window, string name)
        {
            // Clicks through OnClick after Reach has checked that the control can be reached.
            Ui.Call(Reach(window, Find<Control>(window, name)), "OnClick", EventArgs.Empty);
        }

        /// <summary>Brightness and an effect, the 3-D effect, a lower volume and an audio fade-in, a video fade-in;
        /// ends on the Watermark tab.</summary>
        private static void SetOneSettingOnEachTab(Edit edit)
        {
            // Each tab button switches panels, so every setting is reached only after its own tab
            // is shown.
            Click(edit, "TabEffectBtn");
            // A track value of 300 comes out as Brightness 100 in the asserts.
            Reach<Dradalor.Controls.PlayProgressBar>(edit, "EffectBright_Track").Value = 300;
            Reach<ComboBox>(edit, "EffectBox").SelectedIndex = 1;
            Click(edit, "Tab3DEffectBtn");
            Reach<ComboBox>(edit, "EffectBox_3d").SelectedIndex = 1;
            Click(edit, "TabAudioEffectBtn");
            // One click on volume down is expected to give a Volume of 0.9.
            Click(edit, "btn_subVol");
            Click(edit, "SetFadeInUpBtn");
            Click(edit, "TabTransitionBtn");
            Click(edit, "TranSetFadeInUpBtn");
            Click(edit, "TabWatermarkBtn");
        }

        [Fact]
        public void EditSettingsOfEachTabReachTheItemAndTheConversion()
        {
            string path = Media.Video("edit-crop.mp4", 2, 160, 120);
            MainForm main = OpenWithVideo(path);
            try
            {
                PlayListItem item = Ui.Get<PlayListView>(main, "playListView").SelectedItem;
                bool playing = false;
                List<Exception> errors = EditFromMainWindow(main, edit =>
                {
                    // Recorded inside the dialog: the Edit window is expected to be playing once
                    // it is shown.
                    playing = ParamLists.playStatus == Player_Status.Player_Start;
                    Reach<NumericUpDown>(edit, "LeftNum").Value = 10;
                    Reach<NumericUpDown>(edit, "TopNum").Value = 20;
                    SetOneSettingOnEachTab(edit);
                    Click(edit, "rbTextType");
                    Reach<TextBox>(edit, "WaterText").Text = "Hello";
                    Click(edit, "OkBtn");
                });

                Assert.Empty(errors);
                Assert.True(playing);
                // WatermarkSelect is 2 after choosing a text watermark.
                Assert.Equal(2, item.ItemConfigInfo.WatermarkSelect);
                MediaItem converted = ConvertItems(item).Single();
                // For the 160x120 video, left 10 and top 20 leave 160 - 10 = 150 by 120 - 20 =
                // 100.
                Assert.Equal(new[] { 10, 20, 150, 100 }, new[] { converted.CropX, converted.CropY, converted.CropW, converted.CropH });
                Assert.Equal(100, converted.Brightness);
                Assert.Equal(Effects_3D.Red_Blue, converted.EffectID_3d);
                Assert.Equal(0.9f, converted.Volume, 2);
                Assert.Equal(1, converted.FadeIn_length);
                Assert.Equal(1, converted.Video_FadeIn_len);
                Assert.Equal(Water_Type.it_Text, converted.WaterMarkInfo.watermartType);
                Assert.Equal("Hello", converted.WaterMarkInfo.waterText);

                Ui.ConvertUnregistered(main);
                // The crop is scaled to the output size of the format (Customize), so the FLV's size stays that size.
                Assert.True(File.Exists(Path.Combine(Directory.GetDirectories(ParamLists.ConvertPath, "edit-crop_*").Max(), "edit-crop.flv")));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void EditInMergeNamesTheVideoNotTheMergeHead()
        {
            MainForm main = OpenWithVideo(Media.Video("mrg.mp4", 2, 160, 120));
            try
            {
                Ui.Click(main, "Merge_IB");
                string title = null;
                List<Exception> errors = EditFromMainWindow(main, edit =>
                {
                    // The dialog title names the video without its extension, not the Merge entry.
                    title = Reach<Label>(edit, "TitleLab").Text;
                    Click(edit, "OkBtn");
                });

                Assert.Empty(errors);
                Assert.Equal("Edit: mrg", title);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void EditRotateEffectsAudioAndFadesThenCancelLeavesTheItem()
        {
            string second = Media.Video("edit-cancel-2.mp4", 3, 160, 120);
            MainForm main = OpenWithVideo(Media.Video("edit-cancel-1.mp4", 2, 160, 120), second);
            try
            {
                PlayListItem item = Ui.Get<PlayListView>(main, "playListView").ItemsList.Single(i => i.ItemConfigInfo.MediaItemInfo.FileName == second);
                // MediaItem is a struct, so before holds the values as they stood before the
                // dialog.
                MediaItem before = item.ItemConfigInfo.MediaItemInfo;
                MediaItem edited = before;
                List<Exception> errors = EditFromMainWindow(main, edit =>
                {
                    ImagePreviewList clips = Find<ImagePreviewList>(edit, "ImgPreList");
                    // Clicks the second thumbnail of the clip strip; _itemOptions holds the
                    // settings of each clip.
                    Ui.Call(Reach(edit, Ui.Get<List<PictureBox>>(clips, "_imageList")[1]), "OnClick", EventArgs.Empty);
                    Assert.Equal(1, clips.SelectedIndex);
                    // the smallest crop is 20 px square in the preview, so a square of the video when the preview has its shape
                    NumericUpDown left = Reach<NumericUpDown>(edit, "LeftNum"), top = Reach<NumericUpDown>(edit, "TopNum");
                    // Moving left and top to their maximum gives the smallest crop, which must be
                    // square.
                    left.Value = left.Maximum;
                    top.Value = top.Maximum;
                    MediaItem smallest = Ui.Get<List<MediaItem>>(edit, "_itemOptions")[1];
                    Assert.Equal(smallest.CropW, smallest.CropH);
                    Click(edit, "ClockwiseVideoBtn");
                    Click(edit, "HorizontalVideoBtn");
                    SetOneSettingOnEachTab(edit);
                    Click(edit, "rbImageType");
                    Click(edit, "rbNone");
                    Ui.Click(edit, "PauseBtn");
                    Ui.Click(edit, "PlayBtn");
                    // Reads the edited settings before Exit, because Exit discards them.
                    edited = Ui.Get<List<MediaItem>>(edit, "_itemOptions")[1];
                    Click(edit, "ExitBtn");
                });

                Assert.Empty(errors);
                Assert.Equal(second, edited.FileName);
                // One clockwise turn is expected as ROTATE_ANGLE_270, and the horizontal flip sets
                // RotateFlip_X to 1.
                Assert.Equal(RotateAngles.ROTATE_ANGLE_270, edited.RotateAngle);
                Assert.Equal(1, edited.RotateFlip_X);
                Assert.Equal(100, edited.Brightness);
                Assert.Equal(Effects_3D.Red_Blue, edited.EffectID_3d);
                Assert.Equal(0.9f, edited.Volume, 2);
                Assert.Equal(1, edited.FadeIn_length);
                Assert.Equal(1, edited.Video_FadeIn_len);
                MediaItem after = item.ItemConfigInfo.MediaItemInfo;
                // After Exit, every setting changed in the dialog is unchanged on the item.
                Assert.Equal(before.CropW, after.CropW);
                Assert.Equal(before.RotateAngle, after.RotateAngle);
                Assert.Equal(before.RotateFlip_X, after.RotateFlip_X);
                Assert.Equal(before.Brightness, after.Brightness);
                Assert.Equal(before.EffectID_3d, after.EffectID_3d);
                Assert.Equal(before.Volume, after.Volume);
                Assert.Equal(before.FadeIn_length, after.FadeIn_length);
                Assert.Equal(before.Video_FadeIn_len, after.Video_FadeIn_len);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
