/*
 * Shows the options dialog, which edits the picture save path and format and lists the available
 * languages and skins. The constructor builds the controls, applies the face loaded through
 * LORMETO.FaceManager and re-parents the controls. Option_Load then fills the three combo boxes
 * from ParamLists and from the lang and Skins folders under the startup path. General_IB and
 * Formart_IB switch which panel is visible. OK copies only the path and format back into
 * ParamLists before closing. Cancel and Close just close. Dragging the title label moves the
 * borderless window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CustControls;
using PublicUntility;

namespace Dradalor.Client.VideoToFlash
{
    public partial class Option : FormBase
    {
        public Option()
        {
            InitializeComponent();

            this.General_Panel.SetDoubleBuffered(true);
            this.Formart_Panel.SetDoubleBuffered(true);
            LORMETO.FaceManager.FaceOption.LoadFaceForControl(this);
            // Moves controls onto pic_main and the two panels, so their Transparent backgrounds
            // show the parent they sit on rather than the form.
            this.SetControlParent();

            this.Icon = ParamLists.ExtractProgramIcon();
        }
        /// <summary>
        /// Toggle state for AutoUpdate_IB, flipped on each AutoUpdate_IB_Click and copied into the
        /// button's Selected flag.
        /// </summary>
        bool isCheck;
        #region "方法重载"
        private void Option_Load(object sender, EventArgs e)
        {
            // Any exception here is swallowed, and every list after the failing step is left
            // unfilled.
            try
            {
                // Opens on the General page; the null EventArgs is harmless because the handler
                // reads only sender.
                this.OptionSetting_Click(General_IB, null);
                this.SavePictureFormart_Combox.DataSource = null;

                List<ListItem> typeFormat = new List<ListItem>();
                for (int i = 0; i < ParamLists.picTypeName.Length; i++)
                {
                    // The key is the upper-cased name shown to the user and the value is the raw
                    // name, so an entry jpg appears as JPG but is stored as jpg.
                    ListItem picItem = new ListItem(ParamLists.picTypeName[i].ToUpper(), ParamLists.picTypeName[i]);
                    typeFormat.Add(picItem);
                }
                this.SavePictureFormart_Combox.DataSource = typeFormat;
                this.SavePictureFormart_Combox.DisplayMember = "key";
                this.SavePictureFormart_Combox.ValueMember = "value";
                // Picks the entry whose raw value equals the saved extension.
                this.SavePictureFormart_Combox.SelectedValue = ParamLists.pictureExtension;
                this.SavePicturePath_Text.Text = ParamLists.PhotoSavePath;
                // Read-only, so the path changes only through the folder dialog in
                // ChoosePath_IB_Click.
                this.SavePicturePath_Text.ReadOnly = true;

                //添加多语言选项
                DirectoryInfo langDir = new DirectoryInfo(Application.StartupPath + "\\lang");
                List<ListItem> langList = new List<ListItem>();
                // A missing lang folder yields an empty array, so the list stays empty instead of
                // an exception being thrown.
                foreach (FileInfo lang in langDir.Exists ? langDir.GetFiles() : new FileInfo[0])
                {
                    // Shows the file name without its extension and keeps the full file name as
                    // the value, e.g. en.xml is shown as en.
                    ListItem langItem = new ListItem(Path.GetFileNameWithoutExtension(lang.FullName), lang.Name);
                    langList.Add(langItem);
                }
                this.Language_Combox.DataSource = langList;
                this.Language_Combox.DisplayMember = "key";
                this.Language_Combox.ValueMember = "value";
                // Guards the index, because setting SelectedIndex 0 on an empty list would throw.
                if (langList.Count > 0)
                    this.Language_Combox.SelectedIndex = 0;

                //添加皮肤选项
                DirectoryInfo skinDir = new DirectoryInfo(Application.StartupPath + "\\Skins");
                List<ListItem> skinList = new List<ListItem>();
                ListItem skinItem;
                foreach (DirectoryInfo skin in skinDir.Exists ? skinDir.GetDirectories() : new DirectoryInfo[0])
                {
                    // Each subdirectory is one skin; GetFileNameWithoutExtension drops any text
                    // after the last dot in the folder name.
                    skinItem = new ListItem(Path.GetFileNameWithoutExtension(skin.FullName), skin.Name);
                    skinList.Add(skinItem);
                }
                this.Skin_Combox.DataSource = skinList;
                this.Skin_Combox.DisplayMember = "key";
                this.Skin_Combox.ValueMember = "value";
                if (skinList.Count > 0)
                    this.Skin_Combox.SelectedIndex = 0;
            }
            catch{}
        }
        #endregion
        private void Close_IB_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void SetControlParent()
        {
            this.Close_IB.Parent=this.pic_main;
            this.OK_IB.Parent = this.pic_main;
            this.Cancel_IB.Parent = this.pic_main;
            this.Formart_Panel.Parent = this.pic_main;
            this.General_Panel.Parent = this.pic_main;
            this.AutoUpdate_IB.Parent = this.pic_main;
            this.AutoUpdate_Label.Parent = this.pic_main;
            this.Formart_IB.Parent = this.pic_main;
            this.General_IB.Parent = this.pic_main;
            this.TitleNameLab.Parent = this.pic_main;

            this.Skin_Label.Parent = this.General_Panel;
            this.Skin_Combox.Parent = this.General_Panel;
            this.Language_Combox.Parent = this.General_Panel;
            this.Language_Label.Parent = this.General_Panel;

            this.SavePictureFormart_Combox.Parent = this.Formart_Panel;
            this.SavePictureFormart_Label.Parent = this.Formart_Panel;
            this.ChoosePath_IB.Parent = this.Formart_Panel;
            this.SavePicturePath_Text.Parent = this.Formart_Panel;
            this.SavePicturePath_Label.Parent = this.Formart_Panel; ;
        }

        void OptionSetting_Click(object sender, EventArgs e)
        {
            // Dispatches on the control's Name, so a sender with any other name changes nothing.
            ImageButton click=sender as ImageButton;
            if (click.Name == "General_IB")
            {
                this.General_Panel.Visible = true;
                this.Formart_Panel.Visible = false;
                // Selected marks which tab button is highlighted, kept opposite to the other
                // button.
                this.General_IB.Selected = true;
                this.Formart_IB.Selected = false;
            }
            else if (click.Name == "Formart_IB")
            {
                this.Formart_Panel.Visible = true;
                this.General_Panel.Visible = false;
                this.General_IB.Selected = false;
                this.Formart_IB.Selected = true;
            }
        }
        private void AutoUpdate_IB_Click(object sender, EventArgs e)
        {
            isCheck = !isCheck;
            this.AutoUpdate_IB.Selected = isCheck;
        }

        private void ChoosePath_IB_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.ShowNewFolderButton = true;

            if (folder.ShowDialog() == DialogResult.OK)
            {
                this.SavePicturePath_Text.ReadOnly = false;
                this.SavePicturePath_Text.Text = folder.SelectedPath;
                this.SavePicturePath_Text.ReadOnly = true;
            }
        }

        private void Cancel_IB_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Close_IB_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OK_IB_Click(object sender, EventArgs e)
        {
            // Writes back into the same ParamLists fields that Option_Load read, so reopening the
            // dialog shows the new values.
            ParamLists.PhotoSavePath = this.SavePicturePath_Text.Text.Trim();
            ParamLists.pictureExtension = this.SavePictureFormart_Combox.SelectedValue.ToString();

            this.Close();
        }
        int startX, StartY;
        /// <summary>
        /// Records the press point relative to the label for the drag in Label_MouseMove.
        /// </summary>
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                startX = e.X;
                StartY = e.Y;
            }
        }

        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Shifts the form by the cursor's offset from the press point; pressing at X=10
                // and moving to X=25 adds 15 to Left, which brings the label back under the cursor
                // at X=10.
                this.Left += e.X - startX;
                this.Top += e.Y - StartY;
            }
        }
    }
}
