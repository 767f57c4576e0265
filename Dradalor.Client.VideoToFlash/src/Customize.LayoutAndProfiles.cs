/*
 * Holds the layout and data-loading helpers of the multi-step Customize form. The window shape,
 * the shared Close/Back/Next/OK buttons and the control tree are rebuilt for each step: steps 1
 * and 2 share one size and step 3 uses a larger one. Picture groups are filled from image files in
 * a folder, with letterboxed thumbnails. Profile option definitions are parsed from XML into
 * TagConfigItem lists and later bound to the audio and video combo boxes, and an empty video
 * option list raises ParamLists.videodisable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml;
using CustControls;
using LORMETO.FaceManager;
using LORMETO.MessagePro;
using ProFile.Controls;
using static ProFile.Controls.ProfilesForm;
using PublicUntility;

namespace Dradalor.Client.VideoToFlash
{
    public partial class Customize : FormBase
    {
        /// <summary>
        /// A type of 1 shows the Head and Tail setting buttons and hides Preloader. Any other value
        /// does the reverse, so exactly one of the two setups is offered.
        /// </summary>
        private void setControlVisibleBySwfType(int swfType)
        {
            this.TailSetting_IB.Visible = swfType == 1;
            this.HeadSetting_IB.Visible = swfType == 1;
            this.Preloader_IB.Visible = swfType != 1;
        }

        /// <summary>
        /// Steps 1 and 2 share one button layout and step 3 has its own. Any other step keeps the
        /// current locations but still reshapes the window and reparents the buttons. Because
        /// WinForms locations are relative to the parent's client area, these coordinates assume
        /// the buttons end up inside parentControl.
        /// </summary>
        private void SetPubControlLoactionAndParent(Control parentControl, int step)
        {
            if ((step == 1) || (step == 2))
            {
                this.Close_IB.Location = new System.Drawing.Point(0x2ae, 3);
                this.Back_IB.Location = new System.Drawing.Point(0x1b3, 0x1b2);
                this.Next_IB.Location = new System.Drawing.Point(0x212, 0x1b2);
                this.OK_IB.Location = new System.Drawing.Point(0x273, 0x1b2);
            }
            else if (step == 3)
            {
                this.Close_IB.Location = new System.Drawing.Point(0x3a3, 3);
                this.Back_IB.Location = new System.Drawing.Point(0x2a6, 0x249);
                this.Next_IB.Location = new System.Drawing.Point(0x306, 0x249);
                this.OK_IB.Location = new System.Drawing.Point(870, 0x249);
            }
            // The window shape is set before the buttons move, so the outline matches the layout
            // chosen just above.
            this.SetRegion(step);
            this.Close_IB.Parent = parentControl;
            this.Back_IB.Parent = parentControl;
            this.Next_IB.Parent = parentControl;
            this.OK_IB.Parent = parentControl;
        }

        /// <summary>
        /// Builds the window outline as a polygon from the "x,y;x,y;..." text that GetRegion
        /// returns for the step. The property is read and written through reflection on the runtime
        /// type, which resolves to the form's Region.
        /// </summary>
        private void SetRegion(int step)
        {
            string[] strArray = this.GetRegion(step).Split(new char[] { ';' });
            PropertyInfo property = base.GetType().GetProperty("Region");
            Point[] points = new Point[strArray.Length];
            // Convert.ToInt32 accepts leading and trailing whitespace, so a piece like "\r\n   1"
            // with "2" parses to Point(1,2). An entry without a comma leaves its point at the
            // default (0,0).
            for (int i = 0; i < strArray.Length; i++)
            {
                if (strArray[i].Contains<char>(','))
                {
                    string[] strArray2 = strArray[i].Split(new char[] { ',' });
                    points[i] = new Point(Convert.ToInt32(strArray2[0]), Convert.ToInt32(strArray2[1]));
                }
            }
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddPolygon(points);
                Region region = new Region(path);
                // The previous region is kept so it can be disposed only after the new one is
                // assigned. This means the form never holds a disposed region.
                Region oldRegion = (Region)property.GetValue(this, null);
                property.SetValue(this, region, null);
                if (oldRegion != null)
                {
                    oldRegion.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the outline for the step as semicolon-separated "x,y" corners. Steps 1 and 2
        /// give a 720 by 472 rectangle with small diagonal cuts at each corner, and step 3 a 965 by
        /// 623 one. Any other step returns an empty string.
        /// </summary>
        private string GetRegion(int step)
        {
            string str = "";
            if ((step == 1) || (step == 2))
            {
                return " 0,3;\r\n                               1,2;\r\n                               2,1;\r\n                               3,0;\r\n                               717,0;\r\n                               718,1;\r\n                               719,2;\r\n                               720,3;\r\n                               720,468; \r\n                               719,469;\r\n                               718,470;\r\n                               717,471;\r\n                               716,472;\r\n                               4,472; \r\n                               3,471;\r\n                               2,470;\r\n                               1,469; \r\n                               0,468";
            }
            if (step == 3)
            {
                return " 0,3;\r\n                               1,2;\r\n                               2,1; \r\n                               3,0;\r\n                               962,0;\r\n                               963,1;\r\n                               964,2;\r\n                               965,3;\r\n                               965,619;\r\n                               964,620;\r\n                               963,621;\r\n                               962,622;\r\n                               961,623;\r\n                               4,623;\r\n                               3,622;\r\n                               2,621;\r\n                               1,620;\r\n                               0,619 ";
            }
            return str;
        }

        /// <summary>
        /// Fills ParentGroup with one item per file directly inside FilePath whose lowercased
        /// extension is in pictureExtension. Since FileInfo.Extension includes the dot, the entries
        /// must look like ".png" in lowercase. Only the group names "Player", "Effect" and
        /// "Preloader" produce items; any other name leaves the group with an empty list.
        /// </summary>
        private void GetGroupItem(string FilePath, Dradalor.Controls.PicGroup ParentGroup, int ThumbailWidth, int ThumbailHeight, int PictureWidth, int PictureHeight, int subItemCount, string[] pictureExtension, string GroupName)
        {
            DirectoryInfo info = new DirectoryInfo(FilePath);
            FileInfo[] files = info.GetFiles();
            ParentGroup.SubItemCount = subItemCount;
            List<Dradalor.Controls.PicGroupItem> list = new List<Dradalor.Controls.PicGroupItem>();
            string path = "";
            string str2 = "";
            // True until the first item is added, so the first matching file that GetFiles returns
            // becomes the group's selected item.
            bool flag = true;
            foreach (FileInfo info2 in files)
            {
                if (pictureExtension.Contains<string>(info2.Extension.ToLower()))
                {
                    path = Path.GetDirectoryName(info2.FullName);
                    str2 = Path.GetFileName(info2.FullName);
                    switch (GroupName)
                    {
                        case "Player":
                            // The item's path is a sibling of the source file with "Player_"
                            // prefixed, for example "C:\skins\blue.png" gives
                            // "C:\skins\Player_blue.png". The file name without extension becomes
                            // the caption, and the full source path is kept as well.
                            Dradalor.Controls.PicGroupItem item = new Dradalor.Controls.PicGroupItem(this.ThumbFromFile(info2.FullName, ThumbailWidth, ThumbailHeight), PictureWidth, PictureHeight, path + @"\Player_" + str2, Path.GetFileNameWithoutExtension(info2.FullName), info2.FullName, GroupName);
                            item.PicItemType = Dradalor.Controls.PicGroupItem.ItemType.Player;
                            item.ItemClick += new Dradalor.Controls.PicGroupItem._ItemClick(this.picItemBackGroup_ItemClick);
                            list.Add(item);
                            ParentGroup.AddSubItem(item);
                            if (flag)
                            {
                                ParentGroup.SelectSubItem = item;
                            }
                            flag = false;
                            break;

                        case "Effect":
                            // Same construction as the Player case, but with the "Effect_" prefix
                            // and the Effect item type.
                            Dradalor.Controls.PicGroupItem item2 = new Dradalor.Controls.PicGroupItem(this.ThumbFromFile(info2.FullName, ThumbailWidth, ThumbailHeight), PictureWidth, PictureHeight, path + @"\Effect_" + str2, Path.GetFileNameWithoutExtension(info2.FullName), info2.FullName, GroupName);
                            item2.PicItemType = Dradalor.Controls.PicGroupItem.ItemType.Effect;
                            item2.ItemClick += new Dradalor.Controls.PicGroupItem._ItemClick(this.picItemBackGroup_ItemClick);
                            list.Add(item2);
                            ParentGroup.AddSubItem(item2);
                            if (flag)
                            {
                                ParentGroup.SelectSubItem = item2;
                            }
                            flag = false;
                            break;

                        case "Preloader":
                            // Same construction again, with the "Preloader_" prefix and the
                            // Preloader item type.
                            Dradalor.Controls.PicGroupItem item3 = new Dradalor.Controls.PicGroupItem(this.ThumbFromFile(info2.FullName, ThumbailWidth, ThumbailHeight), PictureWidth, PictureHeight, path + @"\Preloader_" + str2, Path.GetFileNameWithoutExtension(info2.FullName), info2.FullName, GroupName);
                            item3.PicItemType = Dradalor.Controls.PicGroupItem.ItemType.Preloader;
                            item3.ItemClick += new Dradalor.Controls.PicGroupItem._ItemClick(this.picItemBackGroup_ItemClick);
                            list.Add(item3);
                            ParentGroup.AddSubItem(item3);
                            if (flag)
                            {
                                ParentGroup.SelectSubItem = item3;
                            }
                            flag = false;
                            break;
                    }
                }
            }
            // The collected list is assigned after the loop, in addition to the per-item
            // AddSubItem calls, so both views of the group hold the same items.
            ParentGroup.ListSubItem = list;
        }

        /// <summary>
        /// Image.FromFile keeps the file locked until the image is disposed. Drawing into a new
        /// bitmap and disposing the source here lets the returned thumbnail outlive the file
        /// handle.
        /// </summary>
        private Bitmap ThumbFromFile(string fileName, int DestWidth, int DestHeight)
        {
            using (Image originImage = Image.FromFile(fileName))
            {
                return this.ThumbAsJPG(originImage, DestWidth, DestHeight, false);
            }
        }

        /// <summary>
        /// Returns a new Bitmap of exactly DestWidth by DestHeight on a black background, and the
        /// caller owns and disposes it. With isTile the source is stretched to fill. Otherwise it
        /// is shrunk to fit, keeping its aspect ratio with integer division, and centered. Images
        /// smaller than the target are not enlarged.
        /// </summary>
        public Bitmap ThumbAsJPG(Image OriginImage, int DestWidth, int DestHeight, bool isTile = false)
        {
            int x = 0;
            int y = 0;
            int width = OriginImage.Width;
            int height = OriginImage.Height;
            if (isTile)
            {
                width = DestWidth;
                height = DestHeight;
            }
            else
            {
                // Width is fitted first and height second, so both limits end up respected. For
                // example, 400x800 into 120x90: the width step gives 120x240, the height step
                // gives 45x90, and centering gives x = (120-45)/2 = 37, y = 0.
                if (width > DestWidth)
                {
                    height = (height * DestWidth) / width;
                    width = DestWidth;
                }
                if (height > DestHeight)
                {
                    width = (width * DestHeight) / height;
                    height = DestHeight;
                }
                // In the tile branch x and y stay 0, because the drawing covers the whole bitmap.
                x = (DestWidth - width) / 2;
                y = (DestHeight - height) / 2;
            }
            Bitmap image = new Bitmap(DestWidth, DestHeight);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(Color.Black);
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(OriginImage, new Rectangle(x, y, width, height));
            }
            return image;
        }

        /// <summary>
        /// Rebuilds the control tree in code. pic_main holds the three step panels, the
        /// save-as-default check and the shared buttons. Step1_Panel holds the audio and video
        /// encoding fields, and Step2_Panel the output options. Step3_Panel holds the setting
        /// buttons, their setting panels and the background controls, and each setting panel holds
        /// its own fields. Designer locations are then read relative to these new parents.
        /// </summary>
        private void SetControlParent()
        {
            this.pic_main.ImeMode = ImeMode.Inherit;
            this.Step2_Panel.Parent = this.pic_main;
            this.Step3_Panel.Parent = this.pic_main;
            this.Step1_Panel.Parent = this.pic_main;
            this.SaveAsDefault_Check.Parent = this.pic_main;
            this.Close_IB.Parent = this.pic_main;
            this.Next_IB.Parent = this.pic_main;
            this.OK_IB.Parent = this.pic_main;
            this.Back_IB.Parent = this.pic_main;
            this.Profile_Label.Parent = this.Step1_Panel;
            this.Profile_comboBox.Parent = this.Step1_Panel;
            this.AudioSetting_Label.Parent = this.Step1_Panel;
            this.VideoSetting_Label.Parent = this.Step1_Panel;
            this.AudioSampleRate_Label.Parent = this.Step1_Panel;
            this.AudioSamleRate_Combox.Parent = this.Step1_Panel;
            this.AudioChanner_Label.Parent = this.Step1_Panel;
            this.AudioChannel_Combox.Parent = this.Step1_Panel;
            this.AudioEncoder_Label.Parent = this.Step1_Panel;
            this.AudioEncoder_Combox.Parent = this.Step1_Panel;
            this.AudioBitRate_Label.Parent = this.Step1_Panel;
            this.AudioBitRate_Combox.Parent = this.Step1_Panel;
            this.Width_Label.Parent = this.Step1_Panel;
            this.Width_NumeUpDown.Parent = this.Step1_Panel;
            this.Proportional_CheckBox.Parent = this.Step1_Panel;
            this.Height_Label.Parent = this.Step1_Panel;
            this.Height_NumUpDown.Parent = this.Step1_Panel;
            this.VideoEncoder_Label.Parent = this.Step1_Panel;
            this.VideoEncoder_Combox.Parent = this.Step1_Panel;
            this.VideoFrameRate_Label.Parent = this.Step1_Panel;
            this.VideoFrameRate_Combox.Parent = this.Step1_Panel;
            this.VideoBitRate_Label.Parent = this.Step1_Panel;
            this.VideoBitRate_Combox.Parent = this.Step1_Panel;
            this.GenerateFLV_CheckBox.Parent = this.Step2_Panel;
            this.GenerateSWF_Check.Parent = this.Step2_Panel;
            this.Inside_RadioButton.Parent = this.Step2_Panel;
            this.OutSide_RadioButton.Parent = this.Step2_Panel;
            this.GenerateHTML_CheckBox.Parent = this.Step2_Panel;
            this.GenerateThumbnail_CheckBox.Parent = this.Step2_Panel;
            this.PlayerSetting_IB.Parent = this.Step3_Panel;
            this.OptionSetting_IB.Parent = this.Step3_Panel;
            this.EffectSetting_IB.Parent = this.Step3_Panel;
            this.DecorateSetting_IB.Parent = this.Step3_Panel;
            this.HeadSetting_IB.Parent = this.Step3_Panel;
            this.TailSetting_IB.Parent = this.Step3_Panel;
            this.Preloader_IB.Parent = this.Step3_Panel;
            this.PlayerSetting_Panel.Parent = this.Step3_Panel;
            this.OptionSetting_Panel.Parent = this.Step3_Panel;
            this.EffectSetting_Panel.Parent = this.Step3_Panel;
            this.DecorateSetting_Panel.Parent = this.Step3_Panel;
            this.HeadSetting_Panel.Parent = this.Step3_Panel;
            this.TailSetting_Panel.Parent = this.Step3_Panel;
            this.Preloader_Panel.Parent = this.Step3_Panel;
            this.Background_IB.Parent = this.Step3_Panel;
            this.Background_Label.Parent = this.Step3_Panel;
            this.Player_Group.Parent = this.PlayerSetting_Panel;
            this.Option_Grid.Parent = this.OptionSetting_Panel;
            this.Effect_Group.Parent = this.EffectSetting_Panel;
            this.Decorate_Add_CheckBox.Parent = this.DecorateSetting_Panel;
            this.Decorate_TextCheck_RadioButton.Parent = this.DecorateSetting_Panel;
            this.Decorate_Text_TextBox.Parent = this.DecorateSetting_Panel;
            this.Decorate_TextChange_IB.Parent = this.DecorateSetting_Panel;
            this.Decorate_ImageCheck_RadioButton.Parent = this.DecorateSetting_Panel;
            this.Decorate_Image_TextBox.Parent = this.DecorateSetting_Panel;
            this.Decorate_ImageChange_IB.Parent = this.DecorateSetting_Panel;
            this.Decorate_Url_Label.Parent = this.DecorateSetting_Panel;
            this.Decorate_Url_TextBox.Parent = this.DecorateSetting_Panel;
            this.Head_Add_CheckBox.Parent = this.HeadSetting_Panel;
            this.Head_BackGroundColor_Label.Parent = this.HeadSetting_Panel;
            this.Head_BackGroundColor_IB.Parent = this.HeadSetting_Panel;
            this.Head_Duration_Label.Parent = this.HeadSetting_Panel;
            this.Head_Duration_TextBox.Parent = this.HeadSetting_Panel;
            this.Head_Duration_Up_IB.Parent = this.HeadSetting_Panel;
            this.Head_Duration_Down_IB.Parent = this.HeadSetting_Panel;
            this.Head_Image_Label.Parent = this.HeadSetting_Panel;
            this.Head_Image_TextBox.Parent = this.HeadSetting_Panel;
            this.Head_Image_Add_IB.Parent = this.HeadSetting_Panel;
            this.Head_Image_Delete_IB.Parent = this.HeadSetting_Panel;
            this.Head_Content_Label.Parent = this.HeadSetting_Panel;
            this.Head_ContectChanged_IB.Parent = this.HeadSetting_Panel;
            this.Head_Describevt_Label.Parent = this.HeadSetting_Panel;
            this.Head_Describevt_TextBox.Parent = this.HeadSetting_Panel;
            this.Head_ContectChanged_Color_IB.Parent = this.HeadSetting_Panel;
            this.Tail_AddCredits_CheckBox.Parent = this.TailSetting_Panel;
            this.Tail_BackGroundColor_IB.Parent = this.TailSetting_Panel;
            this.Tail_BackGroundColor_Label.Parent = this.TailSetting_Panel;
            this.Tail_Duration_Label.Parent = this.TailSetting_Panel;
            this.Tail_Duration_TextBox.Parent = this.TailSetting_Panel;
            this.Tail_Duration_Up_IB.Parent = this.TailSetting_Panel;
            this.Tail_Duration_Down_IB.Parent = this.TailSetting_Panel;
            this.Tail_Image_Label.Parent = this.TailSetting_Panel;
            this.Tail_Image_TextBox.Parent = this.TailSetting_Panel;
            this.Tail_Image_Up_IB.Parent = this.TailSetting_Panel;
            this.Tail_Image_Down_IB.Parent = this.TailSetting_Panel;
            this.Tail_Contect_Label.Parent = this.TailSetting_Panel;
            this.Tail_Content_IB.Parent = this.TailSetting_Panel;
            this.Tail_Describevt_Label.Parent = this.TailSetting_Panel;
            this.Tail_Describevt_TextBox.Parent = this.TailSetting_Panel;
            this.Tail_Content_Color_IB.Parent = this.TailSetting_Panel;
            this.Preloader_Group.Parent = this.Preloader_Panel;
        }

        /// <summary>
        /// Turns each XML element in xmlNodeList into a TagConfigItem appended to Configlist. Every
        /// node and every child must be an element, or the cast throws. The readyOnly attribute
        /// must be an integer, since a missing attribute yields an empty string and int.Parse
        /// fails.
        /// </summary>
        private void GetConfig(List<TagConfigItem> Configlist, XmlNodeList xmlNodeList)
        {
            foreach (XmlNode node in xmlNodeList)
            {
                XmlElement element = (XmlElement)node;
                TagConfigItem item = new TagConfigItem();
                item.name = element.GetAttribute("name").ToString();
                item.group = element.GetAttribute("group").ToString();
                item.readyOnly = int.Parse(element.GetAttribute("readyOnly").ToString());
                item.displayType = element.GetAttribute("displayType").ToString();
                item.valueType = element.GetAttribute("valueType").ToString();
                XmlNodeList childNodes = element.ChildNodes;
                string listitem = string.Empty;
                string itemvalue = string.Empty;
                foreach (XmlNode node2 in childNodes)
                {
                    XmlElement element2 = (XmlElement)node2;
                    // Only English labels and descriptions are taken. If several match, the last
                    // one wins because later children overwrite the field.
                    if ((element2.LocalName == "Label") && (element2.GetAttribute("lang") == "en_us"))
                    {
                        item.labels = element2.InnerText;
                        continue;
                    }
                    if ((element2.LocalName == "Description") && (element2.GetAttribute("lang") == "en_us"))
                    {
                        item.desc = element2.InnerText;
                        continue;
                    }
                    if (element2.LocalName == "DefaultValue")
                    {
                        item.defaultValue = element2.InnerText;
                        continue;
                    }
                    // List captions are accepted with no lang attribute or with "en_us". ListValue
                    // is taken whatever its language, and later matches overwrite earlier ones.
                    if ((element2.LocalName == "ListItem") && ((element2.GetAttribute("lang") == "") || (element2.GetAttribute("lang") == "en_us")))
                    {
                        listitem = element2.InnerText;
                        continue;
                    }
                    if (element2.LocalName == "ListValue")
                    {
                        itemvalue = element2.InnerText;
                    }
                }
                item.ListItems = new List<TListItem>();
                // Captions and values are paired by position from their comma-separated texts. An
                // option with neither element still gets one pair of empty strings, because
                // splitting "" yields one empty entry.
                this.GetItemListValue(item.ListItems, listitem, itemvalue);
                Configlist.Add(item);
            }
        }

        /// <summary>
        /// Adds one TListItem per comma-separated name, taking the value at the same index with
        /// whitespace trimmed. The value text must have at least as many entries as the name text,
        /// or the index throws. Extra values are ignored, and names keep their surrounding spaces.
        /// </summary>
        private void GetItemListValue(List<TListItem> list, string listitem, string itemvalue)
        {
            if (list == null)
            {
                list = new List<TListItem>();
            }
            string[] strArray = listitem.Split(new char[] { ',' });
            string[] strArray2 = itemvalue.Split(new char[] { ',' });
            for (int i = 0; i < strArray.Length; i++)
            {
                TListItem item = new TListItem();
                item.m_strName = strArray[i];
                item.m_strValue = strArray2[i].Trim();
                list.Add(item);
            }
        }

        /// <summary>
        /// For every loaded option, builds a Key/Value table of its list entries, skipping pairs
        /// where either side is empty. The table is then bound to the matching control by option
        /// name, and unknown names are ignored. The default value is converted to an integer, which
        /// gives 0 when no DefaultValue element was read and throws on non-numeric text.
        /// </summary>
        private void ShowProfileConfirmInfo()
        {
            for (int i = 0; i < this.CusConfig.Count; i++)
            {
                DataTable table = new DataTable();
                DataColumn column = new DataColumn("Key", typeof(string));
                DataColumn column2 = new DataColumn("Value", typeof(string));
                table.Columns.Add(column);
                table.Columns.Add(column2);
                foreach (TListItem item in this.CusConfig[i].ListItems)
                {
                    string m_strName = item.m_strName;
                    string m_strValue = item.m_strValue;
                    if (!(string.IsNullOrEmpty(m_strName) || string.IsNullOrEmpty(m_strValue)))
                    {
                        DataRow row = table.NewRow();
                        row.BeginEdit();
                        row["Key"] = m_strName;
                        row["Value"] = m_strValue;
                        row.EndEdit();
                        table.Rows.Add(row);
                        row.AcceptChanges();
                    }
                    table.AcceptChanges();
                }
                string name = this.CusConfig[i].name;
                switch (name)
                {
                    case "s":
                        if (table.Rows.Count != 0)
                        {
                            // The editable flag passed on is true only when readyOnly is 0.
                            this.bindControlList("s", table, Convert.ToInt32(this.CusConfig[i].defaultValue), this.CusConfig[i].readyOnly == 0);
                        }
                        else
                        {
                            // The video options s, r, vcodec and b treat an empty table alike.
                            // They set ParamLists.videodisable to 1 and clear their combo box
                            // instead of binding it. Nothing here sets the flag back to 0.
                            ParamLists.videodisable = 1;
                            this.VideoResolution_Combox.Items.Clear();
                            this.VideoResolution_Combox.Text = string.Empty;
                        }
                        break;

                    case "r":
                        if (table.Rows.Count == 0)
                        {
                            ParamLists.videodisable = 1;
                            this.VideoFrameRate_Combox.Items.Clear();
                            this.VideoFrameRate_Combox.Text = string.Empty;
                            break;
                        }
                        this.bindControlList("r", table, Convert.ToInt32(this.CusConfig[i].defaultValue), this.CusConfig[i].readyOnly == 0);
                        break;

                    case "vcodec":
                        if (table.Rows.Count == 0)
                        {
                            ParamLists.videodisable = 1;
                            this.VideoEncoder_Combox.Items.Clear();
                            this.VideoEncoder_Combox.Text = string.Empty;
                            break;
                        }
                        this.bindControlList("vcodec", table, Convert.ToInt32(this.CusConfig[i].defaultValue), this.CusConfig[i].readyOnly == 0);
                        break;

                    case "b":
                        if (table.Rows.Count == 0)
                        {
                            ParamLists.videodisable = 1;
                            this.VideoBitRate_Combox.Items.Clear();
                            this.VideoBitRate_Combox.Text = string.Empty;
                            break;
                        }
                        this.bindControlList("b", table, Convert.ToInt32(this.CusConfig[i].defaultValue), this.CusConfig[i].readyOnly == 0);
                        break;

                    case "ar":
                        // The audio options ar, ac, acodec and ab are bound even when their table
                        // has no rows, and they never touch videodisable.
                        this.bindControlList("ar", table, Convert.ToInt32(this.CusConfig[i].defaultValue), this.CusConfig[i].readyOnly == 0);
                        break;

                    case "ac":
                        this.bindControlList("ac", table, Convert.ToInt32(this.CusConfig[i].defaultValue), this.CusConfig[i].readyOnly == 0);
                        break;

                    case "acodec":
                        this.bindControlList("acodec", table, Convert.ToInt32(this.CusConfig[i].defaultValue), this.CusConfig[i].readyOnly == 0);
                        break;

                    case "ab":
                        this.bindControlList("ab", table, Convert.ToInt32(this.CusConfig[i].defaultValue), this.CusConfig[i].readyOnly == 0);
                        break;
                }
            }
        }
    }
}
