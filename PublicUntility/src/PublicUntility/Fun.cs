/*
 * Shapes and paints a form from a skin. An XML file gives the window size and a PNG with the same
 * base name gives the picture, both under skins\default in the startup folder. SetRangFrm calls
 * GetFrmSize, which loads both and crops the picture with KiCut into the TempBmp field;
 * SetRangFrm then resizes the form, clips it to an outline with stepped top corners and hooks the
 * OnPaint of a copy that keeps this TempBmp. ChangLang loads a language file and FillLangInfo
 * copies matching captions onto labels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

namespace PublicUntility
{
    public class Fun
    {
        /// <summary>
        /// Filled by GetFrmSize through its out parameter and drawn by OnPaint; it stays null until
        /// a skin pair is found.
        /// </summary>
        public Bitmap TempBmp = null;

        public Fun()
        {
        }

        /// <summary>
        /// The form's Name selects the skin, e.g. a form named MainFrm reads MainFrm.xml and
        /// MainFrm.png.
        /// </summary>
        public void SetRangFrm(Form sender)
        {
            int iFrmWidth, iFrmHeight;
            GetFrmSize(out iFrmWidth,out iFrmHeight,sender.Name, out TempBmp);

            // The form is left unchanged when either size is zero, either is 2000 or more, or no
            // picture was cut.
            if (iFrmWidth == 0 || iFrmHeight == 0)
                return;
            if (iFrmWidth >= 2000 || iFrmHeight >= 2000)
                return;
            if (TempBmp == null)
                return;

            sender.Width =iFrmWidth;
            sender.Height = iFrmHeight;
            sender.StartPosition = FormStartPosition.CenterScreen;
            sender.WindowState=FormWindowState.Normal;
            // Each call subscribes the handler of a copy holding this form's picture, so shaping
            // another form with this helper leaves the form's painting as it is.
            sender.Paint +=new PaintEventHandler(new Fun { TempBmp = TempBmp }.OnPaint);
            List<Point> graphPoint = new List<Point>();

            int pWidth = sender.Width;
            int pHeight = sender.Height;

            // Top-left corner as a staircase from (0,5) to (5,0), trimming a few pixels so the
            // corner looks rounded.
            graphPoint.Add(new Point(0, 5));
            graphPoint.Add(new Point(1, 5));
            graphPoint.Add(new Point(1, 3));
            graphPoint.Add(new Point(2, 3));
            graphPoint.Add(new Point(2, 2));
            graphPoint.Add(new Point(3, 2));
            graphPoint.Add(new Point(3, 1));
            graphPoint.Add(new Point(5, 1));
            graphPoint.Add(new Point(5, 0));

            // Mirrors the top-left corner; for a 400-pixel-wide form the steps run from (395,0)
            // down to (400,5).
            graphPoint.Add(new Point(pWidth - 5, 0));
            graphPoint.Add(new Point(pWidth - 5, 1));
            graphPoint.Add(new Point(pWidth - 3, 1));
            graphPoint.Add(new Point(pWidth - 3, 2));
            graphPoint.Add(new Point(pWidth - 2, 2));
            graphPoint.Add(new Point(pWidth - 2, 3));
            graphPoint.Add(new Point(pWidth - 1, 3));
            graphPoint.Add(new Point(pWidth - 1, 5));
            graphPoint.Add(new Point(pWidth, 5));
            // The bottom corners are square: the outline goes to (pWidth,pHeight), then to
            // (0,pHeight), and AddPolygon closes it back to (0,5).
            graphPoint.Add(new Point(pWidth, pHeight));
            graphPoint.Add(new Point(pWidth, pHeight));
            graphPoint.Add(new Point(pWidth, pHeight));
            graphPoint.Add(new Point(pWidth, pHeight));
            graphPoint.Add(new Point(pWidth, pHeight));
            graphPoint.Add(new Point(pWidth, pHeight));
            graphPoint.Add(new Point(pWidth, pHeight));
            graphPoint.Add(new Point(pWidth, pHeight));
            graphPoint.Add(new Point(pWidth, pHeight));
            graphPoint.Add(new Point(0, pHeight));
            graphPoint.Add(new Point(0, pHeight));
            graphPoint.Add(new Point(0, pHeight));
            graphPoint.Add(new Point(0, pHeight));
            graphPoint.Add(new Point(0, pHeight));
            graphPoint.Add(new Point(0, pHeight));
            graphPoint.Add(new Point(0, pHeight));
            graphPoint.Add(new Point(0, pHeight));

            graphPoint.Add(new Point(0, pHeight));

            Point[] arrPoint = graphPoint.ToArray();

            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(arrPoint);
            // Pixels outside the polygon stop being part of the window, so it neither draws nor
            // takes mouse input there.
            sender.Region = new Region(gp);
        }

        public void OnPaint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(TempBmp, new Point(0, 0));
        }

        /// <summary>
        /// Gives zero sizes and a null picture when either skin file is missing. Otherwise it reads
        /// FrmWidth and FrmHeight from the first /Skin/Item element and crops that much from the
        /// picture's top-left corner. SetRangFrm passes the field TempBmp as the out argument, so
        /// the field receives the result.
        /// </summary>
        public void GetFrmSize(out int FrmWidth, out int FrmHeight, string CurrFrmName, out Bitmap TempBmp)
        {
            FrmWidth = 0;
            FrmHeight = 0;

            TempBmp = null;

            string configSkins = Application.StartupPath + @"\skins\default\" + CurrFrmName + ".xml";
            string skinImage = Application.StartupPath + @"\skins\default\" + CurrFrmName + ".png";

            if (!File.Exists(configSkins) || !File.Exists(skinImage))
                return;

            XmlDocument xmlDoc = new XmlDocument();
            // A missing element or a non-numeric attribute leads to an exception that is not
            // caught here.
            xmlDoc.Load(configSkins);
            XmlNode root;
            root = xmlDoc.SelectSingleNode("/Skin/Item");

            XmlElement xmlElement = (XmlElement)root;

            FrmWidth = System.Convert.ToInt32(xmlElement.GetAttribute("FrmWidth"));
            FrmHeight = System.Convert.ToInt32(xmlElement.GetAttribute("FrmHeight"));

            // Read through a stream: GDI+ gets a path as written, and on Mono its "\" is not mapped.
            TempBmp = KiCut(new Bitmap(new MemoryStream(File.ReadAllBytes(skinImage))), 0, 0, FrmWidth, FrmHeight);
        }

        /// <summary>
        /// Copies the rectangle at (StartX,StartY) into a new bitmap with the source's pixel
        /// format, clipping the size at the source's edges.
        /// </summary>
        public Bitmap KiCut(Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            if (b == null)
                return null;

            int w = b.Width;
            int h = b.Height;

            if (StartX >= w || StartY >= h)
                return null;

            // Example: a 300x200 source cut from (0,0) at 400x150 gives a 300x150 bitmap; a start
            // of (300,0) returns null from the check above.
            if (StartX + iWidth > w)
                iWidth = w - StartX;

            if (StartY + iHeight > h)
                iHeight = h - StartY;

            try
            {
                Bitmap bmpOut = new Bitmap(iWidth, iHeight, b.PixelFormat);

                Graphics g = Graphics.FromImage(bmpOut);

                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);

                g.Dispose();

                return bmpOut;
            }
            catch
            {
                // Any failure while building or drawing the copy, such as a zero or negative size,
                // returns null instead of throwing.
                return null;
            }
        }   

        /// <summary>
        /// Translates the form's labels from Lang\&lt;name&gt;.lan in the startup folder; an empty
        /// name selects en_us.
        /// </summary>
        public void ChangLang(Form SelFrm, string LanguageNameStr)
        {
            if (LanguageNameStr == "")
            {
                LanguageNameStr = "en_us";
            }

            StringList langList = new StringList();
            langList.LoadFromFile(Application.StartupPath + "\\Lang\\" + LanguageNameStr + ".lan");

            // Only the form's direct child controls are visited, so labels inside panels or group
            // boxes are not reached.
            for (int i = 0; i < SelFrm.Controls.Count; i++)
            {
                Control mControl = SelFrm.Controls[i];
                if (mControl == null)
                    continue;

                FillLangInfo(SelFrm, mControl, langList);
            }
        }

        public void FillLangInfo(Form SelFrm, Control control, StringList langList)
        {
            // Keys look like MainFrm.lblTitle.Caption for label lblTitle on form MainFrm; only
            // Label and its subclasses are translated.
            string ControlClassName = SelFrm.Name + "." + control.Name + ".";
            if (control is Label)
            {
                string strFrmMessages = ControlClassName + "Caption";

                langList.IndexOf(strFrmMessages);
                // Text is replaced only when the key is found, so labels without an entry keep
                // their current text.
                if (langList.IndexOf(strFrmMessages) >= 0)
                {
                    Label currControl = (Label)control;
                    currControl.Text = langList.GetValue(strFrmMessages);
                }
            }
        }

        /// <summary>
        /// SenderType must name the sender's real type or the cast throws InvalidCastException; a
        /// type name not listed gives an empty string.
        /// </summary>
        public void getControlInfo(string SenderType, object sender, out string ControlName)
        {
            switch (SenderType)
            {
                case "Button":
                    Button btnControl = (Button)sender;
                    ControlName = btnControl.Name;
                    break;

                case "Label":
                    Label lblControl = (Label)sender;
                    ControlName = lblControl.Name;
                    break;

                case "TextBox":
                    TextBox tbxControl = (TextBox)sender;
                    ControlName = tbxControl.Name;
                    break;

                case "PictureBox":
                    PictureBox pbxControl = (PictureBox)sender;
                    ControlName = pbxControl.Name;
                    break;

                case "ComboBox":
                    ComboBox cboxControl = (ComboBox)sender;
                    ControlName = cboxControl.Name;
                    break;

                case "GroupBox":
                    GroupBox grbControl = (GroupBox)sender;
                    ControlName = grbControl.Name;
                    break;

                case "Panel":
                    Panel plControl = (Panel)sender;
                    ControlName = plControl.Name;
                    break;

                case "CheckBox":
                    CheckBox ckbControl = (CheckBox)sender;
                    ControlName = ckbControl.Name;
                    break;

                case "RadioButton":
                    RadioButton rboControl = (RadioButton)sender;
                    ControlName = rboControl.Name;
                    break;

                case "TrackBar":
                    TrackBar trkbControl = (TrackBar)sender;
                    ControlName = trkbControl.Name;
                    break;

                case "LinkLabel":
                    LinkLabel lkbControl = (LinkLabel)sender;
                    ControlName = lkbControl.Name;
                    break;

                default:
                    ControlName = string.Empty;
                    break;
            }
        }
    }
}
