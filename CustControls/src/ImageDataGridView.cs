/*
 * A double-buffered DataGridView that, when BackgroundImage is set, paints that image behind the
 * grid in place of the normal background fill.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CustControls
{
    public  class ImageDataGridView : DataGridView
    {
        public ImageDataGridView()
        {
            DoubleBuffered = true;
        }

        protected override void PaintBackground(Graphics graphics, Rectangle clipBounds, Rectangle gridBounds)
        {
            if (BackgroundImage != null)
            {
                // Drawn at the image's own size from the grid's top-left corner and clipped to the
                // grid bounds, never stretched or tiled.
                graphics.DrawImageUnscaledAndClipped(BackgroundImage, gridBounds);
            }
            else
            {
                base.PaintBackground(graphics, clipBounds, gridBounds);
            }
        }
    }
}
