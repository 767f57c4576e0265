/*
 * A progress bar the user can drag, drawn from images or flat colors. Value is the committed
 * position and ValueTemp the shown one: while the left button is held, mouse moves change only
 * ValueTemp, and release raises DragValueChanged with it before committing it to Value, which
 * raises ValueChanged. SetElementOffset runs on load, on resize and whenever the knob image
 * changes; it derives side and top margins from the knob image or the control height, and these fix
 * ProgressWidth and ProgressHeight. BtnRectangleChanged then centers the knob over ValueTemp's
 * share of that width, and the knob picture is chosen from ValueBtnImages by enabled, pressed and
 * hover state. Value and MaxValue are long, as the player's times in microseconds are; the
 * windows use it under the name Dradalor.Controls.PlayProgressBar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CustControls
{
    public class ImageProcessBar : UserControl
    {
        public ImageProcessBar()
        {
            DoubleBuffered = true;
            // A resize recomputes the margins and ProgressWidth, then re-places the knob.
            SizeChanged += delegate { SetElementOffset(); };
            SizeChanged += new EventHandler(BtnRectangleChanged);
            Height = 14;
            Width = 100;
            BackColor = Color.Blue;
            ForeColor = Color.Yellow;
        }

        #region 属性
        /// <summary>
        /// 鼠标左键是否按下
        /// </summary>
        bool _isMouseDown = false;
        /// <summary>
        /// Set by a press when CanChangeProgressByMouse is true and cleared on release. Only a real
        /// change re-picks the knob image.
        /// </summary>
        public bool IsMouseDown
        {
            get { return _isMouseDown; }
            set
            {
                if (value != _isMouseDown)
                {
                    _isMouseDown = value;
                    SetValueBtnImage();
                }
            }
        }

        /// <summary>
        /// True while the pointer is over the knob rectangle and no button is pressed. The hit test
        /// happens in OnMouseMove.
        /// </summary>
        bool _isMouseEnterForBtn = false;
        /// <summary>
        /// 鼠标在进度按钮上面
        /// </summary>
        public bool IsMouseEnterForBtn
        {
            get { return _isMouseEnterForBtn; }
            set
            {
                if (value != _isMouseEnterForBtn)
                {
                    _isMouseEnterForBtn = value;
                    SetValueBtnImage();
                }
            }
        }

        /// <summary>
        /// Decides whether the knob is drawn unless AlwayShowProgressBtn is set. A change repaints
        /// the whole control so the knob appears or vanishes.
        /// </summary>
        bool _isMouseEnter = false;
        /// <summary>
        /// 鼠标处于控件范围内
        /// </summary>
        public bool IsMouseEnter
        {
            get { return _isMouseEnter; }
            set
            {
                if (value != _isMouseEnter)
                {
                    _isMouseEnter = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// The position shown on screen, clamped to MinValue..MaxValue. Every set moves the knob
        /// and repaints, even when the value is unchanged.
        /// </summary>
        long _valueTemp = 0;
        /// <summary>
        /// 当前进度值的缓存
        /// </summary>
        long ValueTemp
        {
            get { return _valueTemp; }
            set
            {
                if (value > MaxValue)
                    value = MaxValue;
                if (value < MinValue)
                    value = MinValue;
                _valueTemp = value;
                BtnRectangleChanged(this, new EventArgs());
                this.Invalidate();
            }
        }

        /// <summary>
        /// Null and the current image are ignored, so a missing state picture in ValueBtnImages
        /// leaves the previous knob image in place.
        /// </summary>
        System.Drawing.Image _valueBtnImage = null;
        /// <summary>
        /// 需要显示的进度按钮
        /// </summary>
        public System.Drawing.Image ValueBtnImage
        {
            get { return _valueBtnImage; }
            set
            {
                if (value != null && value != _valueBtnImage)
                {
                    _valueBtnImage = value;
                    // A new knob width changes the side margin and ProgressWidth, so the margins
                    // are recomputed before the knob is placed.
                    SetElementOffset();
                    BtnRectangleChanged(this, new EventArgs());
                    // Only the knob rectangle is invalidated, and OnPaint recognises that exact
                    // clip rectangle and redraws just the knob.
                    Invalidate(_valueBtnRectangle);
                }
            }
        }

        int _elementOffset_h;
        int _elementOffset_v;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override System.Drawing.Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }

        /// <summary>
        /// 自控件绘制的背景图边缘到控件边缘的距离，可使控件达到立体感
        /// The designer writes back the value it saw; SetElementOffset recomputes it on load.
        /// </summary>
        public int ElementOffset_X { get { return _elementOffset_h; } set { _elementOffset_h = value; } }

        /// <summary>
        /// Values of 0 or below become 1, which keeps the divisions by MaxValue in the knob and
        /// fill math away from zero.
        /// </summary>
        long _maxValue = 100;
        /// <summary>
        /// 当前进度值的最大值,最小为1
        /// </summary>
        [Browsable(true), DefaultValue(100L), Category("进度")]
        [Description("进度最大值")]
        public long MaxValue
        {
            get { return _maxValue; }
            set
            {
                if (value <= 0)
                    value = 1;
                _maxValue = value;
            }
        }

        /// <summary>
        /// Nothing here changes it, so it stays 0.
        /// </summary>
        long _minValue = 0;
        /// <summary>
        /// 当前进度值的最小值
        /// </summary>
        [Browsable(true), DefaultValue(0L), Category("进度")]
        [Description("进度最小值")]
        public long MinValue { get { return _minValue; } }

        /// <summary>
        /// The committed position. The setter clamps, and it copies into ValueTemp only when no
        /// drag is in progress, so an outside update does not pull the knob from under the mouse.
        /// It raises ValueChanged on every assignment, changed or not.
        /// </summary>
        long _value = 0;
        /// <summary>
        /// 当前进度值,最大为MaxValue，最小为MinValue
        /// </summary>
        [Browsable(true), DefaultValue(0L), Category("进度")]
        [Description("当前进度值")]
        public long Value
        {
            get { return _value; }
            set
            {
                if (value > MaxValue)
                    value = MaxValue;
                if (value < MinValue)
                    value = MinValue;
                _value = value;
                if (!IsMouseDown)
                    ValueTemp = _value;
                if (ValueChanged != null)
                    ValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Assigning a different non-null set picks the knob image right away. It also subscribes
        /// to the set's ImageChanged, so later edits to the set re-pick the image.
        /// </summary>
        ControlImage _valueBtnImages = null;
        /// <summary>
        /// 进度按钮需要的所有图片
        /// </summary>
        public ControlImage ValueBtnImages
        {
            get { return _valueBtnImages; }
            set
            {
                if (!object.ReferenceEquals(value, _valueBtnImages))
                {
                    _valueBtnImages = value;
                    if (value != null)
                    {
                        SetValueBtnImage();
                        _valueBtnImages.ImageChanged += (sender, e) => { SetValueBtnImage(); };
                    }
                }
            }
        }

        /// <summary>
        /// The four knob pictures one by one; each lands in ValueBtnImages, created on first use.
        /// </summary>
        ControlImage KnobImages
        {
            get
            {
                if (ValueBtnImages == null)
                    ValueBtnImages = new ControlImage();
                return ValueBtnImages;
            }
        }
        public Image ValueImageBtnDefault { get { return KnobImages.Default; } set { KnobImages.Default = value; } }
        public Image ValueImageBtnOn { get { return KnobImages.MouseEnter; } set { KnobImages.MouseEnter = value; } }
        public Image ValueImageBtnDown { get { return KnobImages.MouseDown; } set { KnobImages.MouseDown = value; } }
        public Image ValueImageBtnDisabled { get { return KnobImages.Disabled; } set { KnobImages.Disabled = value; } }

        Color _valueBtnColor = Color.Red;
        /// <summary>
        /// 如果没有进度按钮需要的图片则渲染颜色
        /// </summary>
        [Browsable(true), DefaultValue(true), Category("外形")]
        [Description("进度按钮颜色")]
        public Color ValueBtnColor
        {
            get { return _valueBtnColor; }
            set { _valueBtnColor = value; }
        }


        /// <summary>
        /// Carries the value reached by a drag. OnMouseUp raises it before Value is updated.
        /// </summary>
        public class ProgressDragValueChangedEventArgs : EventArgs
        {
            long _newValue;
            /// <summary>
            /// 进度拖动值改变事件构造函数
            /// </summary>
            /// <param name="value">新的进度值</param>
            public ProgressDragValueChangedEventArgs(long value)
            {
                _newValue = value;
            }
            /// <summary>
            /// 新的进度值
            /// </summary>
            public long NewValue { get { return _newValue; } }
        }
        public delegate void DragValueChangedHandler(object sender, ProgressDragValueChangedEventArgs e);
        Image _progressBackImage = null;
        /// <summary>
        /// 此进度条未完成部分的底图,尺寸为控件尺寸
        /// </summary>
        [Browsable(true), DefaultValue(true), Category("外形")]
        [Description("未完成的进度需要的图片")]
        public Image ProgressBackImage
        {
            get { return _progressBackImage; }
            set { _progressBackImage = value; }
        }

        Image _foreImage = null;
        /// <summary>
        /// 进度条已胡成部分的底图，进度改变会在裁切此图片
        /// </summary>
        [Browsable(true), DefaultValue(true), Category("外形")]
        [Description("已完成的进度需要的图片")]
        public Image ForeImage
        {
            get { return _foreImage; }
            set { _foreImage = value; }
        }


        /// <summary>
        /// Track width in pixels. SetElementOffset overwrites it with Width minus both side
        /// margins.
        /// </summary>
        int _progressWidth;
        public int ProgressWidth { get { return _progressWidth; } set { _progressWidth = value; } }
        /// <summary>
        /// 在控件上绘制进度的区域高度
        /// </summary>
        int _progressHeight;
        /// <summary>
        /// Read as the requested track height before SetElementOffset runs, then replaced by Height
        /// minus both top margins.
        /// </summary>
        public int ProgressHeight { get { return _progressHeight; } set { _progressHeight = value; } }

        bool _alwayShowProgressBtn = false;
        /// <summary>
        /// 是否一直显示进度按钮
        /// </summary>
        public bool AlwayShowProgressBtn
        {
            get { return _alwayShowProgressBtn; }
            set { _alwayShowProgressBtn = value; }
        }

        bool _canChangeProgressByMouse = true;
        /// <summary>
        /// 是否响应鼠标事件
        /// </summary>
        public bool CanChangeProgressByMouse
        {
            get { return _canChangeProgressByMouse; }
            set { _canChangeProgressByMouse = value; }
        }

        /// <summary>
        /// When true, every drag move also commits ValueTemp to Value, raising ValueChanged per
        /// move rather than only on release.
        /// </summary>
        bool _alwayChangeValue = false;
        /// <summary>
        /// 是否一直产生进度拖动值改变事件
        /// </summary>
        public bool AlwayChangeValue
        {
            get { return _alwayChangeValue; }
            set { _alwayChangeValue = value; }
        }


        #endregion

        #region 事件
        /// <summary>
        /// 当前进度值改变时的事件
        /// </summary>
        [Browsable(true)]
        [Description("属性值改变事件")]
        public event EventHandler ValueChanged;
        /// <summary>
        /// 拖动改变当前进度值时的事件，有此事件原因是当前进度值改变时可能不会改变actualValue而只改变ValueTemp
        /// </summary>
        [Browsable(true)]
        [Description("进度拖动当前进度值改变事件")]
        public event DragValueChangedHandler DragValueChanged;
        #endregion

        /// <summary>
        /// The knob's left edge is the filled width plus the side margin minus half the knob width.
        /// Example with the defaults, no knob image, Width 100 and Height 14: the margin is 7 and
        /// ProgressWidth 86, so ValueTemp 50 gives 86*50/100 = 43, then 43 + 7 - 7 = 43, a 14x14
        /// square centered at x 50.
        /// </summary>
        protected void BtnRectangleChanged(object sender, EventArgs e)
        {
            if (ValueBtnImage != null)
            {
                _valueBtnRectangle = new Rectangle((int)(ProgressWidth * ValueTemp / MaxValue) + _elementOffset_h - ValueBtnImage.Width / 2, 0,
                 ValueBtnImage.Width, ValueBtnImage.Height);
            }
            else
            {
                int x = (int)(ProgressWidth * ValueTemp / MaxValue) + _elementOffset_h - this.Height / 2;
                _valueBtnRectangle = new Rectangle(x, 0,
                this.Height, this.Height);
            }
        }

        /// <summary>
        /// The last knob rectangle, used both for drawing and for the hover hit test.
        /// </summary>
        Rectangle _valueBtnRectangle;//进度按钮绘制位置
        /// <summary>
        /// Serialized by the designer; the next knob placement overwrites it.
        /// </summary>
        public Rectangle ValueBtnRectangle { get { return _valueBtnRectangle; } set { _valueBtnRectangle = value; } }
        long _mouseDownValue = 0;
        int _mouseDownLocationX = 0;
        #region 方法
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!Enabled && ValueBtnImages != null)
                ValueBtnImage = ValueBtnImages.Disabled;
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            IsMouseEnter = true;
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            IsMouseEnter = false;
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (CanChangeProgressByMouse)
            {
                IsMouseDown = true;
                if (ValueBtnImages != null)
                    ValueBtnImage = ValueBtnImages.MouseDown;
                // A press jumps the knob to the clicked spot using the full Width, not
                // ProgressWidth. With MaxValue 100 and Width 100, a press at x 30 gives 30.
                ValueTemp = MaxValue * e.X / Width;
                _mouseDownLocationX = e.X;
                _mouseDownValue = ValueTemp;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (IsMouseDown)
            {
                IsMouseDown = false;
                if (DragValueChanged != null)
                {
                    // DragValueChanged sees the dragged value before Value is committed.
                    // IsMouseDown is already false, so the Value setter below also syncs
                    // ValueTemp.
                    ProgressDragValueChangedEventArgs args = new ProgressDragValueChangedEventArgs(ValueTemp);
                    DragValueChanged(this, args);
                }
                Value = ValueTemp;
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!IsMouseDown)
            {
                if (e.X >= _valueBtnRectangle.X && e.X <= _valueBtnRectangle.X + _valueBtnRectangle.Width &&
                    e.Y >= _valueBtnRectangle.Y && e.Y <= _valueBtnRectangle.Y + _valueBtnRectangle.Height)
                    IsMouseEnterForBtn = true;
                else
                    IsMouseEnterForBtn = false;
            }
            else
            {
                // The drag offset is scaled by ProgressWidth. With MaxValue 100 and ProgressWidth
                // 86, a press at value 50 followed by a move 43 pixels right gives 100*43/86 + 50
                // = 100. Integer division truncates and the setter clamps.
                ValueTemp = MaxValue * (e.X - _mouseDownLocationX) / ProgressWidth + _mouseDownValue;
                if (AlwayChangeValue)
                    Value = ValueTemp;
            }
            base.OnMouseMove(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // A paint whose clip is exactly the knob rectangle comes from the ValueBtnImage
            // setter, and it skips redrawing the track.
            if (!_valueBtnRectangle.Equals(e.ClipRectangle))
            {
                if (ProgressBackImage != null)
                    e.Graphics.DrawImage(ProgressBackImage,
                      _elementOffset_h, _elementOffset_v, ProgressWidth, ProgressHeight);
                else
                    e.Graphics.FillRectangle(new SolidBrush(BackColor), _elementOffset_h, _elementOffset_v, ProgressWidth, ProgressHeight);
                // ForeImage shows the finished part. If it is narrower than the track it is
                // stretched over the filled width; otherwise its left part is cropped at full
                // pixel size. Example: ProgressWidth 86, ValueTemp 25 and MaxValue 100 fill 21
                // pixels.
                if (ForeImage != null && ValueTemp != 0 && MaxValue != 0)
                {
                    if (ForeImage.Width < ProgressWidth)
                        e.Graphics.DrawImage(ForeImage, new Rectangle(_elementOffset_h, _elementOffset_v
                                , (int)(ProgressWidth * ValueTemp / MaxValue), ProgressHeight));
                    else
                        e.Graphics.DrawImage(ForeImage, new Rectangle(_elementOffset_h, _elementOffset_v
                                , (int)(ProgressWidth * ValueTemp / MaxValue), ProgressHeight), 0, 0,
                                (int)(ProgressWidth * ValueTemp / MaxValue), ForeImage.Height, GraphicsUnit.Pixel);
                }
                else
                {
                    // Also reached when ValueTemp is 0, where the width is 0 and nothing shows.
                    e.Graphics.FillRectangle(new SolidBrush(ForeColor), _elementOffset_h, _elementOffset_v
                        , (int)(ProgressWidth * ValueTemp / MaxValue), ProgressHeight);
                }
            }
            // The knob is drawn only while the pointer is inside the control, unless
            // AlwayShowProgressBtn is set. A filled ellipse in ValueBtnColor stands in for a
            // missing knob image.
            if (AlwayShowProgressBtn || IsMouseEnter)
            {
                if (ValueBtnImage != null)
                {
                    e.Graphics.DrawImage(ValueBtnImage, _valueBtnRectangle);
                }
                else
                {
                    e.Graphics.FillEllipse(new SolidBrush(ValueBtnColor), _valueBtnRectangle);
                }
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            // Runs before the base Load event, so Load handlers already see the computed margins
            // and ProgressWidth.
            SetElementOffset();
            base.OnLoad(e);
        }

        private void SetElementOffset()
        {
            // The vertical margin centers the track. With Height 14 and ProgressHeight 5, (14-5)/2
            // = 4, and ProgressHeight then becomes 14-8 = 6, so an odd difference grows the track
            // by one pixel. A ProgressBackImage's height takes the place of ProgressHeight.
            _elementOffset_v = ProgressBackImage != null ? (this.Height - ProgressBackImage.Height) / 2 : (Height - ProgressHeight) / 2;
            if (ValueBtnImage != null)
            {
                // A side margin of half the knob width keeps the knob inside the control at both
                // ends. For an even knob width, the knob's left edge sits at 0 at value 0 and its
                // right edge reaches Width at MaxValue.
                _elementOffset_h = ValueBtnImage.Width / 2;
            }
            else
            {
                _elementOffset_h = this.Height / 2;
            }
            ProgressWidth = this.Width - _elementOffset_h * 2;

            ProgressHeight = this.Height - _elementOffset_v * 2;
        }
        private void SetValueBtnImage()
        {
            // Priority is disabled, then pressed, then hover over the knob, then default.
            if (ValueBtnImages == null)
                return;
            if (!Enabled)
            {
                ValueBtnImage = ValueBtnImages.Disabled;
                return;
            }
            if (IsMouseDown)
            {
                ValueBtnImage = ValueBtnImages.MouseDown;
                return;
            }
            if (IsMouseEnterForBtn)
            {
                ValueBtnImage = ValueBtnImages.MouseEnter;
                return;
            }
            ValueBtnImage = ValueBtnImages.Default;
        }


        #endregion

    }
}
