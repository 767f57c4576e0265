/*
 * Checks that windows take their look from the skin and language data. Each test first points the
 * shared face settings at the start folder's lang and skins folders, then builds a window and
 * compares its size, its pic_main picture and its captions with the skin XML and language files.
 * These settings are static and shared by every test, so the language test puts them back in its
 * finally block before it deletes its temporary folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Dradalor.Client.VideoToFlash;
using Dradalor.Controls;
using LORMETO.FaceManager;
using Xunit;

namespace VideoToFlash.Tests
{
    public class FaceTests
    {
        /// <summary>
        /// StartFolder.Use must run first so that Application.StartupPath is the test output
        /// folder. The two loads then read that folder's lang and skins subfolders. The folder is
        /// returned so that callers can read the skin files themselves.
        /// </summary>
        private static string UseProgramData(string language)
        {
            string folder = StartFolder.Use();
            FaceOption.SetInfo("Default", language);
            FaceOption.LoadLanguages(folder + "\\lang");
            FaceOption.LoadSkins(folder + "\\skins");
            return folder;
        }

        /// <summary>
        /// Returns FrmWidth and FrmHeight of the first /Skin/Item in
        /// skins/default/&lt;formName&gt;.xml. A missing attribute gives an empty string, which
        /// int.Parse rejects, so the test fails instead of comparing against zero.
        /// </summary>
        private static Size SkinSize(string folder, string formName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(folder, "skins", "default", formName + ".xml"));
            XmlElement item = (XmlElement)doc.SelectSingleNode("/Skin/Item");
            return new Size(int.Parse(item.GetAttribute("FrmWidth")), int.Parse(item.GetAttribute("FrmHeight")));
        }

        private static void AssertSkinned(Form form, Size skinSize)
        {
            // Pending layout is forced here so that Size and Bounds reflect the skin before they
            // are compared.
            form.PerformLayout();
            Assert.Equal(skinSize, form.Size);
            Control picMain = form.Controls["pic_main"];
            // pic_main must fill exactly the client area, not just overlap it.
            Assert.Equal(form.ClientRectangle, picMain.Bounds);
            foreach (Control control in picMain.Controls)
            {
                // Each child must lie wholly inside pic_main. The message names the control and
                // its bounds, so a failure shows which one overflows.
                Assert.True(picMain.ClientRectangle.Contains(control.Bounds), control.Name + " " + control.Bounds);
            }
        }

        [Fact]
        public void WindowHandedToFaceOptionTakesItsSkinSizeAndPicMainCoversIt()
        {
            string folder = UseProgramData("lang");

            using (About about = new About())
            {
                AssertSkinned(about, SkinSize(folder, "About"));
                // Find with true searches nested controls; [0] throws if no control has the name.
                NewImageButton close = (NewImageButton)about.Controls.Find("Close_IB", true)[0];
                Assert.Equal(new Size(30, 26), close.NormalImage.Size);
                Assert.NotNull(close.DisabledImage);
            }
            using (Option option = new Option())
            {
                AssertSkinned(option, SkinSize(folder, "Option"));
            }
        }

        [Fact]
        public void ShapingAnotherFormWithTheSameHelperLeavesTheFirstFormsPicture()
        {
            UseProgramData("lang");
            PublicUntility.Fun fun = new PublicUntility.Fun();
            using (Form about = new Form { Name = "About" })
            using (Form unskinned = new Form { Name = "NoSkin" })
            using (Bitmap canvas = new Bitmap(20, 20))
            using (Graphics graphics = Graphics.FromImage(canvas))
            {
                // The same Fun instance shapes both forms. The pixel at (10,10) of its TempBmp is
                // kept before the second call replaces the bitmap.
                fun.SetRangFrm(about);
                Color pixel = fun.TempBmp.GetPixel(10, 10);
                fun.SetRangFrm(unskinned);
                // A form with no skin leaves TempBmp null.
                Assert.Null(fun.TempBmp);

                // OnPaint is protected, so it is reached by reflection. Painting the first form
                // into a 20x20 canvas must still give the saved pixel, even though the helper's
                // TempBmp is now null.
                Ui.Call(about, "OnPaint", new PaintEventArgs(graphics, new Rectangle(0, 0, 20, 20)));
                Assert.Equal(pixel, canvas.GetPixel(10, 10));
            }
        }

        [Fact]
        public void CaptionOfTheLanguageFileReachesTheControlItNames()
        {
            string folder = UseProgramData("lang");
            // A GUID in the name keeps repeated or parallel runs from sharing a folder.
            string languages = Path.Combine(Path.GetTempPath(), "facetests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(languages);
            try
            {
                File.WriteAllText(Path.Combine(languages, "de_de.lan"),
                    "About.Title_Label.Caption=Info\r\nAbout.Support_Label.Caption=Hilfe:\r\n");
                // The languages are loaded before de_de is selected, so that the selected name is
                // among the loaded ones.
                FaceOption.LoadLanguages(languages);
                FaceOption.SetInfo("Default", "de_de");

                using (About about = new About())
                {
                    Assert.Equal("Info", about.Controls.Find("Title_Label", true)[0].Text);
                    Assert.Equal("Hilfe:", about.Controls.Find("Support_Label", true)[0].Text);
                    Assert.Equal("HomePage:", about.Controls.Find("HomePage_Label", true)[0].Text);
                }
            }
            finally
            {
                // The program's own data is restored here even if an assertion failed, so that
                // later tests do not see de_de.
                UseProgramData("lang");
                Directory.Delete(languages, true);
            }
        }
    }
}
