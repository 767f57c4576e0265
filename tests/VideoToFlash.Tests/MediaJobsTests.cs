/*
 * Drives the main window's media jobs through its own handlers. Each test gets a freshly shown
 * MainForm over cleared static lists, a private output folder for conversions and snapshots, and
 * IsRegist set to 1; Dispose puts back the saved static values and deletes the folder. Videos come
 * from Media.Video and are added through Ui.AddVideos. Controls are clicked through Ui.Click or
 * reflection, and the playback tests pump the message loop until the player's state shows. Times
 * are in millionths of a second (a 2 s video is 2000000) and are compared with RangeComparer
 * tolerances.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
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
    /// <summary>The media jobs of the main window: add, remove and reorder, play, snapshot, convert.</summary>
    public class MediaJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test has its own window.
        /// </summary>
        private readonly MainForm main;
        /// <summary>
        /// The GUID keeps each test's conversions and snapshots apart under Media.Folder.
        /// </summary>
        private readonly string output = Path.Combine(Media.Folder, "out-" + Guid.NewGuid().ToString("N"));
        private readonly string convertPath = ParamLists.ConvertPath, photoSavePath = ParamLists.PhotoSavePath;
        private readonly int isRegist = ParamLists.IsRegist;

        public MediaJobsTests()
        {
            ParamLists.IsRegist = 1;
            ParamLists.video_State = Video_State.Single;
            ParamLists.playStatus = Player_Status.PLAYSTATUS_STOP;
            // The lists are cleared before MainForm is built, so the window starts without items
            // from earlier tests.
            ParamLists.listTitle.Clear();
            ParamLists.listMediaItem.Clear();
            ParamLists.ConvertPath = Path.Combine(output, "convert");
            ParamLists.PhotoSavePath = Path.Combine(output, "photo");
            main = new MainForm();
            // Showing the window creates its handle, which Visible checks and the player's
            // messages to WndProc depend on.
            main.Show();
        }

        public void Dispose()
        {
            // The window is disposed before the shared values are restored and the folder is
            // deleted.
            main.Dispose();
            ParamLists.listTitle.Clear();
            ParamLists.listMediaItem.Clear();
            ParamLists.ConvertPath = convertPath;
            ParamLists.PhotoSavePath = photoSavePath;
            ParamLists.IsRegist = isRegist;
            if (Directory.Exists(output))
                Directory.Delete(output, true);
        }

        private PlayListView List
        {
            // Reads the private playListView field by reflection on every access, so it never
            // holds a stale reference.
            get { return Ui.Get<PlayListView>(main, "playListView"); }
        }

        /// <summary>What AddVideo_IB_Click does with the files picked in its OpenFileDialog.</summary>
        private string Add(params string[] files)
        {
            return Ui.AddVideos(main, files);
        }

        private static string[] Names(PlayListView list)
        {
            // Only file names are compared, because the videos lie under a per-process temp
            // folder.
            return list.ItemsList.Select(i => Path.GetFileName(i.ItemConfigInfo.MediaItemInfo.FileName)).ToArray();
        }

        [Fact]
        public void AddingTwoVideosShowsTwoRowsAndRefusesATooShortOneABrokenOneAndTheSameFileAgain()
        {
            // The 160x120 clips are kept small to speed things up; shortOne lasts 0.5 s, which the
            // program must refuse.
            string a = Media.Video("add-a.mp4", 2, 160, 120), b = Media.Video("add-b.mp4", 2, 160, 120);
            string shortOne = Media.Video("add-short.mp4", 0.5, 160, 120);
            string broken = Path.Combine(Media.Folder, "add-broken.mp4");
            File.WriteAllText(broken, "not a video");

            // All four files go through one call, and the refusals are gathered into a single
            // error text.
            string error = Add(a, b, shortOne, broken);

            Assert.Equal(new[] { "add-a.mp4", "add-b.mp4" }, Names(List));
            // The separators "\n\r" are matched exactly as the program builds the message.
            Assert.Contains("File fails to import.\n\r\n\radd-broken.mp4", error);
            Assert.Contains("The video's duration is too short.\n\radd-short.mp4", error);
            Assert.True(List.Visible);
            Assert.True(List.ItemsList.All(i => i.Visible && File.Exists(i.ThumbnailImagePath)));
            // The end position of the 2 s clip must be 2000000 within 100000, that is 2 s give or
            // take 0.1 s.
            Assert.Equal(2000000, List.ItemsList[0].ItemConfigInfo.MediaItemInfo.MediaEndPos, new RangeComparer(100000));

            // Adding a second time is refused, and the list keeps its 2 rows.
            error = Add(a);
            Assert.Contains("File with the same name already exists.", error);
            Assert.Equal(2, List.ItemsList.Count);
        }

        [Fact]
        public void ItemsAreReorderedWithTheirButtonsAndRemovedWithDeleteAndTheMenu()
        {
            Add(Media.Video("list-a.mp4", 1, 160, 120), Media.Video("list-b.mp4", 1, 160, 120), Media.Video("list-c.mp4", 1, 160, 120));
            // c is kept as an object, so the same row is clicked again after it moves.
            PlayListItem c = List.ItemsList[2];

            // Moving up puts c between a and b. The Top check proves that the rows were also laid
            // out in the new order, not only reordered in the list.
            Ui.Click(c, "MoveUp_Button");
            Assert.Equal(new[] { "list-a.mp4", "list-c.mp4", "list-b.mp4" }, Names(List));
            Assert.True(List.ItemsList[1].Top < List.ItemsList[2].Top);
            Ui.Click(c, "MoveDown_Button");
            Assert.Equal(new[] { "list-a.mp4", "list-b.mp4", "list-c.mp4" }, Names(List));

            // Index 1 is list-b again after the move down. Deleting it must also drop its entry
            // from ParamLists.listTitle.
            Ui.Click(List.ItemsList[1], "Delete_Button");
            Assert.Equal(new[] { "list-a.mp4", "list-c.mp4" }, Names(List));
            Assert.DoesNotContain(ParamLists.listTitle, t => t.EndsWith("list-b.mp4"));

            // The menu delete acts on SelectedItem, so it is set first. The handler is then
            // invoked directly with a null sender.
            List.SelectedItem = List.ItemsList[0];
            Ui.Call(main, "tsmi_delete_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "list-c.mp4" }, Names(List));
        }

        /// <summary>Play_IB; the player's "started" message (1346) reaches WndProc, which starts the progress.</summary>
        private PlayProgressBarOf Play()
        {
            Ui.Click(main, "Play_IB");
            Assert.Equal(Player_Status.PLAYSTATUS_PLAY, ParamLists.playStatus);
            Control pause = main.Controls.Find("Pause_IB", true)[0];
            // The pump is needed because the message arrives asynchronously; Pause_IB becoming
            // visible is the sign that it came.
            Assert.True(Ui.PumpUntil(() => pause.Visible), "message 1346 did not arrive");
            return new PlayProgressBarOf(main);
        }

        [Fact]
        public void PlayPauseSeekAndStopInTheMainWindow()
        {
            Add(Media.Video("play.mp4", 3, 160, 120));
            PlayProgressBarOf bar = Play();
            // The maximum for the 3 s clip is 3000000 within 100000.
            Assert.Equal(3000000, bar.Bar.MaxValue, new RangeComparer(100000));
            Assert.True(Ui.PumpUntil(() => bar.Bar.Value > 0));

            Ui.Click(main, "Pause_IB");
            Assert.Equal(Player_Status.PLAYSTATUS_PAUSE, ParamLists.playStatus);
            long paused = ParamLists.GetCurrentTime();
            // The condition never holds, so this just runs the message loop for 300 ms. That lets
            // a paused clock show whether it moves.
            Ui.PumpUntil(() => false, 300);
            Assert.Equal(paused, ParamLists.GetCurrentTime());

            // Two thirds of the bar of the 3 s clip is 2 s, checked within 0.15 s.
            bar.DragTo(2.0 / 3);
            Assert.Equal(2000000, ParamLists.GetCurrentTime(), new RangeComparer(150000));

            Ui.Click(main, "Play_IB");
            Assert.Equal(Player_Status.PLAYSTATUS_PLAY, ParamLists.playStatus);
            // Passing 2.1 s shows that playback moves again after the seek.
            Assert.True(Ui.PumpUntil(() => ParamLists.GetCurrentTime() > 2100000));

            Ui.Click(main, "Stop_IB");
            Assert.Equal(Player_Status.PLAYSTATUS_STOP, ParamLists.playStatus);
            // Stop resets both the player's time and the bar to 0.
            Assert.Equal(0, ParamLists.GetCurrentTime());
            Assert.Equal(0, bar.Bar.Value);
        }

        [Fact]
        public void SnapshotWritesTheFrameIntoThePhotoFolder()
        {
            Add(Media.Video("photo.mp4", 2, 160, 120));
            Play();

            // Two clicks should give two numbered files, 00000 and 00001.
            Ui.Click(main, "Photo_IB");
            Ui.Click(main, "Photo_IB");

            string first = Path.Combine(ParamLists.PhotoSavePath, "00000.png"), second = Path.Combine(ParamLists.PhotoSavePath, "00001.png");
            Assert.True(File.Exists(first) && File.Exists(second));
            // The saved frame must have the clip's 160x120 size.
            using (System.Drawing.Image picture = System.Drawing.Image.FromFile(first))
                Assert.Equal(new System.Drawing.Size(160, 120), picture.Size);
        }
    }

    /// <summary>The main window's progress bar, dragged as the user does (press, release).</summary>
    internal sealed class PlayProgressBarOf
    {
        public readonly Dradalor.Controls.PlayProgressBar Bar;

        public PlayProgressBarOf(Control window)
        {
            // The bar is found by name anywhere in the window; [0] throws if it is missing.
            Bar = (Dradalor.Controls.PlayProgressBar)window.Controls.Find("MainForm_Progressbar", true)[0];
        }

        public void DragTo(double fraction)
        {
            // The press lands at the given fraction of the width, in the vertical middle. For
            // example, a width of 300 and 2/3 give x 200; the cast truncates.
            MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, (int)(Bar.Width * fraction), Bar.Height / 2, 0);
            // The mouse handlers are protected, so they are called by reflection, press then
            // release, as a user's drag would be.
            Ui.Call(Bar, "OnMouseDown", at);
            Ui.Call(Bar, "OnMouseUp", at);
        }
    }

    /// <summary>
    /// Treats two longs as equal when they differ by at most range. With 100000, for example,
    /// 1950000 equals 2000000.
    /// </summary>
    internal sealed class RangeComparer : IEqualityComparer<long>
    {
        private readonly long range;
        public RangeComparer(long range) { this.range = range; }
        public bool Equals(long x, long y) { return Math.Abs(x - y) <= range; }
        /// <summary>
        /// An equality with tolerance cannot give matching values matching hashes in any other way,
        /// so a constant keeps every pair that Equals accepts together.
        /// </summary>
        public int GetHashCode(long obj) { return 0; }
    }
}
