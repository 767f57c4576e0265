/*
 * ControlImage holds five state pictures and raises ImageChanged whenever any of them is assigned.
 * ImageButton shows one of them as its BackgroundImage and draws its Text centered on top. Every
 * state input (mouse enter, leave, press and release, Enabled and Selected) runs
 * SetBackgroudImage, which picks by priority: disabled, selected, pressed, hovered, default. An
 * edit to the current ControlImage re-runs the same choice through the ImageChanged handler. With
 * UseSelected on, a click latches Selected to true, and clicks never set it back to false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace CustControls
{
    public class ControlImage
    {
        Image _default = null;
        /// <summary>
        /// 空闲状态的图片
        /// </summary>
        public Image Default { get { return _default; } set { _default = value; OnImageChanged(new EventArgs()); } }

        Image _mouseEnter = null;
        /// <summary>
        /// 鼠标进入状态下显示的图片
        /// </summary>
        public Image MouseEnter { get { return _mouseEnter; } set { _mouseEnter = value; OnImageChanged(new EventArgs()); } }

        Image _mouseDown = null;
        /// <summary>
        /// 鼠标按下时显示的图片
        /// </summary>
        public Image MouseDown { get { return _mouseDown; } set { _mouseDown = value; OnImageChanged(new EventArgs()); } }

        Image _disabled = null;
        /// <summary>
        /// 按钮禁用时显示的图片
        /// </summary>
        public Image Disabled { get { return _disabled; } set { _disabled = value; OnImageChanged(new EventArgs()); } }

        Image _selected = null;
        /// <summary>
        /// 按钮被选中时显示的图片
        /// </summary>
        public Image Selected { get { return _selected; } set { _selected = value; OnImageChanged(new EventArgs()); } }


        public event EventHandler ImageChanged;
        /// <summary>
        /// Raised on every assignment, even when the same image is assigned again.
        /// </summary>
        protected virtual void OnImageChanged(EventArgs e)
        {
            if (ImageChanged != null)
                ImageChanged(this, e);
        }
    }
    [DefaultEvent("Click")]
    public class ImageButton : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        #region button data
        bool _isMouseDown = false;
        /// <summary>
        /// Every assignment re-picks the image, changed or not.
        /// </summary>
        bool IsMouseDown
        {
            get { return _isMouseDown; }
            set
            {
                _isMouseDown = value;
                SetBackgroudImage();
            }
        }

        bool _isMouseEnter = false;
        bool IsMouseEnter
        {
            get { return _isMouseEnter; }
            set
            {
                _isMouseEnter = value;
                SetBackgroudImage();
            }
        }



        bool _selected = false;
        /// <summary>
        /// 选中状态
        /// </summary>
        [Browsable(true), DefaultValue(false), Category("状态")]
        [Description("控件是否处于选中状态")]
        public bool Selected
        {
            get { return _selected; }
            set
            {
                // SelectedChanged and the image update happen only on a real change.
                if (_selected != value)
                {
                    _selected = value;
                    OnSelectedChanged(new EventArgs());
                }
            }
        }
        /// <summary>
        /// 是否启用选中-取消状态
        /// </summary>
        [Browsable(true), DefaultValue(false), Category("状态")]
        [Description("是否启用Selected状态")]
        public bool UseSelected
        {
            get;
            set;
        }
        /// <summary>
        /// Must not be null, because the setter subscribes to the new set's ImageChanged. It is
        /// hidden from serialization, so images are supplied in code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ControlImage ButtonBackground
        {
            get
            {
                return _buttonBackground;
            }
            set
            {
                _buttonBackground = value;
                SetBackgroudImage();
                _buttonBackground.ImageChanged += (sender, e) =>
                {
                    SetBackgroudImage();
                };
            }
        }

        ControlImage _buttonBackground = null;

        #endregion

        public event EventHandler SelectedChanged;

        [Category("外观")]
        [Description("将要在控件上显示的文本")]
        [Browsable(true), DefaultValue("")]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        protected void OnSelectedChanged(EventArgs e)
        {
            SetBackgroudImage();
            if (SelectedChanged != null)
            {
                SelectedChanged(this, e);
            }
        }

        public ImageButton()
        {
            InitializeComponent();
            // Starts with an empty set, so BackgroundImage is null and the LightPink BackColor
            // shows until state images are assigned.
            ButtonBackground = new ControlImage();
            DoubleBuffered = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            IsMouseDown = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            IsMouseDown = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            IsMouseEnter = true;
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            IsMouseEnter = false;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Runs before the base handler, so the Disabled picture is already in place when
        /// EnabledChanged subscribers run.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            SetBackgroudImage();
            base.OnEnabledChanged(e);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Only ever sets Selected to true, so with UseSelected a click cannot deselect;
            // clearing it is left to code.
            if (UseSelected)
                Selected = true;
            base.OnMouseClick(e);
        }

        private void SetBackgroudImage()
        {
            if (ButtonBackground == null)
                return;
            if (!Enabled)
            {
                SetBackgroudImage(ButtonBackground.Disabled);
                return;
            }
            // Selected outranks pressed and hover, so a selected button keeps its Selected picture
            // under the mouse.
            if (Selected)
            {
                SetBackgroudImage(ButtonBackground.Selected);
                return;
            }
            if (IsMouseDown)
            {
                SetBackgroudImage(ButtonBackground.MouseDown);
                return;
            }
            if (IsMouseEnter)
            {
                SetBackgroudImage(ButtonBackground.MouseEnter);
                return;
            }
            // A null picture for the chosen state clears the background rather than keeping the
            // last one.
            SetBackgroudImage(ButtonBackground.Default);
        }
        private void SetBackgroudImage(Image image)
        {
            // Skipping the same reference avoids re-setting BackgroundImage, which repaints, on
            // every mouse event.
            if (!ReferenceEquals(image, BackgroundImage))
            {
                BackgroundImage = image;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintText(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Refresh repaints at once, so the new text appears immediately.
            Refresh();
            base.OnTextChanged(e);
        }

        private void PaintText(PaintEventArgs e)
        {
            // Centers the text but keeps it at least 3 pixels inside the left and top padding. At
            // the default 117x35 size, a 40-pixel-wide string starts at x 38.5, while text wider
            // than 111 pixels starts at x 3 with zero padding and is cut on the right.
            SizeF size = e.Graphics.MeasureString(Text, this.Font);
            float X = (Width - size.Width) / 2;
            float Y = (Height - size.Height) / 2;
            if (X < this.Padding.Left + 3)
                X = this.Padding.Left + 3;
            if (Y < this.Padding.Top + 3)
                Y = this.Padding.Top + 3;
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
                e.Graphics.DrawString(Text, this.Font, brush, X, Y);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ImageButton
            // 
            this.BackColor = System.Drawing.Color.LightPink;
            this.Name = "ImageButton";
            this.Size = new System.Drawing.Size(117, 35);
            this.ResumeLayout(false);
        }
    }
}
