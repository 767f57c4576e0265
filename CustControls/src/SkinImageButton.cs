/*
 * Dradalor.Controls.ImageButton: an ImageButtonS whose four state pictures go by the skin's
 * names (MouNormal, MouMouseOn, MouMouseDown, MouDisabled). While Selected it paints the "B" set
 * instead, or SelectedImage where that set is empty. It draws ButtonIcon at the left when ShowIcon
 * is on and Caption centered when ShowCaption is on; with TextMove both shift one pixel while
 * pressed. With LabHint on, SetTip is shown as the tooltip. Not CustControls.ImageButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dradalor.Controls
{
    public class ImageButton : ImageButtonS
    {
        public Bitmap MouNormal { get { return NormalImage as Bitmap; } set { NormalImage = value; } }
        public Bitmap MouMouseOn { get { return HoverImage as Bitmap; } set { HoverImage = value; } }
        public Bitmap MouMouseDown { get { return DownImage as Bitmap; } set { DownImage = value; } }
        public Bitmap MouDisabled { get { return DisabledImage as Bitmap; } set { DisabledImage = value; } }

        Image _mouNormalB, _mouMouseOnB, _mouMouseDownB, _mouDisabledB, _selectedImage, _buttonIcon;
        public Image MouNormalB { get { return _mouNormalB; } set { _mouNormalB = value; Invalidate(); } }
        public Image MouMouseOnB { get { return _mouMouseOnB; } set { _mouMouseOnB = value; Invalidate(); } }
        public Image MouMouseDownB { get { return _mouMouseDownB; } set { _mouMouseDownB = value; Invalidate(); } }
        public Image MouDisabledB { get { return _mouDisabledB; } set { _mouDisabledB = value; Invalidate(); } }
        public Image SelectedImage { get { return _selectedImage; } set { _selectedImage = value; Invalidate(); } }
        public Image ButtonIcon { get { return _buttonIcon; } set { _buttonIcon = value; Invalidate(); } }

        bool _selected, _showCaption = true, _showIcon, _textMove, _labHint;
        string _caption = "", _setTip = "";
        public bool Selected { get { return _selected; } set { _selected = value; Invalidate(); } }
        public bool ShowCaption { get { return _showCaption; } set { _showCaption = value; Invalidate(); } }
        public bool ShowIcon { get { return _showIcon; } set { _showIcon = value; Invalidate(); } }
        public bool TextMove { get { return _textMove; } set { _textMove = value; } }
        public string Caption { get { return _caption; } set { _caption = value; Invalidate(); } }
        public bool LabHint { get { return _labHint; } set { _labHint = value; UpdateTip(); } }
        public string SetTip { get { return _setTip; } set { _setTip = value; UpdateTip(); } }

        ToolTip _toolTip;
        void UpdateTip()
        {
            if (_toolTip == null && LabHint && !string.IsNullOrEmpty(SetTip))
                _toolTip = new ToolTip();
            if (_toolTip != null)
                _toolTip.SetToolTip(this, LabHint ? SetTip : null);
        }

        protected override Image GetStateImage()
        {
            if (Selected)
            {
                Image image = PickImage(MouNormalB, MouMouseOnB, MouMouseDownB, null, MouDisabledB) ?? SelectedImage;
                if (image != null)
                    return image;
            }
            return base.GetStateImage();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int shift = TextMove && IsMouseDown ? 1 : 0;
            int left = 0;
            if (ShowIcon && ButtonIcon != null)
            {
                e.Graphics.DrawImage(ButtonIcon, 3 + shift, (Height - ButtonIcon.Height) / 2 + shift, ButtonIcon.Width, ButtonIcon.Height);
                left = ButtonIcon.Width + 3;
            }
            if (ShowCaption && !string.IsNullOrEmpty(Caption))
                TextRenderer.DrawText(e.Graphics, Caption, Font, new Rectangle(left + shift, shift, Width - left, Height),
                    Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _toolTip != null)
                _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
