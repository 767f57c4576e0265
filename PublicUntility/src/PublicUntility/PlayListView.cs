/*
 * Keeps a scrollable stack of PlayListItem children whose vertical order always follows ItemsList,
 * and tracks one selected item. The AddItem overloads wire each item's button events, insert it
 * into ItemsList and then into Controls; that Controls.Add raises ControlAdded, which restacks
 * every visible item through SortItems and pushes the summed playing time onto the Merge and Slide
 * head items. Setting SelectedItem raises SelectedItemChanged, and the constructor's own handler
 * then scrolls that item into view. SetShowModel switches between single mode and a mode with a
 * head item at index 0. ItemsList stays null until the Load handler runs, so items can only be
 * added after Load.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Text;
using System.IO;

namespace PublicUntility
{
    /// <summary>
    /// Holds two lists: ItemsList in display order, which drives layout, and _controlItems in the
    /// order children joined Controls, which feeds the height and count properties.
    /// </summary>
    public class PlayListView : UserControl
    {
        /// <summary>
        /// 单个项目按钮列表
        /// </summary>
        public class BtnBmp
        {
            public Bitmap Normal;
            public Bitmap MouseDown;
            public Bitmap MouseOn;
            public Bitmap Disabled;
        }

        private System.ComponentModel.IContainer components = null;

        #region 参数设置
        /// <summary>
        /// These image properties only store a bitmap; assigning one does not repaint or re-skin
        /// any item by itself.
        /// </summary>
        public Bitmap ListItemsNormalDefaultPic
        {
            get;set;
        }

        public Bitmap ListItemsNormalSelectedPic
        {
            get;set;
        }

        public Bitmap ListItemsMergeSlideModelParentBackPic
        {
            get;set;
        }

        public Bitmap ListItemsMergeSlideModelChildNormalPic
        {
            get;set;
        }

        public Bitmap ListItemsMergeSlideModelChildSelectPic
        {
            get;set;
        }

        public Bitmap ListItemsRightNormal
        {
            get;
            set;
        }

        public Bitmap ListItemsRightSelected
        {
            get;
            set;
        }

        public Bitmap ListItemsMiddleNormal
        {
            get;
            set;
        }

        public Bitmap ListItemsMiddleSelected
        {
            get;
            set;
        }

        /// <summary>
        /// Pixels reserved for the vertical scrollbar when the cached item width is computed in
        /// PlayListView_Resize.
        /// </summary>
        int _scrollWidth = 17;

        /// <summary>
        /// The gap above every visible item; an item's Top is n * (height + spacing) + spacing,
        /// where n is the count of visible items stacked before it.
        /// </summary>
        int _elementLineSpacing = 2;

        /// <summary>
        /// 每一行文本的间距
        /// </summary>
        public int ElementLineSpacing
        {
            get { return _elementLineSpacing; }
            // Changing this does not move anything at once; the new gap takes effect at the next
            // SortItems call.
            set { _elementLineSpacing = value; }
        }
        /// <summary>
        /// Left X offset of every item; it is also taken off the control width twice, once for each
        /// side, when the cached widths are computed.
        /// </summary>
        int _elementColumnSpancing = 2;//元素列间距

        /// <summary>
        /// 每个左右两侧竖着的距离
        /// </summary>
        public int ElementColumnSpancing
        {
            get { return _elementColumnSpancing; }
            set 
            { 
                _elementColumnSpancing = value;
                // Calls the resize handler directly so the two cached item widths use the new
                // margin at once, without waiting for a real Resize event.
                PlayListView_Resize(this, EventArgs.Empty);
            }
        }

        #endregion

        #region 播放列表

        #region fields

        /// <summary>
        /// Null until PlayListView_Load creates it, so ItemsList also returns null before Load.
        /// </summary>
        List<PlayListItem> _items;

        /// <summary>
        /// 当前所有listItem的集合
        /// </summary>
        [Bindable(false), Description("当前所有listItem的集合"), Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<PlayListItem> ItemsList
        {
            get
            {
                // Returns the live list, so a caller that adds or removes here changes the order
                // SortItems lays out, without touching Controls.
                return _items;
            }
        }

        PlayListItem _selectedItem;

        /// <summary>
        /// 选择的listItem
        /// </summary>
        public PlayListItem SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                // Assigning the current value does nothing and raises no event, so re-raising
                // SelectedItemChanged for the same item needs an assignment of null first.
                if (_selectedItem != value)
                {
                    if (_selectedItem != null)
                    {
                        // Clears the old item's Selected flag before the new item's is set, so
                        // this setter never leaves two items flagged through its own work.
                        _selectedItem.Selected = false;
                    }
                    _selectedItem = value;
                    if (_selectedItem != null)
                    {
                        _selectedItem.Selected = true;
                    }

                    // Raised after the field is updated, so handlers read the new SelectedItem;
                    // the constructor's handler scrolls it into view on every change.
                    if (SelectedItemChanged != null)
                    {
                        this.SelectedItemChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Filled by the ControlAdded handler and emptied by the ControlRemoved handler;
        /// _itemsHeight and ItemsCount read this list, not ItemsList.
        /// </summary>
        List<Control> _controlItems = new List<Control>();
        #endregion

        #region 事件

        /// <summary>
        /// 当有列表项的媒体信息发生改变时
        /// </summary>
        [Description("当有列表项的媒体信息发生改变时")]
        [Browsable(true)]
        public event EventHandler MediaInfoChanged;

        /// <summary>
        /// 控件选择项发生改变时
        /// </summary>
        [Description("控件选择项发生改变时")]
        [Browsable(true)]
        public event EventHandler SelectedItemChanged;

        #endregion

        public PlayListView()
        {
            // The list is created in the Load handler, so ItemsList stays null between
            // construction and Load.
            _items = null;

            InitializeComponent();

            // 设置背景填充方式为平铺
            this.BackgroundImageLayout = ImageLayout.Tile;

            //事件绑定
            this.SelectedItemChanged += new EventHandler(PlayListView_SelectedItemChanged);
            // Set on top of InitializeComponent's own setting, which cuts flicker while many items
            // are repositioned.
            DoubleBuffered=true;
        }

        /// <summary>
        /// Subscribed in the constructor, so every selection change, including those made by
        /// sorting and deleting, scrolls the list.
        /// </summary>
        void PlayListView_SelectedItemChanged(object sender, EventArgs e)
        {
            // 跳转到选择项的位置
            ShowSelectedItem(this.SelectedItem);
        }

        /// <summary>
        /// 显示选择的项目
        /// </summary>
        /// <param name="item"></param>
        public void ShowSelectedItem(PlayListItem item)
        {
            // A null selection, such as after ClearItems or DeleteItem, leaves the scroll position
            // alone.
            if (item == null)
                return;
            // item.Top is in scrolled client coordinates, so a negative Top means the item sits
            // above the view; with Value 200 and Top -30 the target is 170, which puts the item's
            // top edge at the top of the view.
            int positionY = -1;
            //划过顶部
            if (item.Top < 0)
            {
                positionY = this.VerticalScroll.Value + item.Top;
            }
                //划过底部
            else if (item.Top + item.Height > this.Height)
            {
                // DisplayRectangle.Top is minus the current scroll offset; at offset 100 with Top
                // 250, item height 60 and control height 286 the target is 250 + 60 + 100 - 286 =
                // 124, which aligns the item's bottom with the view's bottom.
                positionY = item.Top + item.Height - this.DisplayRectangle.Top -
                        this.Height;
            }
            else
            {
                // An item that is already fully visible causes no scrolling.
                return;
            }
            // Keeps the target inside the scrollbar's range before it is applied.
            if (positionY > this.VerticalScroll.Maximum)
            {
                positionY = this.VerticalScroll.Maximum;
            }
            else if (positionY < this.VerticalScroll.Minimum)
            {
                positionY = this.VerticalScroll.Minimum;
            }
            // AutoScrollPosition takes a positive offset here even though its getter reports
            // negative values.
            this.AutoScrollPosition = new Point(0, positionY);
        }
        #endregion

        #region properties 属性
        /// <summary>
        /// 列表内容的总高度
        /// </summary>
        int _itemsHeight
        {
            // Adds height plus spacing for every visible child; three visible items of height 60
            // with spacing 2 give 186.
            get
            {
                int sumHeight = 0;
                foreach (Control item in this._controlItems)
                {
                    if (item.Visible)
                    {
                        sumHeight += (ElementLineSpacing + item.Height);
                    }
                }
                return sumHeight;
            }
        }

        /// <summary>
        /// Cached item widths for when the scrollbar is shown or hidden, both computed only in
        /// PlayListView_Resize.
        /// </summary>
        int _itemsWidth_scrollVisible;
        int _itemsWidth_scrollHide;
        /// <summary>
        /// listItem的数量
        /// </summary>
        public int ItemsCount
        {
            // Counts visible children in _controlItems, so hidden head items are not counted.
            get
            {
                int itemCount = 0;
                foreach (Control control in this._controlItems)
                {
                    if (control.Visible)
                    {
                        itemCount++;
                    }
                }
                return itemCount;
            }
        }

        /// <summary>
        /// The last sum from GetTotalTime, rewritten by UpdateTotalTime and by the ControlRemoved
        /// handler.
        /// </summary>
        long _totalMediaItemTime = 0;

        #endregion

        /// <summary>
        /// The scrollbar visibility seen on the last add or remove; items are re-widthed only when
        /// the live value differs from this.
        /// </summary>
        bool VerticalScrollVisible=false;

        /// <summary>
        /// 当子元素控件加载的时候调用
        /// </summary>
        private void PlayListView_ControlAdded(object sender, ControlEventArgs e)
        {
            // Runs inside Controls.Add, after the AddItem overloads have already put the item into
            // ItemsList, so the SortItems call below sees the new item.
            if (e.Control is PlayListItem)
            {
                this._controlItems.Add(e.Control);
                if (_controlItems.Count > 0)
                {
                    // Restacks every visible item from ItemsList order, then pushes the new total
                    // onto the head items.
                    this.SortItems((Control)null);

                    this.UpdateTotalTime();
                }

                // Items get a fixed width of 532 when the scrollbar shows and 553 when it does
                // not, rather than the cached _itemsWidth values.
                if (VerticalScrollVisible!=this.VerticalScroll.Visible)
                {
                    VerticalScrollVisible=this.VerticalScroll.Visible;
                    foreach (PlayListItem item in ItemsList)
                    {
                        item.Width=this.VerticalScroll.Visible?532:553;
                        ParamLists.SetControlBackgroudImage(item, this.VerticalScroll.Visible);
                        item.SetRightPanelLocation(20, this.VerticalScroll.Visible);
                    }
                    this.Validate(true);
                }
            }
        }

        /// <summary>
        /// Recomputes the total from visible single items and writes it to every item whose
        /// VideoOutName is Merge or Slide, which is how the heads made by AddItem(model) are named;
        /// any other item with one of those output names is updated too.
        /// </summary>
        public void UpdateTotalTime()
        {
            this._totalMediaItemTime = 0;
            this._totalMediaItemTime = GetTotalTime();
            // The argument must hold two comma-separated names because GetPlayerListItemByFileName
            // reads both parts.
            List<PlayListItem> itemList = this.GetPlayerListItemByFileName("Merge,Slide");
            foreach (PlayListItem item in itemList)
            {
                item.MediaTotalTime = this._totalMediaItemTime;
            }
        }

        /// <summary>
        /// True only while ClearItems runs, so the removal handler skips the per-child re-sort and
        /// total for every child removed.
        /// </summary>
        bool _isClear = false;

        /// <summary>
        /// 当子元素控件移除的时候调用
        /// </summary>
        private void PlayListView_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (e.Control is PlayListItem)
            {
                // Removed from _controlItems even while clearing, so that list stays in step with
                // Controls.
                this._controlItems.Remove(e.Control);
                if (this._isClear)
                    return;
                // Restacking and totals are skipped once the last item is gone.
                if (_controlItems.Count > 0)
                {
                    this.SortItems((Control)null);
                    this._totalMediaItemTime = 0;
                    this._totalMediaItemTime = GetTotalTime();

                    List<PlayListItem> itemList=this.GetPlayerListItemByFileName("Merge,Slide");

                    foreach (PlayListItem item in itemList) {
                        item.MediaTotalTime = this._totalMediaItemTime;
                    }
                }

                if (VerticalScrollVisible != this.VerticalScroll.Visible)
                {
                    VerticalScrollVisible = this.VerticalScroll.Visible;
                    foreach (PlayListItem item in ItemsList)
                    {
                        item.Width = this.VerticalScroll.Visible ? 532 : 553;
                        // When the scrollbar has just appeared and the mode is not single, the
                        // width still changes, but the background and right panel are left as they
                        // are.
                        if (this.VerticalScroll.Visible) { if (ParamLists.video_State != ffPlayer.Video_State.Single)  continue; }   
                        ParamLists.SetControlBackgroudImage(item, this.VerticalScroll.Visible);
                        item.SetRightPanelLocation(20, this.VerticalScroll.Visible);
                    }
                    this.Refresh();
                }
            }
        }

        void ChangeWidth(List<Control> controls)
        {
            int width = 0;
            if (this._itemsHeight < this.Height)//没有滚动条
            {
                width = _itemsWidth_scrollHide;
            }
            else
            {
                width = _itemsWidth_scrollVisible;
            }
            //遍历所有控件重新设定宽度
            foreach (Control control in controls)
            {
                if (control.Visible && control.Width != width)
                {
                    control.Width = width;
                }
            }
        }

        #region control methods 内部方法
        /// <summary>
        /// 重置子元素的大小
        /// </summary>
        private void PlayListView_Resize(object sender, EventArgs e)
        {
            // With width 537 and spacing 2 this gives 537 - 4 - 17 = 516 with the scrollbar and
            // 533 without it.
            this._itemsWidth_scrollVisible = this.Width - this.ElementColumnSpancing * 2 - this._scrollWidth;
            this._itemsWidth_scrollHide = this.Width - this.ElementColumnSpancing * 2;
        }

        /// <summary>
        /// Maps stream index to stream name; the loop stops at the smaller of the reported stream
        /// count and the array length, so a count larger than the array does not index past its
        /// end.
        /// </summary>
        private void SetItemAudioStreams(PlayListItem listItem)
        {
            Dictionary<int, string> audioArr = new Dictionary<int, string>();
            int i = 0;
            while (i < listItem.ItemConfigInfo.MediaItemInfo.Info.m_AudioSteamCnt && i < listItem.ItemConfigInfo.MediaItemInfo.Info.m_AudioStreamInfo.Length)
            {
                audioArr.Add(i, listItem.ItemConfigInfo.MediaItemInfo.Info.m_AudioStreamInfo[i].m_audioStreamName);
                i++;
            }
            listItem.SetAudioStreamArr(audioArr, listItem.ItemConfigInfo.MediaItemInfo.Info.m_defaultAudioStream);
        }
        /// <summary>
        /// 添加一项
        /// </summary>
        public void AddItem(String fileName, ffPlayer.MediaInfo mediaInfo, String thumbnailImagePath)
        {
            try
            {
                // Created in single state; the merge/slide adjustments are applied further down,
                // according to the current ParamLists.video_State.
                PlayListItem listItem = new PlayListItem(ffPlayer.Video_State.Single);

                listItem.MouseDown += new MouseEventHandler(listItem_Click);
                listItem.DeleteItem_Click += new EventHandler(listItem_DeleteItem);
                listItem.MoveUpItem_Click += new EventHandler(listItem_MoveUpItem);
                listItem.MoveDownItem_Click += new EventHandler(listItem_MoveDownItem);
                listItem.EditItem_Click += new EventHandler(listItem_EditItem);
                listItem.ClipItem_Click += new EventHandler(listItem_ClipItem);
                listItem.CustomizeItems_Click += new EventHandler(listItem_CustomizeItem);
                listItem.PreviewItem_Click += new EventHandler(listItem_PreviewItem);

                int listItemCount = 0;

                foreach (PlayListItem item in ItemsList)
                    if (item.Visible)
                        listItemCount++;

                // Places the item below the visible ones: with three visible items, height 60,
                // spacing 2 and no scrolling, Y = 3 * 62 + 2 = 188; the scroll value is subtracted
                // because Location is in scrolled coordinates.
                int positionY = listItemCount * (listItem.Height + this.ElementLineSpacing) + this.ElementLineSpacing - this.VerticalScroll.Value;

                listItem.Location = new System.Drawing.Point(this.ElementColumnSpancing, positionY);

                //生成Item对象
                ffPlayer.MediaItem mediaItem = new ffPlayer.MediaItem();
                mediaItem.FileName = fileName;
                mediaItem.MediaType = ffPlayer.ViewoMediaTypes.VIDEO_MEDIA_TYPE_NORMAL;
                mediaItem.Info = mediaInfo;

                // Only the end point is set, to the full duration, so the whole file is used
                // unless it is clipped later.
                mediaItem.MediaEndPos = mediaInfo.m_Duration; //媒体结束点
                mediaItem.RotateAngle = ffPlayer.RotateAngles.ROTATE_ANGLE_0; //旋转角度
                mediaItem.CropW = mediaInfo.m_Width; //媒体文件裁剪宽
                mediaItem.CropH = mediaInfo.m_Height; //媒体文件裁剪高

                mediaItem.ViewType = ffPlayer.ViewTypes.Original; // 视频显示类型, 等比放大/缩小至全屏或者指定宽高

                mediaItem.Volume = 1;
                mediaItem.FadeOut_length = 0;
                mediaItem.FadeIn_length = 0;
                mediaItem.VideoDisable = 0;
                // XOR with 1 turns the default stream's audio flag into a disable flag: a stream
                // flagged 1 gives AudioDisable 0, and one flagged 0 gives 1.
                mediaItem.AudioDisable = mediaInfo.m_AudioStreamInfo[mediaInfo.m_defaultAudioStream].m_bAudioStream ^ 1;
                mediaItem.AudioStreamIndex = mediaInfo.m_defaultAudioStream;
                mediaItem.EffectID = ffPlayer.Effects.No_Effect;
                // Marshal.SizeOf gives the item's unmanaged size, which is stored in the item
                // itself.
                mediaItem.Cbsize = Marshal.SizeOf(mediaItem);

                ffPlayer.WatermarkInfo waterMarkInfo = mediaItem.WaterMarkInfo;
                waterMarkInfo.watermartType = ffPlayer.Water_Type.WATERMARK_TYPE_NONE;
                // The watermark box is a quarter of the crop size and centred; for 1920 x 1080 it
                // is 480 x 270 at (720, 405).
                waterMarkInfo.water_H = mediaItem.CropH / 4;
                waterMarkInfo.water_W = mediaItem.CropW / 4;
                waterMarkInfo.water_X = (mediaItem.CropW - waterMarkInfo.water_W) / 2;
                waterMarkInfo.water_Y = (mediaItem.CropH - waterMarkInfo.water_H) / 2;
                waterMarkInfo.transparency = ffPlayer.DefaultTransparency;

                // The font settings are read, changed and written back into the watermark before
                // the watermark is written back into the media item.
                ffPlayer.TextInfo textInfo = waterMarkInfo.fontInfo;
                textInfo.fontColor = (uint)Color.White.ToArgb();
                textInfo.fontName = "Arial";
                textInfo.fontSize = 72;
                textInfo.fontStyle = ffPlayer.FontStyle.FONTSTYLE_NONE;
                waterMarkInfo.fontInfo = textInfo;

                mediaItem.WaterMarkInfo = waterMarkInfo;

                ffPlayer.EffectsArgs eArg3d = mediaItem.PEffectArgs_3D;
                eArg3d.arg1 = ffPlayer.NoneValue;
                mediaItem.PEffectArgs_3D = eArg3d;

                // The media item must be set before SetItemAudioStreams, which reads its Info.
                listItem.ItemConfigInfo.MediaItemInfo = mediaItem;
                listItem.ItemConfigInfo.ConvertOptionInfo = new ffPlayer.ConvertOption();
                this.SetItemAudioStreams(listItem);

                ParamLists.SetControlBackgroudImage(listItem, this.VerticalScroll.Visible);
                listItem.VideoOutName = Path.GetFileNameWithoutExtension(fileName);
                listItem.ThumbnailImagePath = thumbnailImagePath;
                // Re-raises the item's own change with the list item as sender, so subscribers to
                // MediaInfoChanged know which row changed.
                listItem.ItemConfigInfo.MediaItemInfoChanged += (object senderInfo, EventArgs eInfo) =>
                {
                    if (this.MediaInfoChanged != null)
                    {
                        this.MediaInfoChanged(listItem, EventArgs.Empty);
                    }
                };

                // Outside single mode, new items start indented by 25 with their controls hidden,
                // the same look SortItems gives single items under a head.
                if (ParamLists.video_State != ffPlayer.Video_State.Single)
                {
                    listItem.SetLeftPanelLocation(25, "Right");
                    listItem.offsetPoint = 25;
                    listItem.SetControlVisible(false);
                }

                if (this.VerticalScroll.Visible)
                {
                    listItem.Width = 532;
                    listItem.SetRightPanelLocation( 20, this.VerticalScroll.Visible);
                }
                else
                {
                    listItem.Width = 553;
                }

                // Added to ItemsList before Controls because the ControlAdded handler sorts from
                // ItemsList; selecting last lets ShowSelectedItem see the final Top.
                this.ItemsList.Add(listItem);
                this.Controls.Add(listItem);
                this.SelectedItem = listItem;
                this.Refresh();
            }
            catch { }
        }

        /// <summary>
        /// 添加一项
        /// </summary>
        public void AddItem(PlayListItem pli, int index=-1)
        {
            pli.MouseDown += new MouseEventHandler(listItem_Click);
            pli.DeleteItem_Click += new EventHandler(listItem_DeleteItem);
            pli.MoveUpItem_Click += new EventHandler(listItem_MoveUpItem);
            pli.MoveDownItem_Click += new EventHandler(listItem_MoveDownItem);
            pli.EditItem_Click += new EventHandler(listItem_EditItem);
            pli.ClipItem_Click += new EventHandler(listItem_ClipItem);
            pli.CustomizeItems_Click += new EventHandler(listItem_CustomizeItem);
            pli.PreviewItem_Click += new EventHandler(listItem_PreviewItem);

            int listItemCount = 0;

            foreach (PlayListItem item in ItemsList)
                if (item.Visible)
                    listItemCount++;

            int positionY = listItemCount * (pli.Height + this.ElementLineSpacing) + this.ElementLineSpacing - this.VerticalScroll.Value;

            pli.Location = new System.Drawing.Point(this.ElementColumnSpancing, positionY);

            ParamLists.SetControlBackgroudImage(pli, this.VerticalScroll.Visible);

            if (ParamLists.video_State != ffPlayer.Video_State.Single)
            {
                pli.SetLeftPanelLocation(25, "Right");
                pli.offsetPoint = 25;
                pli.SetControlVisible(false);
            }

            if (this.VerticalScroll.Visible)
            {
                pli.Width = 532;
                pli.SetRightPanelLocation(20, this.VerticalScroll.Visible);
            }
            else
            {
                pli.Width = 553;
            }

            pli.VideoOutName = pli.VideoOutName;
            pli.ItemConfigInfo.MediaItemInfoChanged += (object senderInfo, EventArgs eInfo) =>
            {
                if (this.MediaInfoChanged != null)
                {
                    this.MediaInfoChanged(pli, EventArgs.Empty);
                }
            }; 
            //Add To ItemsList
            if (index < 0||index>=ItemsList.Count)
            {
                this.ItemsList.Add(pli);
            }
            else 
            {
                this.ItemsList.Insert(index, pli);
            }

            // Rebuilds the audio stream choices from the item's existing media info.
            SetItemAudioStreams(pli);

            this.Controls.Add(pli);
            this.SelectedItem = pli;
            this.Invalidate(true);
        }

        /// <summary>
        /// 添加一项
        /// </summary>
        private PlayListItem AddItem(ffPlayer.Video_State model)
        {
            PlayListItem pli = new PlayListItem(model);
            pli.VideoOutName=model.ToString();

            pli.ThumbnailImage = PublicUntility.Properties.Resources.Slide;

            // Sets the flag directly, not through SelectedItem, so no SelectedItemChanged is
            // raised here.
            pli.Selected = true;

            // Taken before the head is inserted; GetTotalTime only counts single-tagged items, so
            // the head never counts itself.
            pli.MediaTotalTime = this.GetTotalTime();

            //event
            pli.MouseDown += new MouseEventHandler(listItem_Click);
            pli.DeleteItem_Click += new EventHandler(listItem_DeleteItem);
            pli.MoveUpItem_Click += new EventHandler(listItem_MoveUpItem);
            pli.MoveDownItem_Click += new EventHandler(listItem_MoveDownItem);
            pli.EditItem_Click += new EventHandler(listItem_EditItem);
            pli.ClipItem_Click += new EventHandler(listItem_ClipItem);
            pli.CustomizeItems_Click += new EventHandler(listItem_CustomizeItem);
            pli.PreviewItem_Click += new EventHandler(listItem_PreviewItem);
            pli.Location = new Point(this.ElementColumnSpancing, 0);
            this.ItemsList.Insert(0, pli);
            this.Controls.Add(pli);
            int sum = 0;
            foreach (PlayListItem item in ItemsList) { if (item.Visible) { sum++; } }
            // The narrow width is used only when the scrollbar shows and more than five items are
            // visible.
            if (this.VerticalScroll.Visible &&sum>5)
            {
                pli.Width = 532;
                ParamLists.SetControlBackgroudImage(pli, this.VerticalScroll.Visible);
            }
            else { pli.Width = 553; ; ParamLists.SetControlBackgroudImage(pli, this.VerticalScroll.Visible); }
            ParamLists.SetControlBackgroudImage(pli, this.VerticalScroll.Visible);
            return pli;
        }

        /// <summary>
        /// 删除一项
        /// </summary>
        /// <param name="pli"></param>
        public void DeleteItem(PlayListItem pli)
        {
            if (pli.GroupParentItem != null)
            {
                PlayListItem parentItem = pli.GroupParentItem;
                if (parentItem.GroupSubItems.Count == 1 && parentItem.Visible == false)
                {
                    this.DeleteItem(parentItem);
                }
                else
                {
                    parentItem.MediaTimespans.RemoveAt(parentItem.GroupSubItems.IndexOf(pli));
                    parentItem.GroupSubItems.Remove(pli);
                }
            }
            int itemIndex = this.ItemsList.IndexOf(pli);
            this.ItemsList.Remove(pli);
            this.Controls.Remove(pli);
            // Clearing first makes the loop below run, and SelectedItemChanged fires with null,
            // which does not scroll.
            this.SelectedItem = null;
            //选择最后项
            if (ItemsList.Count > (ParamLists.video_State == ffPlayer.Video_State.Single ? 0 : 1))
            {
                int newSelectIndex = 0;
                if (ParamLists.video_State != ffPlayer.Video_State.Single)
                {
                    // Outside single mode the search starts at the item just above the deleted
                    // one; in [head, A, B], deleting B leaves [head, A] and selects A.
                    newSelectIndex = itemIndex - 1;
                }
                int step = newSelectIndex == this.ItemsList.Count ? -1 : 1;
                // Stops after the first assignment, because SelectedItem is then no longer null,
                // or at the first hidden item, which leaves nothing selected.
                while (this.SelectedItem == null)
                {
                    if (newSelectIndex == this.ItemsList.Count)
                    {
                        newSelectIndex--;
                    }
                    if (!this.ItemsList[newSelectIndex].Visible)
                    {
                        break;
                    }
                    this.SelectedItem = this.ItemsList[newSelectIndex];
                    newSelectIndex = newSelectIndex + step;
                }
            }
        }

        /// <summary>
        /// 根据指定项目，清理该项缩略项
        /// </summary>
        /// <param name="pli"></param>
        public void ClearSubItemsByItem(PlayListItem pli)
        {
            this.ItemsList.RemoveAll(pliTemp =>
                {
                    if (pliTemp.GroupParentItem == pli)
                    {
                        this.Controls.Remove(pliTemp);
                        return true;
                    }
                    return false;
                });
            this.SortItems((Control)null);
            this.UpdateTotalTime();
        }
        /// <summary>
        /// 清空所有项
        /// </summary>
        public void ClearItems()
        {
            this._isClear = true;
            this.Hide();
            // The selection is cleared first, so SelectedItemChanged fires while the list is still
            // intact, and ShowSelectedItem returns on null.
            this.SelectedItem = null;
            this.ItemsList.Clear();
            this.Controls.Clear();
            this._isClear = false;
            this.Show();
        }

        /// <summary>
        /// 按钮被点击后事件
        /// </summary>
        public void listItem_Click(object sender, MouseEventArgs e)
        {
            PlayListItem item = sender as PlayListItem;
            if (item != null)
            {
                if (this.SelectedItem != item)
                {
                    this.SelectedItem = item;
                }
                if (this.PlayListViewItemClick != null)
                {
                    this.PlayListViewItemClick(sender, e);
                }
            }
        }

        public delegate void itemClick(object sender, EventArgs e);

        /// <summary>
        /// 项点击时间
        /// </summary>
        public event itemClick PlayListViewItemClick;

        /// <summary>
        /// 编辑项被点击事件
        /// </summary>
        private void listitem_Click(object sender, EventArgs e)
        {
            PlayListItem item = sender as PlayListItem;

            if (item != null)
            {
                this.SelectedItem = item;

                if (this.EditButtonClick != null)
                {
                    this.EditButtonClick(sender, e);
                }
            }
        }

        public delegate void editButtonClick(object sender, EventArgs e);

        /// <summary>
        /// 编辑按钮被点击
        /// </summary>
        public event editButtonClick EditButtonClick;

        /// <summary>
        /// 编辑项被点击
        /// </summary>
        private void listItem_EditItem(object sender, EventArgs e)
        {
            PlayListItem item = sender as PlayListItem;
            if (item != null)
            {
                this.SelectedItem = item;
                if (this.EditButtonClick != null)
                {
                    this.EditButtonClick(sender, e);
                }
            }
        }

        public delegate void clipButtonClick(object sender, EventArgs e);

        /// <summary>
        /// 素材项裁剪按钮
        /// </summary>
        public event clipButtonClick ClipButtonClick;

        /// <summary>
        /// 裁剪项被点击
        /// </summary>
        private void listItem_ClipItem(object sender, EventArgs e)
        {
            PlayListItem item = sender as PlayListItem;
            if (item != null)
            {
                this.SelectedItem = item;
                if (this.ClipButtonClick != null)
                {
                    this.ClipButtonClick(sender, e);
                }
            }
        }

        public delegate void customizeButtonClick(object sender, EventArgs e);

        /// <summary>
        /// 定制项
        /// </summary>
        public event customizeButtonClick CustomizeButtonClick;

        /// <summary>
        /// 定制项被点击
        /// </summary>
        private void listItem_CustomizeItem(object sender, EventArgs e)
        {
            PlayListItem item = sender as PlayListItem;
            if (item != null)
            {
                this.SelectedItem = item;
                if (this.CustomizeButtonClick != null)
                {
                    this.CustomizeButtonClick(sender, e);
                }
            }
        }

        public delegate void previewButtonClick(object sender, EventArgs e);

        /// <summary>
        /// 预览项
        /// </summary>
        public event previewButtonClick PreviewButtonClick;

        /// <summary>
        /// 预览项被点击
        /// </summary>
        private void listItem_PreviewItem(object sender, EventArgs e)
        {
            PlayListItem item = sender as PlayListItem;

            if (item != null)
            {
                this.SelectedItem = item;

                if (this.PreviewButtonClick != null)
                {
                    this.PreviewButtonClick(sender, e);
                }
            }
        }

        public delegate void deleteButtonClick(object sender, EventArgs e);

        /// <summary>
        /// 删除项
        /// </summary>
        public event deleteButtonClick DeleteButtonClick;

        /// <summary>
        /// 删除项点击
        /// </summary>
        private void listItem_DeleteItem(object sender, EventArgs e)
        {
            PlayListItem item = sender as PlayListItem;

            if (item != null)
            {
                if (this.DeleteButtonClick != null)
                {
                    this.DeleteButtonClick(sender, e);
                }
            }
        }

        /// <summary>
        /// 下移列表项
        /// </summary>
        public void listItem_MoveDownItem(object sender, EventArgs e)
        {
            PlayListItem item = sender as PlayListItem;
            this.MoveItems(this.ItemsList.IndexOf(item) + 1, item);
        }

        /// <summary>
        /// 上移列表项
        /// </summary>
        public void listItem_MoveUpItem(object sender, EventArgs e)
        {
            PlayListItem item = sender as PlayListItem;
            this.MoveItems(this.ItemsList.IndexOf(item) - 1, item);
        }

        /// <summary>
        /// 移动一个Item到指定位置
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pli"></param>
        private void MoveItems(int index, PlayListItem pli)
        {
            int max = this.ItemsList.Count;
            if (index < max && index > -1)
            {
                this.ItemsList.Remove(pli);
                this.ItemsList.Insert(index, pli);
                this.SortItems((Control)null);
                pli.IsMouseEntered = pli.IsMouseEntered;
                this.SelectedItem = pli;
            }
        }


        //隐藏某一项
        public void SetShowModel(commandType type, ffPlayer.Video_State model)
        {
            bool add = false;
            if (type == commandType.add)
            {
                PlayListItem playerListItem = GetItemByTag(model);

                if (playerListItem != null)
                {
                    bool hadScrollBar = this.VerticalScroll.Visible;

                    playerListItem.Visible = true;
                    add = false;
                    playerListItem.SetParentControlVisible(false);
                    playerListItem.SetControlVisible(true);
                    // Sorting selects the first visible item, which is the head at index 0, and
                    // indents and hides controls on the single items.
                    this.SortItems(type, model, (Control)null);
                    // Only when adding the head made the scrollbar appear are the single items
                    // narrowed to 532.
                    if (hadScrollBar != this.VerticalScroll.Visible)
                    {
                        foreach (PlayListItem item in ItemsList)
                        {
                            if (item.Tag.ToString() == ffPlayer.Video_State.Single.ToString())
                            {
                                {
                                    item.Width = 532;
                                    ParamLists.SetControlBackgroudImage(item, this.VerticalScroll.Visible);
                                    item.SetRightPanelLocation(20, this.VerticalScroll.Visible);
                                }
                            }
                        }
                    }
                    add = true;
                }
                else
                {
                    playerListItem = AddItem(model);
                    add = false;
                    this.SelectedItem = playerListItem;
                    playerListItem.SetParentControlVisible(false);
                    playerListItem.SetControlVisible(true);
                    this.SortItems(type, model, (Control)null);

                    add = true;
                }
                this.Invalidate(true);
            }
            else if (type == commandType.remove)
            {
                int sum = 0;
                PlayListItem pli = null;
                bool hadScrollBar = this.VerticalScroll.Visible;
                foreach (PlayListItem item in ItemsList)
                {
                    if (item.Tag.ToString() == ffPlayer.Video_State.Single.ToString())
                    {
                        if (item.Visible)
                        {
                            // Same stacking formula as SortItems, but counting only single items,
                            // since heads are hidden in this branch.
                            item.Top = sum * (item.Height + this.ElementLineSpacing) + this.ElementLineSpacing + this.DisplayRectangle.Top;
                            item.SetLeftPanelLocation(item.offsetPoint, "Left");
                            item.SetControlVisible(true);
                            item.SetBackgroudImage(item.SlideBackground);

                            if (sum == 0)
                            {
                                pli = item;
                            }

                            sum++;
                        }
                    }
                    else
                    {
                        item.Visible = false;
                        item.SetBackgroudImage(item.ParentNodeBackground);
                    }
                }

                // Runs when hiding the heads changed scrollbar visibility; the single items are
                // then widened to 553.
                if (hadScrollBar != this.VerticalScroll.Visible)
                {
                    foreach (PlayListItem item in ItemsList)
                    {
                        if (item.Tag.ToString() == ffPlayer.Video_State.Single.ToString())
                        {
                            {
                                item.Width = 553;
                                ParamLists.SetControlBackgroudImage(item, this.VerticalScroll.Visible);
                                item.SetRightPanelLocation(20, this.VerticalScroll.Visible);
                            }
                        }
                    }
                }

                this.Invalidate(true);
                // Selects the first visible single item, or null when there is none.
                this.SelectedItem = pli;
            }

            else if (type == commandType.modify)
            {
                PlayListItem playerListItem = GetItemByTag(model);

                if (playerListItem != null)
                {
                    playerListItem.Visible = true;
                }
                // Merge and Slide heads exclude each other: showing one hides the other.
                if (model == ffPlayer.Video_State.Slide)
                {
                    PlayListItem mergePlayerListItem = GetItemByTag(ffPlayer.Video_State.Merge);

                    if (mergePlayerListItem != null)
                        mergePlayerListItem.Visible = false;
                }
                else if (model == ffPlayer.Video_State.Merge)
                {
                    PlayListItem slidePlayerListItem = GetItemByTag(ffPlayer.Video_State.Slide);
                    if (slidePlayerListItem != null)
                        slidePlayerListItem.Visible = false;
                }
                if (playerListItem == null)
                {
                    playerListItem = AddItem(model);
                    add = false;
                    this.SelectedItem = playerListItem;
                    if (this.VerticalScroll.Visible)
                    {
                        playerListItem.SetRightPanelLocation(20,this.VerticalScroll.Visible);
                    }
                }
                playerListItem.SetParentControlVisible(false);
                playerListItem.SetControlVisible(true);
                if (!add)
                {
                    this.SortItems(commandType.modify, model, (Control)null);
                }
                // Totals are pushed again because the visible head may have just been created.
                long totalTime = GetTotalTime();
                List<PlayListItem> itemList = this.GetPlayerListItemByFileName("Merge,Slide");
                foreach (PlayListItem item in itemList)
                {
                    item.MediaTotalTime = totalTime;
                }

                this.Invalidate(true);
            }
        }

        /// <summary>
        /// 通过文件名获取播放列表
        /// </summary>
        public List<PlayListItem> GetPlayerListItemByFileName(String fileName)
        {
            List<PlayListItem> listItems = new List<PlayListItem>();
            String[] fileNames = fileName.Split(new char[] { ',' });
            foreach (PlayListItem item in this.ItemsList)
            {
                if (item.VideoOutName == fileNames[1] || item.VideoOutName == fileNames[0])
                {
                    listItems.Add(item);
                }
            }
            return listItems;
        }

        /// <summary>
        /// 通过模式获取区对象
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private PlayListItem GetItemByTag(ffPlayer.Video_State model)
        {
            PlayListItem pli = null;
            foreach (PlayListItem item in this.ItemsList) 
            {
                if (item.Tag.ToString() == model.ToString())
                {
                    pli = item;
                    break;
                }
            }
            return pli;
        }

        /// <summary>
        /// 获取合并时间
        /// </summary>
        /// <returns></returns>
        public long GetTotalTime()
        {
            long MediaTotalTime = 0;
            foreach (PlayListItem item in this.ItemsList)
            {
                if (item.Visible && item.Tag.ToString() == ffPlayer.Video_State.Single.ToString())
                {
                    if (item.MediaTimespans != null && item.MediaTimespans.Count > 0 && item.IsMerge)
                    {
                        for (int i = 0; i < item.MediaTimespans.Count; i++)
                        {
                            MediaTotalTime += item.MediaTimespans[i].EndTime - item.MediaTimespans[i].StartTime;
                        }
                    }
                    else
                    {
                        MediaTotalTime += item.ItemConfigInfo.MediaItemInfo.MediaEndPos - item.ItemConfigInfo.MediaItemInfo.MediaStartPos;
                    }
                }
            }
            return MediaTotalTime;
        }

        /// <summary>
        /////排序每一item
        /// </summary>
        public int SortItems(Control control = null)
        {
            int itemCount = 0;
            for (int i = 0; i < ItemsList.Count; i++)
            {
                if (ItemsList[i].Visible)
                {
                    // DisplayRectangle.Top brings in the scroll offset: the second item, height 60
                    // and spacing 2, scrolled by 100, lands at 62 + 2 - 100 = -36.
                    ItemsList[i].Top = itemCount * (ItemsList[i].Height + this.ElementLineSpacing) + this.ElementLineSpacing + this.DisplayRectangle.Top;
                    itemCount++;
                    // The height is refreshed after Top is set, so a change in height affects
                    // positions only on the next sort.
                    ItemsList[i].Height = ItemsList[i].SetItemHeight();
                }
            }
            this.Refresh();
            return itemCount;
        }

        /// <summary>
        /// 排序每一项
        /// </summary>
        public void SortItems(commandType type, ffPlayer.Video_State model, Control control = null)
        {
            int sum = 0;
            PlayListItem playItem = null;
            for (int i = 0; i < ItemsList.Count; i++)
            {
                if (ItemsList[i].Visible)
                {
                    ItemsList[i].Top = sum * (ItemsList[i].Height + this.ElementLineSpacing) + this.ElementLineSpacing + this.DisplayRectangle.Top;
                    if (ItemsList[i].Tag.ToString() == ffPlayer.Video_State.Single.ToString())
                    {
                        ItemsList[i].offsetPoint = 25;
                    }
                    else
                    {
                        ItemsList[i].offsetPoint = 0;
                    }

                    if (type == commandType.add)
                    {
                        ItemsList[i].SetLeftPanelLocation(ItemsList[i].offsetPoint, "Right");  
                        if (ItemsList[i].Tag.ToString() == ffPlayer.Video_State.Single.ToString())
                        {
                            ItemsList[i].SetControlVisible(false);
                        }
                    }
                    else if (type == commandType.remove)
                    {
                        ItemsList[i].SetLeftPanelLocation(ItemsList[i].offsetPoint, "Left");
                       ItemsList[i].SetControlVisible(true);
                    }
                    if (ItemsList[i].Tag.ToString() == ffPlayer.Video_State.Single.ToString())
                    {
                        // Single items use SlideBackground in single mode and MergeSlideBackground
                        // under a head; the heads themselves use ParentNodeBackground.
                        if (model == ffPlayer.Video_State.Single)
                        {
                            ItemsList[i].SetBackgroudImage(ItemsList[i].SlideBackground);
                        }
                        else
                        {
                            ItemsList[i].SetBackgroudImage(ItemsList[i].MergeSlideBackground);
                        }
                    }
                    else
                    {
                        ItemsList[i].SetBackgroudImage(ItemsList[i].ParentNodeBackground);
                    }
                    if (sum == 0)
                    {
                        playItem = ItemsList[i];
                    }
                    sum++;
                }
            }

            this.SelectedItem = playItem;
        }

        /// <summary>
        /// 控件加载后调用
        /// </summary>
        private void PlayListView_Load(object sender, EventArgs e)
        {
            if (this._items == null)
            {
                this._items = new List<PlayListItem>();
            }
        }

        /// <summary>
        /// 必须的方法
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持需要的方法 - 不要使用代码编辑器修改
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PlayListView";
            this.Size = new System.Drawing.Size(537, 286);
            this.Load += new System.EventHandler(this.PlayListView_Load);
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.PlayListView_ControlAdded);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.PlayListView_ControlRemoved);
            this.Resize += new System.EventHandler(this.PlayListView_Resize);
            this.ResumeLayout(false);
            
        }
        #endregion
    }
}
