/*
 * Skins and languages of the windows. SetInfo names the skin and the language, LoadSkins and
 * LoadLanguages find the skin folders and language files of the start folder, and
 * LoadFaceForControl hands a window to the skin code of PublicUntility: Fun sizes, outlines and
 * paints it from skins\default\<Form.Name>.xml and .png; the controls get the bounds of the skin's
 * FileS entries (the pictures are drawn for that layout, while Mono scales a window to its own
 * font); ElementObject cuts the state pictures of the skinned controls, and CustControls.ImageButton,
 * which it does not know, gets them here; pic_main is stretched over the window with the skin's
 * picture; the labels take their captions from the language file ("<Form>.<Control>.Caption=").
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using PublicUntility;

namespace LORMETO.FaceManager
{
    public static class FaceOption
    {
        private static string _skinName = "";
        private static string _languageName = "";
        private static readonly List<string> _skinDirectories = new List<string>();
        private static readonly List<string> _languageFiles = new List<string>();

        /// <summary>
        /// Names the skin folder and the language file (without its extension) the windows use.
        /// A name that LoadSkins or LoadLanguages did not find falls back to the first one found.
        /// </summary>
        public static void SetInfo(string skinName, string languageName)
        {
            _skinName = skinName ?? "";
            _languageName = languageName ?? "";
        }

        /// <summary>
        /// Lists the skin folders (one per skin) under the given folder.
        /// </summary>
        public static void LoadSkins(string skinsDirectory)
        {
            _skinDirectories.Clear();
            if (Directory.Exists(skinsDirectory))
            {
                string[] directories = Directory.GetDirectories(skinsDirectory);
                Array.Sort(directories, StringComparer.OrdinalIgnoreCase);
                _skinDirectories.AddRange(directories);
            }
        }

        /// <summary>
        /// Lists the language files (*.lan) in the given folder.
        /// </summary>
        public static void LoadLanguages(string languageDirectory)
        {
            _languageFiles.Clear();
            if (Directory.Exists(languageDirectory))
            {
                string[] files = Directory.GetFiles(languageDirectory, "*.lan");
                Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                _languageFiles.AddRange(files);
            }
        }

        /// <summary>
        /// Skins the window of the control and sets its captions. A window without skin files
        /// keeps its size; pic_main covers it either way.
        /// </summary>
        public static void LoadFaceForControl(Control control)
        {
            Form form = control as Form ?? control.FindForm();
            if (form == null)
            {
                return;
            }

            Control picMain = form.Controls["pic_main"];
            string skinDirectory = Choose(_skinDirectories, _skinName);
            string languageFile = Choose(_languageFiles, _languageName);
            string languageName = languageFile == null ? "" : Path.GetFileNameWithoutExtension(languageFile);

            if (skinDirectory != null)
            {
                Fun fun = new Fun();
                fun.SetRangFrm(form);
                ApplySkinFile(form, skinDirectory);

                ElementObject element = new ElementObject();
                element.CurrLangStr = languageName;
                element.ActiveFrm = form;

                if (picMain is PictureBox && fun.TempBmp != null)
                {
                    ((PictureBox)picMain).Image = fun.TempBmp;
                }
            }

            if (picMain != null)
            {
                picMain.Dock = DockStyle.Fill;
            }

            if (languageFile != null)
            {
                StringList langList = new StringList();
                langList.LoadFromFile(languageFile);
                FillLanguage(form, form.Controls, new Fun(), langList);
            }
        }

        /// <summary>
        /// The entry whose file name (without extension) is the given name, ignoring case, else the
        /// first entry, else null.
        /// </summary>
        private static string Choose(List<string> paths, string name)
        {
            foreach (string path in paths)
            {
                if (string.Equals(Path.GetFileNameWithoutExtension(path), name, StringComparison.OrdinalIgnoreCase))
                {
                    return path;
                }
            }
            return paths.Count > 0 ? paths[0] : null;
        }

        /// <summary>
        /// Gives each control named by a /Skin/Item/FileS entry the Left, Top, Width and Height of
        /// that entry, and a CustControls.ImageButton its four state pictures (Default, MouseEnter,
        /// MouseDown and Selected, Disabled side by side) from PicPosLeft/Top/Width/Height of the
        /// sheet that PicName numbers in /Skin/Item/PicPath.
        /// </summary>
        private static void ApplySkinFile(Form form, string skinDirectory)
        {
            string skinFile = Path.Combine(skinDirectory, form.Name + ".xml");
            if (!File.Exists(skinFile))
            {
                return;
            }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(skinFile);
            foreach (XmlElement file in xmlDoc.SelectNodes("/Skin/Item/FileS/*[@Name]"))
            {
                Control[] found = form.Controls.Find(file.GetAttribute("Name"), true);
                if (found.Length == 0)
                {
                    continue;
                }
                int[] bounds = Values(file, "Left", "Top", "Width", "Height");
                if (bounds != null)
                {
                    found[0].Bounds = new Rectangle(bounds[0], bounds[1], bounds[2], bounds[3]);
                }

                CustControls.ImageButton button = found[0] as CustControls.ImageButton;
                int[] picture = Values(file, "PicName", "PicPosLeft", "PicPosTop", "PicPosWidth", "PicPosHeight");
                XmlElement sheet = picture == null ? null
                    : (XmlElement)xmlDoc.SelectSingleNode("/Skin/Item/PicPath/*[@Id='" + picture[0] + "']");
                if (button == null || sheet == null)
                {
                    continue;
                }
                // GDI+ opens the file by the path as written: on Mono the "\" of the start folder's
                // path must be turned into "/" first.
                string sheetFile = Path.Combine(skinDirectory, sheet.GetAttribute("path")).Replace('\\', Path.DirectorySeparatorChar);
                if (File.Exists(sheetFile))
                {
                    button.ButtonBackground = ParamLists.GetPlayListItemBackgroundImage(sheetFile, picture[1], picture[2],
                        picture[3], picture[4], false, new string[] { "Default", "MouseEnter", "MouseDown,Selected", "Disabled" });
                }
            }
        }

        /// <summary>
        /// The numbers of the entry's children with these Name attributes, or null if one is missing.
        /// </summary>
        private static int[] Values(XmlElement file, params string[] names)
        {
            int[] values = new int[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                XmlNode node = file.SelectSingleNode("*[@Name='" + names[i] + "']");
                if (node == null)
                {
                    return null;
                }
                values[i] = Convert.ToInt32(node.InnerText);
            }
            return values;
        }

        private static void FillLanguage(Form form, Control.ControlCollection controls, Fun fun, StringList langList)
        {
            foreach (Control control in controls)
            {
                fun.FillLangInfo(form, control, langList);
                FillLanguage(form, control.Controls, fun, langList);
            }
        }
    }
}
