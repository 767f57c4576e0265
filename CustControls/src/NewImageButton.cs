/*
 * The skinned push button of every window. On top of ImageButtonS it shows SelectedImage while it
 * holds the focus and the pointer is away, paints the matching picture of BackControlImage beneath
 * its own, and, like Button, hands a DialogResult other than None to its form before Click is
 * raised. ButtonState reads the picture shown now; a picture assigned to it is shown in place of
 * the state pictures until null is assigned again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dradalor.Controls
{
    public class NewImageButton : ImageButtonS, ISupportInitialize
    {
        /// <summary>
        /// A second set of state pictures, drawn behind the button's own.
        /// </summary>
        public class ImageType
        {
            public Image NormalImage { get; set; }
            public Image HoverImage { get; set; }
            public Image DownImage { get; set; }
            public Image UpImage { get; set; }
            public Image DisableImage { get; set; }
        }

        ImageType _backControlImage = new ImageType();
        public ImageType BackControlImage { get { return _backControlImage; } set { _backControlImage = value; Invalidate(); } }

        Image _selectedImage;
        public Image SelectedImage { get { return _selectedImage; } set { _selectedImage = value; Invalidate(); } }

        Image _buttonState;
        public Image ButtonState { get { return GetStateImage(); } set { _buttonState = value; Invalidate(); } }

        public DialogResult DialogResult { get; set; }

        protected override Image GetStateImage()
        {
            if (_buttonState != null)
                return _buttonState;
            if (Enabled && Focused && !IsMouseEnter && SelectedImage != null)
                return SelectedImage;
            return base.GetStateImage();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ImageType back = BackControlImage;
            if (back != null)
            {
                Image image = PickImage(back.NormalImage, back.HoverImage, back.DownImage, back.UpImage, back.DisableImage);
                if (image != null)
                    e.Graphics.DrawImage(image, ClientRectangle);
            }
            base.OnPaint(e);
        }

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            if (form != null && DialogResult != DialogResult.None)
                form.DialogResult = DialogResult;
            base.OnClick(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }

        // The designers bracket their settings with these; nothing waits for EndInit.
        public void BeginInit() { }
        public void EndInit() { }
    }
}
