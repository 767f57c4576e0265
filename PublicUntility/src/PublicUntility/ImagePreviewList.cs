/*
 * Shows a horizontal row of same-size thumbnails inside a clipping viewport and scrolls it with a
 * custom drag bar and two fast-scroll buttons. Each picture is a PictureBox placed in ShowPicPanel
 * and tracked in _imageList, whose order matches the left-to-right slots. Selecting a picture
 * moves the shared frame box and the delete button into it as child controls, raises
 * SelectedChanged, and moves the bar when the picture lies past the viewport's right edge. Bar
 * position and strip offset are linked through rollProportion, which ChangeRollPic recomputes
 * after every add or delete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Dradalor.Controls;
using LORMETO.Controls;

namespace PublicUntility
{
    /// <summary>
    /// 图片预览列表
    /// </summary>
    public partial class ImagePreviewList : UserControl
    {
        /// <summary>
        /// 滚动条快速滚动的最大速度
        /// </summary>
        private const int MaxSpeed = 20;

        public ImagePreviewList()
        {
            InitializeComponent();
            // Subscribing here means this control's own handler runs on every selection change,
            // before any handler callers add later, since a multicast delegate calls in order of
            // subscription.
            SelectedChanged += ImagePreviewList_SelectedChanged;
            DoubleBuffered = true;

            ComponentResourceManager resources = new ComponentResourceManager(typeof (ImagePreviewList));
            _btPicBorderBox = new PictureBox();
            _btPicBorderBox.Location = new Point(0, 0);
            _btPicBorderBox.SizeMode = PictureBoxSizeMode.StretchImage;
            // The frame box is one shared control that is never placed in a container here; it is
            // only reparented into whichever picture is selected.
            _btPicBorderBox.Image = Properties.Resources.SelectImg;
            _btPicBorderBox.BackColor = Color.Transparent;

            // The strip starts at the viewport's top-left with the viewport's height;
            // ElementImgSize later resizes and recenters it.
            ShowPicPanel.Height = ImageBorderPan.Height;
            ShowPicPanel.Location = new Point(0, 0);
        }

        /// <summary>
        /// Puts the buttons, viewport and drag bar directly into this control, so their Left values
        /// share one coordinate space, which RollPicLocationX relies on when comparing RollPic.Left
        /// with ImageBorderPan.Left.
        /// </summary>
        private void SetControlParent()
        {
            LeftBtn.Parent = this;
            RightBtn.Parent = this;
            ImageBorderPan.Parent = this;
            RollPic.Parent = this;
        }

        //内部维护一个List<PictureBox>,以提供索引器的功能
        private readonly List<PictureBox> _imageList = new List<PictureBox>();

        /// <summary>
        /// 元素的间距
        /// </summary>
        private int _elementSpacing = 2;

        /// <summary>
        /// 元素的间距
        /// </summary>
        public int ElementSpacing
        {
            get { return _elementSpacing; }
            set { _elementSpacing = value; }
        }

        Size _elementImgSize;
        /// <summary>
        /// 元素的大小
        /// </summary>
        public Size ElementImgSize
        {
            get { return _elementImgSize; }
            set
            {
                _elementImgSize = value;
                ShowPicPanel.Height = _elementImgSize.Height;
                // Subtraction binds tighter than the shift, so this is (parent height − strip
                // height) / 2, centring the strip; an 86-high viewport and 62-high images give Top
                // 12. ShowPicPanel.Parent must already be set.
                ShowPicPanel.Top = ShowPicPanel.Parent.Height - ShowPicPanel.Height >> 1;
            }
        }

        /// <summary>
        /// Signed pixels the drag bar moves per timer tick; negative scrolls left.
        /// </summary>
        private int moveSpeed;
        /// <summary>
        /// 图片滚动的速度
        /// </summary>
        private int MoveSpeed
        {
            get { return moveSpeed; }
            set
            {
                // Clamped to ±MaxSpeed so repeated arrow presses never exceed 20 px per tick, and
                // forced to 0 while the bar is hidden because nothing can scroll then.
                if (value > MaxSpeed)
                {
                    value = MaxSpeed;
                }
                if (value < -MaxSpeed)
                {
                    value = -MaxSpeed;
                }
                if (RollPic.Visible == false)
                {
                    value = 0;
                }
                moveSpeed = value;
                //不为0时,表示要启动快速拖动,动画更新,否则停止动画
                ImageMoveTimer.Enabled = moveSpeed != 0;
            }
        }
        PictureBox _btPicBorderBox;
        /// <summary>
        /// 选中项的边框显示
        /// </summary>
        public PictureBox BtPicBorderBox
        {
            get { return _btPicBorderBox; }
            set { _btPicBorderBox = value; }
        }

        private PictureBox _selectedItem;
        /// <summary>
        /// 选中项
        /// </summary>
        private PictureBox SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Reassigning the current item does nothing, so the event is not raised twice.
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    // Reparenting draws the frame over the selected picture at (0,0); with null
                    // the frame is simply taken out of the previous picture.
                    _btPicBorderBox.Parent = _selectedItem;
                    if (_selectedItem != null)
                    {
                        if (_btPicBorderBox.Size != _selectedItem.Size)
                        {
                            _btPicBorderBox.Size = _selectedItem.Size;
                        }
                    }
                    // The index is looked up rather than tracked, so it becomes −1 when the item
                    // is null.
                    _selectedIndex = _imageList.IndexOf(_selectedItem);
                    if (SelectedChange != null)
                    {
                        SelectedChange(this, new EventArgs());
                    }
                }
            }
        }

        private int _selectedIndex = -1;
        /// <summary>
        /// 当前选择项的索引,不可设计时设置
        /// </summary>
        [Browsable(false)]
        [DefaultValue(-1)]
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                // Out-of-range values, including −1, and the current index are ignored silently,
                // so this setter can select but never clear.
                if (_selectedIndex != value &&
                   value < _imageList.Count && value >= 0)
                {
                    SelectedItem = _imageList[value];
                }
            }
        }

        /// <summary>
        /// 是否可以删除
        /// </summary>
        public bool CanDelete { get; set; }

        private ItemConfigInfo itemInfo;

        public ItemConfigInfo ItemInfo { get { return itemInfo; } set { itemInfo = value; } }

        private EventHandler SelectedChange;
        /// <summary>
        /// 选择项发生改变时
        /// </summary>
        public new event EventHandler SelectedChanged
        {
            add { SelectedChange += value; }
            remove { SelectedChange -= value; }
        }

        public event DeletedEventHandler DeletedFile;

        /// <summary>
        /// 上一次鼠标水平坐标
        /// </summary>
        int MouseOldX = 1;

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside 0..Count−1.
        /// </summary>
        public PictureBox GetItemByIndex(int index)
        {
            return _imageList[index];
        }

        public void AddImage(Image img)
        {
            PictureBox pbTemp = new PictureBox();
            pbTemp.Size = ElementImgSize;
            int count = 0;
            // Counts the existing items, so the new picture takes the next free slot.
            foreach (PictureBox ss in _imageList)
            {
                count++;
            }
            // Slot n starts at n × (width + spacing) + spacing; with width 80 and spacing 2 the
            // third picture (n = 2) lands at x = 166. Every item is assumed to share
            // ElementImgSize's width.
            int setTempLocationX = count * (pbTemp.Width + ElementSpacing) + ElementSpacing;
            pbTemp.Location = new Point(setTempLocationX, 0);
            pbTemp.Click += pbTemp_Click;
            pbTemp.BackColor = Color.Black;

            pbTemp.Image = img;
            pbTemp.SizeMode = PictureBoxSizeMode.StretchImage;
            pbTemp.BorderStyle = BorderStyle.None;
            ShowPicPanel.Controls.Add(pbTemp);

            _imageList.Add(pbTemp);

            // A new picture is not selected; only the strip width and the bar are refreshed so it
            // can be scrolled to.
            ChangeRollPic();
        }

        public void AddImage(string fileName)
        {
            // Loads the file and scales it to the element size; the thumbnail is a separate image,
            // so the source can be disposed at once. The abort callback always returns false.
            Bitmap source = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(fileName)));   // through a stream: on Mono GDI+ does not map the "\" in paths
            Image thumbnail = source.GetThumbnailImage(ElementImgSize.Width, ElementImgSize.Height,
                                                     () => { return false; }, IntPtr.Zero);
            source.Dispose();
            AddImage(thumbnail);
        }

        /// <summary>
        /// 删除按钮的事件
        /// </summary>
        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            if (!CanDelete)
            {
                return;
            }
            // The delete button is hosted inside the selected picture, so its parent identifies
            // which picture to remove.
            PictureBox pictureBoxTemp = DeleteBtn.Parent as PictureBox;
            if (pictureBoxTemp != null)
            {
                int index = _imageList.IndexOf(pictureBoxTemp);
                // Delete button and frame are detached first because disposing a control also
                // disposes its child controls, and both must survive for the next selection.
                DeleteBtn.Parent = null;
                if (_btPicBorderBox.Parent == pictureBoxTemp)
                {
                    _btPicBorderBox.Parent = null;
                }
                ShowPicPanel.Controls.Remove(pictureBoxTemp);
                _imageList.Remove(pictureBoxTemp);
                pictureBoxTemp.Dispose();

                //遍历删除控件后的剩余图片,并定位其所在的坐标
                for (int i = index; i < _imageList.Count; i++)
                {
                    // Later pictures each move one slot left, by width + spacing taken from item 0
                    // since all share a width; removing the last picture skips the loop.
                    _imageList[i].Location = new Point(_imageList[i].Location.X - _imageList[0].Width - ElementSpacing, _imageList[i].Location.Y);
                }

                ChangeRollPic();

                if (DeletedFile != null)
                {
                    // Handlers receive the removed picture's former position; that picture is
                    // already disposed.
                    DeletedFile(this, index);
                }

                // The first remaining picture is selected, which reattaches frame and delete
                // button; with none left, selecting null sets the index to −1 through IndexOf.
                if (_imageList.Count > 0)
                {
                    SelectedItem = _imageList[0];
                }
                else
                {
                    SelectedItem = null;
                    SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// 清除所有图片
        /// </summary>
        public void Clear()
        {
            // Clearing the selection first takes the frame out of whatever picture holds it,
            // before the pictures are disposed.
            SelectedItem = null;
            // The delete button is moved out for the same reason, since disposing its host picture
            // would dispose it too.
            if (DeleteBtn.Parent is PictureBox)
            {
                DeleteBtn.Parent = null;
            }
            ShowPicPanel.Controls.Clear();
            // Pictures are disposed and removed from the front one by one; no DeletedFile event is
            // raised here.
            while (_imageList.Count != 0)
            {
                _imageList[0].Dispose();
                _imageList.RemoveAt(0);
            }
            ChangeRollPic();
        }



        private void pbTemp_Click(object sender, EventArgs e)
        {
            PictureBox item = sender as PictureBox;
            if (item != null)
            {
                SelectedItem = item;
            }
        }

        private void ImagePreviewList_SelectedChanged(object sender, EventArgs e)
        {
            if (CanDelete &&
               SelectedItem != null)
            {
                // Places the button at the picture's top-right corner; an 80-wide picture and the
                // 65-wide button give x = 15.
                DeleteBtn.Location = new Point(SelectedItem.Width - DeleteBtn.Width, 0);
                DeleteBtn.Visible = true;
                DeleteBtn.Parent = SelectedItem;
            }
            //处理RollPic位置
            if (SelectedItem != null)
            {
                //选中图片的X坐标
                int imgX = SelectedItem.Left;
                //显示框的坐标
                int lx = ShowPicPanel.Left;
                //显示框的最右边坐标
                int rightx = ImageBorderPan.Width;
                int sp = 0;
                // ShowPicPanel.Left is 0 or negative, so the visible slice of the strip runs from
                // −lx to −lx + rightx in strip coordinates; the branches test the picture against
                // that slice.
                if (imgX < -lx)
                {
                    //选中项超出显示控件的左边时
                }
                else if (imgX <= rightx - lx - SelectedItem.Width)
                {
                    //选中项在显示控件内时
                }
                else
                {
                    //选中项超出显示控件的右边时
                    sp =
                        (int)(((imgX - (rightx - lx - SelectedItem.Width)) / rollProportion) + 0.5);
                }
                // Overflow in strip pixels divided by rollProportion gives bar pixels, rounded by
                // +0.5. Example: viewport 347, lx 0, an 80-wide picture at x 330 overflows by 63;
                // with rollProportion 1.5 the bar moves 42 and the strip shifts 63, so the
                // picture's right edge meets the viewport edge. A picture past the left edge
                // leaves sp at 0.
                RollPicLocationX = RollPicLocationX + sp;
                Refresh();
            }
        }

        /// <summary>
        /// 滚动条拖拉块的X坐标
        /// </summary>
        private int RollPicLocationX
        {
            get
            {
                return RollPic.Location.X;
            }
            set
            {
                // The bar travels only along the viewport's width, from its left edge to its right
                // edge minus the bar width.
                if (value <= ImageBorderPan.Left)
                {
                    value = ImageBorderPan.Left;
                }
                else if (value >= ImageBorderPan.Left + ImageBorderPan.Width - RollPic.Width)
                {
                    value = ImageBorderPan.Left + ImageBorderPan.Width - RollPic.Width;
                }

                // A value already at the current position changes nothing, so pushing against an
                // end is a no-op.
                if (RollPic.Left != value)
                {
                    // The bar's offset from the viewport's left times rollProportion is how far
                    // the strip slides left; offset 0 shows the strip from its start.
                    int distance = Convert.ToInt32(((value - ImageBorderPan.Left) * rollProportion));
                    //将图片向左移动距离,当X为0时IMG不移动
                    ShowPicPanel.Left = -distance;

                    //移动Roll
                    RollPic.Left = value;
                }

            }
        }

        /// <summary>
        /// 调整滚动条的宽度
        /// </summary>
        private void ChangeRollPic()
        {
            if (_imageList.Count <= 0)
            {
                ShowPicPanel.Width = 0;
            }
            else
            {
                // Strip width is the last slot's right edge plus one spacing, matching AddImage's
                // formula.
                ShowPicPanel.Width = (_imageList[0].Width + ElementSpacing) * _imageList.Count + ElementSpacing;
            }

            // Load gives the strip a minimum width equal to the viewport, so when everything fits
            // this branch hides the bar; rollProportion then keeps its previous value.
            if (ShowPicPanel.Width <= ImageBorderPan.Width)
            {
                RollPicLocationX = ImageBorderPan.Left;
                RollPic.Visible = false;

                return;
            }
            // Strip pixels per bar pixel, hidden width over bar travel. Example: strip 800,
            // viewport 347, bar 101 give 453 / 246 ≈ 1.84, so at the right end the bar's 246 px
            // offset moves the strip 453 px and its last pixel meets the viewport edge.
            rollProportion =
                          (double)(ShowPicPanel.Width - ImageBorderPan.Width) / (ImageBorderPan.Width - RollPic.Width);

            RollPic.Visible = true;
        }

        #region 滚动条的控制
        /// <summary>
        /// 滚动条按下时获取当前X坐标
        /// </summary>
        private void RollPic_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                RollPicIsMouseDown = true;
                // e.X is measured in the bar's own coordinates.
                MouseOldX = e.X;
            }
        }

        /// <summary>
        /// 滚动条松开时
        /// </summary>
        private void RollPic_MouseUp(object sender, MouseEventArgs e)
        {
            // Any button release ends the drag.
            RollPicIsMouseDown = false;
        }

        /// <summary>
        /// 滚动条的标志
        /// </summary>
        private bool RollPicIsMouseDown;

        /// <summary>
        /// 滚动条按下后移动时
        /// </summary>
        private void RollPic_MouseMove(object sender, MouseEventArgs e)
        {
            if (RollPicIsMouseDown)
            {
                // Because e.X is measured from the bar, which moves with the drag, the grab point
                // stays fixed and MouseOldX need not change; grabbed at 30, a move to 35 shifts
                // the bar 5 and the pointer is back at 30 on it.
                int offset = e.X - MouseOldX;
                RollPicLocationX += offset;
            }
        }

        /// <summary>
        /// 快速拖动的图片宽度移动的距离
        /// </summary>
        private double rollProportion;

        /// <summary>
        /// 滚动条向左按下后
        /// </summary>
        private void LeftBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Each press adds a full MaxSpeed in that direction; after clamping, a press against
            // an opposite speed of 20 yields 0 and stops the timer.
            MoveSpeed -= MaxSpeed;
        }

        /// <summary>
        /// 滚动条向右按下后
        /// </summary>
        private void RightBtn_MouseDown(object sender, MouseEventArgs e)
        {
            MoveSpeed += MaxSpeed;
        }

        /// <summary>
        /// 滚动条快速拖动动画更新
        /// </summary>
        private void ImageMoveTimer_Tick(object sender, EventArgs e)
        {
            //拖动移动的距离不为0时
            if (MoveSpeed > 0)
            {
                // Speed decays by 2 per tick (the designer sets a 50 ms interval); from 20 the bar
                // moves 18, 16, …, 2, 90 px in all, and reaching 0 makes the setter stop the
                // timer.
                MoveSpeed -= 2;
                if (MoveSpeed < 0)
                {
                    MoveSpeed = 0;
                }
            }
            else if (MoveSpeed < 0)
            {
                MoveSpeed += 2;
                if (MoveSpeed > 0)
                {
                    MoveSpeed = 0;
                }
            }
            // The move goes through RollPicLocationX, so the bar halts at either end while the
            // speed keeps decaying.
            RollPicLocationX += MoveSpeed;
        }

        #endregion

        public string PictureBoxBorderColorStr { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }


        private void ImagePreviewList_Load(object sender, EventArgs e)
        {
            // Keeps the strip at least as wide as the viewport, which ChangeRollPic's fits test
            // relies on.
            ShowPicPanel.MinimumSize = new Size(ShowPicPanel.Parent.Width, 0);
        }

        /// <summary>
        /// index is the removed picture's former position in the list.
        /// </summary>
        public delegate void DeletedEventHandler(object sender, int index);



        private void RollPic_BackgroundImageChanged(object sender, EventArgs e)
        {

        }



        private void ShowPicPanel_Paint(object sender, PaintEventArgs e)
        {

        }
    }


}
