/* Stand-in for the Flash ActiveX control (AxShockwaveFlashObjects.AxShockwaveFlash): a plain control
 * that cannot render Flash; it shows the movie path it was given on its background colour. */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control, ISupportInitialize
    {
        private string _movie = string.Empty;
        private int _backgroundColor = -1;
        private bool _playing;

        public AxShockwaveFlash()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        /// <summary>
        /// The designer's saved control state; null (no saved state) is accepted and nothing is read from it.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// The path or URL of the movie; a non-empty one starts playing.
        /// </summary>
        public string Movie
        {
            get { return _movie; }
            set
            {
                _movie = value ?? string.Empty;
                _playing = _movie.Length > 0;
                Invalidate();
            }
        }

        /// <summary>
        /// The stage colour as an RGB integer (the alpha byte is ignored).
        /// </summary>
        public int BackgroundColor
        {
            get { return _backgroundColor; }
            set
            {
                _backgroundColor = value;
                BackColor = Color.FromArgb(255, Color.FromArgb(value));
            }
        }

        public void Play()
        {
            _playing = true;
            Invalidate();
        }

        public void StopPlay()
        {
            _playing = false;
            Invalidate();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = (_playing ? "Playing: " : "Stopped: ") + _movie;
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
