/*
 * An owner-drawn combo box whose items may carry a picture. Each item is drawn on
 * SelectedItemColor when selected (the window colour otherwise), with its NewComboboxItem.Image at
 * the left when ShowImage is on, then its text; the item shown in the closed box gets a
 * HeaderBorderColor frame. None, Redblue, Greenred and Yellowblue hold the
 * pictures of the 3D-glasses choices for the form to hand to its items.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dradalor.Controls
{
    public class NewComboboxItem
    {
        public int Value { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
    }

    public class NewCombobox : ComboBox
    {
        public NewCombobox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public Image None { get; set; }
        public Image Redblue { get; set; }
        public Image Greenred { get; set; }
        public Image Yellowblue { get; set; }
        public bool ShowImage { get; set; }
        public Color HeaderBorderColor { get; set; } = Color.Gray;
        public Color SelectedItemColor { get; set; } = SystemColors.Highlight;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            using (Brush back = new SolidBrush(selected ? SelectedItemColor : SystemColors.Window))
                e.Graphics.FillRectangle(back, e.Bounds);
            object item = Items[e.Index];
            Rectangle textBounds = e.Bounds;
            NewComboboxItem imageItem = item as NewComboboxItem;
            if (ShowImage && imageItem != null && imageItem.Image != null)
            {
                int height = e.Bounds.Height - 2;
                int width = imageItem.Image.Width * height / imageItem.Image.Height;
                e.Graphics.DrawImage(imageItem.Image, e.Bounds.X + 2, e.Bounds.Y + 1, width, height);
                textBounds = new Rectangle(e.Bounds.X + width + 4, e.Bounds.Y, e.Bounds.Width - width - 4, e.Bounds.Height);
            }
            TextRenderer.DrawText(e.Graphics, GetItemText(item), Font, textBounds,
                selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
                using (Pen border = new Pen(HeaderBorderColor))
                    e.Graphics.DrawRectangle(border, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            base.OnDrawItem(e);
        }
    }
}
