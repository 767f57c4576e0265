/*
 * Skinned check box and radio button. Each paints a picture in place of the glyph: a YesBtn*
 * picture when Checked and a NoBtn* picture otherwise, chosen as Disabled when disabled, MouseDown
 * while pressed, MouseOn while hovered, Normal otherwise (Normal again where a state picture is
 * missing), with the text drawn to its right. Without a picture for the state the control paints
 * as the plain WinForms one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dradalor.Controls
{
    /// <summary>
    /// The eight pictures and the mouse state shared by NewCheckButton and NewRadioButton.
    /// </summary>
    internal class CheckImages
    {
        public Image YesNormal, YesMouseOn, YesMouseDown, YesDisabled;
        public Image NoNormal, NoMouseOn, NoMouseDown, NoDisabled;
        public bool MouseOver, MouseDown;

        public Image Pick(bool enabled, bool isChecked)
        {
            Image normal = isChecked ? YesNormal : NoNormal;
            Image image;
            if (!enabled)
                image = isChecked ? YesDisabled : NoDisabled;
            else if (MouseDown)
                image = isChecked ? YesMouseDown : NoMouseDown;
            else if (MouseOver)
                image = isChecked ? YesMouseOn : NoMouseOn;
            else
                image = null;
            return image ?? normal;
        }

        /// <summary>
        /// Paints picture and text; false when there is no picture, so the base paint runs.
        /// </summary>
        public bool Paint(ButtonBase owner, bool isChecked, Graphics g)
        {
            Image image = Pick(owner.Enabled, isChecked);
            if (image == null)
                return false;
            g.DrawImage(image, 0, (owner.Height - image.Height) / 2, image.Width, image.Height);
            int left = image.Width + 3;
            TextRenderer.DrawText(g, owner.Text, owner.Font, new Rectangle(left, 0, owner.Width - left, owner.Height),
                owner.Enabled ? owner.ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            return true;
        }
    }

    public class NewCheckButton : CustControls.ImageCheckButton
    {
        readonly CheckImages _images = new CheckImages();

        public NewCheckButton(IContainer container)
        {
            container.Add(this);
        }

        public Image YesBtnNormal { get { return _images.YesNormal; } set { _images.YesNormal = value; Invalidate(); } }
        public Image YesBtnMouseOn { get { return _images.YesMouseOn; } set { _images.YesMouseOn = value; Invalidate(); } }
        public Image YesBtnMouseDown { get { return _images.YesMouseDown; } set { _images.YesMouseDown = value; Invalidate(); } }
        public Image YesBtnDisabled { get { return _images.YesDisabled; } set { _images.YesDisabled = value; Invalidate(); } }
        public Image NoBtnNormal { get { return _images.NoNormal; } set { _images.NoNormal = value; Invalidate(); } }
        public Image NoBtnMouseOn { get { return _images.NoMouseOn; } set { _images.NoMouseOn = value; Invalidate(); } }
        public Image NoBtnMouseDown { get { return _images.NoMouseDown; } set { _images.NoMouseDown = value; Invalidate(); } }
        public Image NoBtnDisabled { get { return _images.NoDisabled; } set { _images.NoDisabled = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!_images.Paint(this, Checked, e.Graphics))
                base.OnPaint(e);
        }

        protected override void OnMouseEnter(EventArgs e) { _images.MouseOver = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { _images.MouseOver = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { _images.MouseDown = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { _images.MouseDown = false; Invalidate(); base.OnMouseUp(e); }
    }

    public class NewRadioButton : CustControls.ImageRadioButton
    {
        readonly CheckImages _images = new CheckImages();

        public Image YesBtnNormal { get { return _images.YesNormal; } set { _images.YesNormal = value; Invalidate(); } }
        public Image YesBtnMouseOn { get { return _images.YesMouseOn; } set { _images.YesMouseOn = value; Invalidate(); } }
        public Image YesBtnMouseDown { get { return _images.YesMouseDown; } set { _images.YesMouseDown = value; Invalidate(); } }
        public Image YesBtnDisabled { get { return _images.YesDisabled; } set { _images.YesDisabled = value; Invalidate(); } }
        public Image NoBtnNormal { get { return _images.NoNormal; } set { _images.NoNormal = value; Invalidate(); } }
        public Image NoBtnMouseOn { get { return _images.NoMouseOn; } set { _images.NoMouseOn = value; Invalidate(); } }
        public Image NoBtnMouseDown { get { return _images.NoMouseDown; } set { _images.NoMouseDown = value; Invalidate(); } }
        public Image NoBtnDisabled { get { return _images.NoDisabled; } set { _images.NoDisabled = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!_images.Paint(this, Checked, e.Graphics))
                base.OnPaint(e);
        }

        protected override void OnMouseEnter(EventArgs e) { _images.MouseOver = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { _images.MouseOver = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { _images.MouseDown = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { _images.MouseDown = false; Invalidate(); base.OnMouseUp(e); }
    }
}
