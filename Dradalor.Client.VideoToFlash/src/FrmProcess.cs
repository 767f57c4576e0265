/*
 * Builds a borderless splash window sized to the skins\default image named after the form, and
 * clips it to a polygon whose corners are rounded by short stepped segments. A left press on the
 * picture calls UConut.ReleaseCapture.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PublicUntility;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Dradalor.Client.VideoToFlash
{
    public partial class FrmProcess : Form
    {
        #region construciton and distory functions

        public FrmProcess()
        {
            InitializeComponent();
            // Throws if the file is missing. Read through a stream: GDI+ gets a path as written, and on
            // Mono its "\" is not mapped.
            this.picMain.Image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Application.StartupPath + "\\skins\\default\\" + this.Name + ".gif")));
            this.picMain.Location = new Point(0, 0);
            // picMain is set to AutoSize, so it already has the image's dimensions, and the form
            // copies them.
            this.Width = picMain.Width;
            this.Height = picMain.Height;
            // The points run clockwise from the left end of the top edge, with seven per corner.
            // The top corners span 8 pixels and the bottom corners 10. For a 373x100 image, the
            // bottom-left corner runs from (10,100) to (0,90).
            List<Point> ptsf = new List<Point>();

            int xmax = this.Width;
            int ymax = this.Height;

            ptsf.Add(new Point(0, 8));
            ptsf.Add(new Point(1, 6));
            ptsf.Add(new Point(2, 4));
            ptsf.Add(new Point(3, 3));
            ptsf.Add(new Point(4, 2));
            ptsf.Add(new Point(6, 1));
            ptsf.Add(new Point(8, 0));

            ptsf.Add(new Point(xmax - 8, 0));
            ptsf.Add(new Point(xmax - 7, 1));
            ptsf.Add(new Point(xmax - 4, 2));
            ptsf.Add(new Point(xmax - 3, 3));
            ptsf.Add(new Point(xmax - 2, 5));
            ptsf.Add(new Point(xmax - 1, 7));
            ptsf.Add(new Point(xmax, 8));

            ptsf.Add(new Point(xmax, ymax - 10 ));
            ptsf.Add(new Point(xmax - 1, ymax - 8));
            ptsf.Add(new Point(xmax - 2, ymax - 6));
            ptsf.Add(new Point(xmax - 4, ymax - 4));
            ptsf.Add(new Point(xmax - 6, ymax - 2));
            ptsf.Add(new Point(xmax - 8, ymax - 1));
            ptsf.Add(new Point(xmax - 10, ymax - 0));

            ptsf.Add(new Point(10, ymax));
            ptsf.Add(new Point(8, ymax - 1));
            ptsf.Add(new Point(6, ymax - 2));
            ptsf.Add(new Point(4, ymax - 4));
            ptsf.Add(new Point(2, ymax - 6));
            ptsf.Add(new Point(1, ymax - 8));
            ptsf.Add(new Point(0, ymax - 10));


            Point[] pots1 = ptsf.ToArray();
            GraphicsPath gpath = new GraphicsPath();
            gpath.AddPolygon(pots1);             
            // Pixels outside the polygon are neither drawn nor hit-tested, which gives the window
            // its rounded outline.
            this.Region = new Region(gpath);
            gpath.Dispose();
            
        }
        #region
        /// <summary>
        /// A left press only calls UConut.ReleaseCapture, and nothing else is done here.
        /// </summary>
        private void picMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UConut.ReleaseCapture();
            }
        }
        #endregion
        #endregion construciton and distory functions
    }
}
