/*
 * The trim results: a time span of one item (microseconds, kept or dropped, output name), the spans
 * the trim dialog returns for one item, and the commands PlayListView.SetShowModel takes.
 */
using System.Collections.Generic;

namespace PublicUntility
{
    public class VideoTimespan
    {
        public long StartTime { get; set; }
        public long EndTime { get; set; }
        public bool IsSave { get; set; }
        public string OutName { get; set; }
    }

    public class ClipInfo
    {
        public bool IsMerge { get; set; }
        public List<VideoTimespan> ItemTimespans { get; set; }
    }

    /// <summary>
    /// MainForm names a mode change by the mode it leaves: leaving single mode adds the head item,
    /// leaving merge or slide for the other swaps the heads, leaving them for single mode removes it.
    /// </summary>
    public enum commandType
    {
        add,
        modify,
        remove,
        notModelType = add,
        oldMergeType = modify,
        oldFreeType = remove
    }
}
