/*
 * The trim dialog. ShowDialog takes the play list's items and returns one ClipInfo per top-level item
 * (sub-items skipped), in list order, or null on Cancel. For each video the user marks time spans
 * (microseconds, like MediaStartPos/MediaEndPos, entered in seconds) and chooses whether they are
 * merged. Spans of sub-items that already exist keep their index and are flagged IsSave = false when
 * removed, because MainForm pairs ItemTimespans[j] with GroupSubItems[j].
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CustControls;
using Dradalor.Controls;
using LORMETO.MessagePro;
using PublicUntility;

namespace Dradalor.Client.VideoToFlash
{
    public partial class Clip : FormBase
    {
        /// <summary>
        /// Top-level items of the list, one ClipInfo each in _clips.
        /// </summary>
        private List<PlayListItem> _items;
        private List<ClipInfo> _clips;
        /// <summary>
        /// Number of sub-items each item had when the dialog opened; its first spans belong to them.
        /// </summary>
        private List<int> _subCounts;
        /// <summary>
        /// Index in ItemTimespans of the span last selected for each item, -1 if none.
        /// </summary>
        private List<int> _selectedSpans;
        /// <summary>
        /// Indexes in _items of the videos shown in Items_ListBox (the Merge/Slide heads are not shown).
        /// </summary>
        private List<int> _shownItems;
        /// <summary>
        /// Indexes in ItemTimespans of the spans shown in Spans_ListBox (the saved ones).
        /// </summary>
        private List<int> _shownSpans = new List<int>();
        private int _current = -1;
        private bool _loading;

        public Clip()
        {
            InitializeComponent();
            LORMETO.FaceManager.FaceOption.LoadFaceForControl(this);
            this.SetControlParent();
        }

        /// <summary>
        /// Shows the dialog for the items of the play list. On OK returns one ClipInfo per item whose
        /// GroupParentItem is null, in the list's order; on Cancel returns null. showID receives the index
        /// in ItemTimespans of the span selected for the item selected in the play list (-1 if none).
        /// </summary>
        public List<ClipInfo> ShowDialog(List<PlayListItem> items, ref int showID)
        {
            _items = new List<PlayListItem>();
            _clips = new List<ClipInfo>();
            _subCounts = new List<int>();
            _selectedSpans = new List<int>();
            _shownItems = new List<int>();
            int mainSelected = -1;
            foreach (PlayListItem item in items)
            {
                if (item.GroupParentItem != null)
                {
                    if (item.Selected)
                    {
                        mainSelected = _items.IndexOf(item.GroupParentItem);
                        if (mainSelected >= 0)
                            _selectedSpans[mainSelected] = item.GroupParentItem.GroupSubItems.IndexOf(item);
                    }
                    continue;
                }
                if (item.Selected)
                    mainSelected = _items.Count;
                _items.Add(item);
                _clips.Add(GetClipInfo(item));
                _subCounts.Add(item.GroupSubItems != null ? item.GroupSubItems.Count : 0);
                _selectedSpans.Add(-1);
                if (System.Convert.ToString(item.Tag) == ffPlayer.Video_State.Single.ToString())
                    _shownItems.Add(_items.Count - 1);
            }

            _loading = true;
            _current = -1;
            Items_ListBox.Items.Clear();
            foreach (int index in _shownItems)
            {
                PlayListItem item = _items[index];
                Items_ListBox.Items.Add(item.VideoOutName + "  (" + ParamLists.FormatTime(GetEnd(item) - GetStart(item)) + ")");
            }
            int shown = _shownItems.IndexOf(mainSelected);
            if (shown < 0 && _shownItems.Count > 0)
                shown = 0;
            Items_ListBox.SelectedIndex = shown;
            _loading = false;
            ShowItem(shown >= 0 ? _shownItems[shown] : -1);

            if (ShowDialog() != DialogResult.OK)
                return null;

            for (int k = 0; k < _items.Count; k++)
                Normalize(k);
            showID = -1;
            if (mainSelected >= 0)
            {
                List<VideoTimespan> spans = _clips[mainSelected].ItemTimespans;
                int selected = _selectedSpans[mainSelected];
                if (selected >= 0 && selected < spans.Count && spans[selected].IsSave)
                    showID = selected;
                else
                    showID = spans.FindIndex(s => s.IsSave);
            }
            return _clips;
        }

        private static long GetStart(PlayListItem item)
        {
            return item.ItemConfigInfo.MediaItemInfo.MediaStartPos;
        }

        private static long GetEnd(PlayListItem item)
        {
            return item.ItemConfigInfo.MediaItemInfo.MediaEndPos;
        }

        private static VideoTimespan FullSpan(PlayListItem item)
        {
            return new VideoTimespan { StartTime = GetStart(item), EndTime = GetEnd(item), IsSave = true, OutName = item.VideoOutName };
        }

        /// <summary>
        /// The item's current spans, copied so that Cancel leaves the item untouched: those of its
        /// sub-items when it is split, else its MediaTimespans, else the whole item.
        /// </summary>
        private static ClipInfo GetClipInfo(PlayListItem item)
        {
            ClipInfo clip = new ClipInfo { IsMerge = item.IsMerge, ItemTimespans = new List<VideoTimespan>() };
            if (item.GroupSubItems != null && item.GroupSubItems.Count > 0)
            {
                foreach (PlayListItem sub in item.GroupSubItems)
                    clip.ItemTimespans.Add(new VideoTimespan
                    {
                        StartTime = sub.ItemConfigInfo.MediaItemInfo.MediaStartPos,
                        EndTime = sub.ItemConfigInfo.MediaItemInfo.MediaEndPos,
                        IsSave = true,
                        OutName = sub.VideoOutName
                    });
            }
            else if (item.MediaTimespans != null && item.MediaTimespans.Count > 0)
            {
                foreach (VideoTimespan span in item.MediaTimespans)
                    clip.ItemTimespans.Add(new VideoTimespan { StartTime = span.StartTime, EndTime = span.EndTime, IsSave = true, OutName = span.OutName });
            }
            else
                clip.ItemTimespans.Add(FullSpan(item));
            return clip;
        }

        /// <summary>
        /// An item left with no span, or with one span over the whole item, gets just that span, which
        /// MainForm takes as the item unchanged (and its sub-items removed).
        /// </summary>
        private void Normalize(int k)
        {
            PlayListItem item = _items[k];
            List<VideoTimespan> saved = _clips[k].ItemTimespans.FindAll(s => s.IsSave);
            if (saved.Count == 0)
                _clips[k].ItemTimespans = new List<VideoTimespan> { FullSpan(item) };
            else if (saved.Count == 1 && saved[0].StartTime == GetStart(item) && saved[0].EndTime == GetEnd(item))
                _clips[k].ItemTimespans = new List<VideoTimespan> { saved[0] };
        }

        private void ShowItem(int k)
        {
            _loading = true;
            _current = k;
            bool enabled = k >= 0 && GetEnd(_items[k]) > GetStart(_items[k]);
            Start_NumericUpDown.Enabled = End_NumericUpDown.Enabled = Add_IB.Enabled = enabled;
            Merge_CheckBox.Enabled = Remove_IB.Enabled = k >= 0;
            if (k >= 0)
            {
                PlayListItem item = _items[k];
                Duration_Label.Text = "Duration: " + ParamLists.FormatTime(GetStart(item)) + " - " + ParamLists.FormatTime(GetEnd(item));
                Start_NumericUpDown.Value = ToSeconds(GetStart(item));
                End_NumericUpDown.Value = ToSeconds(GetEnd(item));
                Merge_CheckBox.Checked = _clips[k].IsMerge;
            }
            else
                Duration_Label.Text = "Duration:";
            _loading = false;
            ShowSpans(k >= 0 ? _selectedSpans[k] : -1);
            if (Spans_ListBox.SelectedIndex >= 0)
                Spans_ListBox_SelectedIndexChanged(Spans_ListBox, EventArgs.Empty);
        }

        private void ShowSpans(int selected)
        {
            _loading = true;
            Spans_ListBox.Items.Clear();
            _shownSpans.Clear();
            if (_current >= 0)
            {
                List<VideoTimespan> spans = _clips[_current].ItemTimespans;
                for (int i = 0; i < spans.Count; i++)
                {
                    if (!spans[i].IsSave)
                        continue;
                    _shownSpans.Add(i);
                    Spans_ListBox.Items.Add(ParamLists.FormatTime(spans[i].StartTime) + " - " + ParamLists.FormatTime(spans[i].EndTime));
                }
            }
            Spans_ListBox.SelectedIndex = _shownSpans.IndexOf(selected);
            _loading = false;
        }

        private static decimal ToSeconds(long time)
        {
            return Math.Min(Math.Max(time / 1000000m, 0m), 359999.999m);
        }

        private static long ToTime(decimal seconds)
        {
            return (long)Math.Round(seconds * 1000000m);
        }

        /// <summary>
        /// The value typed in the box, taken as its Value: Mono's NumericUpDown can keep its old Value under
        /// typed text (once it has validated a typed value, it misses the next edit), and Add takes no focus.
        /// </summary>
        private static decimal TypedValue(NumericUpDown box)
        {
            decimal typed;
            if (decimal.TryParse(box.Text, out typed))
                box.Value = Math.Min(Math.Max(typed, box.Minimum), box.Maximum);
            return box.Value;
        }

        private void Items_ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loading)
                return;
            ShowItem(Items_ListBox.SelectedIndex >= 0 ? _shownItems[Items_ListBox.SelectedIndex] : -1);
        }

        private void Spans_ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loading || _current < 0 || Spans_ListBox.SelectedIndex < 0)
                return;
            int index = _shownSpans[Spans_ListBox.SelectedIndex];
            VideoTimespan span = _clips[_current].ItemTimespans[index];
            _selectedSpans[_current] = index;
            Start_NumericUpDown.Value = ToSeconds(span.StartTime);
            End_NumericUpDown.Value = ToSeconds(span.EndTime);
        }

        private void Merge_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (_loading || _current < 0)
                return;
            _clips[_current].IsMerge = Merge_CheckBox.Checked;
        }

        private void Add_IB_Click(object sender, EventArgs e)
        {
            if (_current < 0)
                return;
            PlayListItem item = _items[_current];
            long start = ToTime(TypedValue(Start_NumericUpDown));
            long end = ToTime(TypedValue(End_NumericUpDown));
            if (end <= start)
            {
                MsgBox.Show("Error", "\n\r\n\r\n\r\n\rThe clip is empty: its end must be after its start.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                return;
            }
            if (start < GetStart(item) || end > GetEnd(item))
            {
                MsgBox.Show("Error", "\n\r\n\r\n\r\n\rThe clip must lie within the video (" + ParamLists.FormatTime(GetStart(item)) + " - " + ParamLists.FormatTime(GetEnd(item)) + ").", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                return;
            }
            List<VideoTimespan> spans = _clips[_current].ItemTimespans;
            int number = spans.Count + 1;
            while (spans.Exists(s => s.OutName == item.VideoOutName + "_" + number))
                number++;
            spans.Add(new VideoTimespan { StartTime = start, EndTime = end, IsSave = true, OutName = item.VideoOutName + "_" + number });
            _selectedSpans[_current] = spans.Count - 1;
            ShowSpans(spans.Count - 1);
        }

        private void Remove_IB_Click(object sender, EventArgs e)
        {
            if (_current < 0 || Spans_ListBox.SelectedIndex < 0)
                return;
            int index = _shownSpans[Spans_ListBox.SelectedIndex];
            List<VideoTimespan> spans = _clips[_current].ItemTimespans;
            if (index < _subCounts[_current])
                spans[index].IsSave = false;
            else
                spans.RemoveAt(index);
            _selectedSpans[_current] = -1;
            ShowSpans(-1);
        }

        /// <summary>
        /// A NewImageButton paints only its skin pictures; without a skin for this window the buttons
        /// get a plain frame and their caption so the dialog stays usable.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            NewImageButton button = (NewImageButton)sender;
            if (button.ButtonState != null)
                return;
            ControlPaint.DrawButton(e.Graphics, button.ClientRectangle, button.Enabled ? System.Windows.Forms.ButtonState.Normal : System.Windows.Forms.ButtonState.Inactive);
            TextRenderer.DrawText(e.Graphics, button.Text, button.Font, button.ClientRectangle,
                button.Enabled ? button.ForeColor : System.Drawing.SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        private void OK_IB_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Cancel_IB_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Like the other windows, the controls sit on pic_main so the skin picture shows behind them.
        /// </summary>
        private void SetControlParent()
        {
            this.Title_Label.Parent = this.pic_main;
            this.Close_IB.Parent = this.pic_main;
            this.Items_Label.Parent = this.pic_main;
            this.Items_ListBox.Parent = this.pic_main;
            this.Duration_Label.Parent = this.pic_main;
            this.Start_Label.Parent = this.pic_main;
            this.Start_NumericUpDown.Parent = this.pic_main;
            this.End_Label.Parent = this.pic_main;
            this.End_NumericUpDown.Parent = this.pic_main;
            this.Add_IB.Parent = this.pic_main;
            this.Spans_Label.Parent = this.pic_main;
            this.Spans_ListBox.Parent = this.pic_main;
            this.Remove_IB.Parent = this.pic_main;
            this.Merge_CheckBox.Parent = this.pic_main;
            this.OK_IB.Parent = this.pic_main;
            this.Cancel_IB.Parent = this.pic_main;
        }
    }
}
