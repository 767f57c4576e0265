/*
 * Checks the ParamLists helpers that build and pass on MediaItem structs. It covers a whole-file
 * item made from a MediaInfo, one item per saved span of a trimmed playlist entry with fades kept
 * only at the outer ends, and hour-minute-second formatting. It also covers the mode names and the
 * unmanaged item array that PlayVideo fills and getItem reads back. Info fakes a probed 640x480
 * file so that no media has to be read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PublicUntility;
using Xunit;
using static PublicUntility.ffPlayer;

namespace VideoToFlash.Tests
{
    public class ParamListsTests
    {
        /// <summary>
        /// Builds a MediaInfo for a 640x480 video of the given duration, with audio stream 1
        /// present and default; only entry 1 of the 99-entry stream array is set.
        /// </summary>
        private static MediaInfo Info(long duration)
        {
            MediaInfo info = new MediaInfo();
            info.m_Duration = duration;
            info.m_bVideoStream = 1;
            info.m_Width = 640;
            info.m_Height = 480;
            info.m_defaultAudioStream = 1;
            info.m_AudioSteamCnt = 2;
            info.m_AudioStreamInfo = new AudioStremInfo[99];
            info.m_AudioStreamInfo[1].m_bAudioStream = 1;
            return info;
        }

        [Fact]
        public void MediaItemOfAFileCoversItWholeWithItsDefaultAudioStream()
        {
            // The end position is taken from the duration, so 5000000 means the item spans the
            // whole file.
            MediaItem item = ParamLists.GetMediaItem("a.mp4", Info(5000000), "a.bmp");

            Assert.Equal("a.mp4", item.FileName);
            Assert.Equal(0, item.MediaStartPos);
            Assert.Equal(5000000, item.MediaEndPos);
            Assert.Equal(1, item.AudioStreamIndex);
            Assert.Equal(0, item.AudioDisable);
            Assert.Equal(640, item.CropW);
            // Cbsize is expected to hold the marshalled size of the struct.
            Assert.Equal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MediaItem)), item.Cbsize);
            // The default watermark box is a quarter of each side and centred: 640/4 = 160 and
            // 480/4 = 120, placed at (640-160)/2 = 240 and (480-120)/2 = 180.
            Assert.Equal(new[] { 240, 180, 160, 120 }, new[] { item.WaterMarkInfo.water_X, item.WaterMarkInfo.water_Y, item.WaterMarkInfo.water_W, item.WaterMarkInfo.water_H });
        }

        [Fact]
        public void TrimmedItemGivesOneMediaItemPerSpanWithFadesAtTheEndsOnly()
        {
            PlayListItem pli = new PlayListItem(Video_State.Single);
            MediaItem media = ParamLists.GetMediaItem("a.mp4", Info(60000000), "a.bmp");
            media.FadeIn_length = 2;
            media.FadeOut_length = 3;
            pli.ItemConfigInfo.MediaItemInfo = media;

            // With no spans set, the entry yields one item.
            Assert.Single(ParamLists.GetMediaItemInfoByListItem(pli));

            pli.MediaTimespans = new List<VideoTimespan>
            {
                new VideoTimespan { StartTime = 0, EndTime = 10000000, IsSave = true },
                new VideoTimespan { StartTime = 20000000, EndTime = 30000000, IsSave = true },
                new VideoTimespan { StartTime = 40000000, EndTime = 45000000, IsSave = true },
            };
            // Three saved spans give three items, one per span and in span order.
            List<MediaItem> items = ParamLists.GetMediaItemInfoByListItem(pli);

            Assert.Equal(new long[] { 20000000, 30000000 }, new[] { items[1].MediaStartPos, items[1].MediaEndPos });
            // Only the first span keeps the fade-in and only the last keeps the fade-out, so no
            // fade sits between two pieces.
            Assert.Equal(new[] { 2, 0, 0 }, items.ConvertAll(i => i.FadeIn_length));
            Assert.Equal(new[] { 0, 0, 3 }, items.ConvertAll(i => i.FadeOut_length));
            // Span lengths are in microseconds and the total is in seconds: 10 + 10 + 5 = 25.
            Assert.Equal(25, ParamLists.GetTotalTimeByPlayListItem(pli));
        }

        [Fact]
        public void TimesAreFormattedAsHoursMinutesSeconds()
        {
            // 3661 s plus 999999 µs prints as 01:01:01; the fraction below one second is dropped,
            // not rounded up.
            Assert.Equal("01:01:01", ParamLists.FormatTime(3661L * 1000000 + 999999));
            // returnFullTimes takes whole seconds: 125 s is 2 min 5 s.
            Assert.Equal("00:02:05", ParamLists.returnFullTimes(125L));
        }

        [Fact]
        public void ModesPrintTheNamesTheListCompares()
        {
            // The playlist compares item tags with these strings, so each alias must print the
            // name shown here.
            Assert.Equal("Single", Video_State.NOT_MODEL.ToString());
            Assert.Equal("Merge", Video_State.MIX_MODEL.ToString());
            Assert.Equal("Slide", Video_State.Slides.ToString());
        }

        [Fact]
        public void MediaItemArrayIsReadBackAtEachItemsAddress()
        {
            // A folder with a fresh GUID name keeps the files of different runs apart.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            List<MediaItem> list = new List<MediaItem>();
            for (int i = 0; i < 3; i++)
            {
                string file = Path.Combine(dir, i + ".mp4");
                File.WriteAllText(file, "");
                MediaItem item = ParamLists.GetMediaItem(file, Info(60000000), "");
                // A distinct start for each item lets the read-back below tell the items apart.
                item.MediaStartPos = i * 1000000L;
                item.FadeIn_length = 1;
                item.FadeOut_length = 1;
                list.Add(item);
            }
            using (Panel panel = new Panel())
            {
                try
                {
                    // PlayVideo fills the unmanaged array before calling the native player, so the
                    // array can still be read when the native library or entry point is missing.
                    ParamLists.PlayVideo(panel.Handle, list, panel);
                }
                catch (DllNotFoundException)
                {
                    // The player itself is native; the array is filled before it is called.
                }
                catch (EntryPointNotFoundException)
                {
                }
            }

            for (int i = 0; i < 3; i++)
            {
                // getItem(i) reads the i-th struct of the array PlayVideo filled.
                Assert.Equal(list[i].FileName, ParamLists.getItem(i).FileName);
                Assert.Equal(i * 1000000L, ParamLists.getItem(i).MediaStartPos);
            }

            // SetPlayStyle rewrites the fades in that array: fade-in stays only on the first item
            // and fade-out only on the last, while start positions are left as they were.
            ParamLists.SetPlayStyle(list[0]);

            Assert.Equal(new[] { 1, 0, 0 }, new[] { ParamLists.getItem(0).FadeIn_length, ParamLists.getItem(1).FadeIn_length, ParamLists.getItem(2).FadeIn_length });
            Assert.Equal(new[] { 0, 0, 1 }, new[] { ParamLists.getItem(0).FadeOut_length, ParamLists.getItem(1).FadeOut_length, ParamLists.getItem(2).FadeOut_length });
            Assert.Equal(2000000L, ParamLists.getItem(2).MediaStartPos);
            Directory.Delete(dir, true);
        }
    }
}
