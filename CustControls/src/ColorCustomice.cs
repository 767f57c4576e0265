/*
 * A colour-picker button: it shows SetColor as a swatch over its face, and a click opens a
 * ColorDialog on that colour; when the dialog is confirmed the chosen colour becomes SetColor and
 * ChangColor is raised. Assigning SetColor from code only repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dradalor.Controls
{
    public class ColorCustomice : Button
    {
        Color _setColor = Color.Black;
        public Color SetColor { get { return _setColor; } set { _setColor = value; Invalidate(); } }

        public event EventHandler ChangColor;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = SetColor;
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                SetColor = dialog.Color;
            }
            if (ChangColor != null)
                ChangColor(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle swatch = Rectangle.Inflate(ClientRectangle, -3, -3);
            using (Brush brush = new SolidBrush(Enabled ? SetColor : SystemColors.Control))
                e.Graphics.FillRectangle(brush, swatch);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, swatch.X, swatch.Y, swatch.Width - 1, swatch.Height - 1);
        }
    }
}
