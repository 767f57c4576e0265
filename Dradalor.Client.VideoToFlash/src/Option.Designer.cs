namespace Dradalor.Client.VideoToFlash
{
    partial class Option
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Dradalor.Controls.NewImageButton.ImageType imageType1 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType2 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType3 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType4 = new Dradalor.Controls.NewImageButton.ImageType();
            this.AutoUpdate_IB = new CustControls.ImageButton();
            this.Skin_Label = new System.Windows.Forms.Label();
            this.Language_Label = new System.Windows.Forms.Label();
            this.SavePicturePath_Label = new System.Windows.Forms.Label();
            this.SavePictureFormart_Label = new System.Windows.Forms.Label();
            this.General_Panel = new System.Windows.Forms.Panel();
            this.Language_Combox = new System.Windows.Forms.ComboBox();
            this.Skin_Combox = new System.Windows.Forms.ComboBox();
            this.Formart_Panel = new System.Windows.Forms.Panel();
            this.ChoosePath_IB = new Dradalor.Controls.NewImageButton();
            this.SavePicturePath_Text = new System.Windows.Forms.TextBox();
            this.SavePictureFormart_Combox = new System.Windows.Forms.ComboBox();
            this.AutoUpdate_Label = new System.Windows.Forms.Label();
            this.Close_IB = new Dradalor.Controls.NewImageButton();
            this.Cancel_IB = new Dradalor.Controls.NewImageButton();
            this.OK_IB = new Dradalor.Controls.NewImageButton();
            this.General_IB = new CustControls.ImageButton();
            this.Formart_IB = new CustControls.ImageButton();
            this.TitleNameLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            this.General_Panel.SuspendLayout();
            this.Formart_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChoosePath_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_IB)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(71, 50);
            // 
            // btn_min
            // 
            this.btn_min.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Visible = false;
            // 
            // AutoUpdate_IB
            // 
            this.AutoUpdate_IB.BackColor = System.Drawing.Color.Transparent;
            this.AutoUpdate_IB.Location = new System.Drawing.Point(47, 266);
            this.AutoUpdate_IB.Name = "AutoUpdate_IB";
            this.AutoUpdate_IB.Size = new System.Drawing.Size(56, 35);
            this.AutoUpdate_IB.TabIndex = 46;
            // 
            // Skin_Label
            // 
            this.Skin_Label.AutoSize = true;
            this.Skin_Label.BackColor = System.Drawing.Color.Transparent;
            this.Skin_Label.Location = new System.Drawing.Point(18, 18);
            this.Skin_Label.Name = "Skin_Label";
            this.Skin_Label.Size = new System.Drawing.Size(35, 12);
            this.Skin_Label.TabIndex = 49;
            this.Skin_Label.Text = "Skin:";
            // 
            // Language_Label
            // 
            this.Language_Label.AutoSize = true;
            this.Language_Label.BackColor = System.Drawing.Color.Transparent;
            this.Language_Label.Location = new System.Drawing.Point(18, 64);
            this.Language_Label.Name = "Language_Label";
            this.Language_Label.Size = new System.Drawing.Size(59, 12);
            this.Language_Label.TabIndex = 50;
            this.Language_Label.Text = "Language:";
            // 
            // SavePicturePath_Label
            // 
            this.SavePicturePath_Label.AutoSize = true;
            this.SavePicturePath_Label.BackColor = System.Drawing.Color.Transparent;
            this.SavePicturePath_Label.ForeColor = System.Drawing.Color.Black;
            this.SavePicturePath_Label.Location = new System.Drawing.Point(28, 32);
            this.SavePicturePath_Label.Name = "SavePicturePath_Label";
            this.SavePicturePath_Label.Size = new System.Drawing.Size(113, 12);
            this.SavePicturePath_Label.TabIndex = 51;
            this.SavePicturePath_Label.Text = "Save Picture Path:";
            // 
            // SavePictureFormart_Label
            // 
            this.SavePictureFormart_Label.AutoSize = true;
            this.SavePictureFormart_Label.BackColor = System.Drawing.Color.Transparent;
            this.SavePictureFormart_Label.ForeColor = System.Drawing.Color.Black;
            this.SavePictureFormart_Label.Location = new System.Drawing.Point(28, 64);
            this.SavePictureFormart_Label.Name = "SavePictureFormart_Label";
            this.SavePictureFormart_Label.Size = new System.Drawing.Size(125, 12);
            this.SavePictureFormart_Label.TabIndex = 52;
            this.SavePictureFormart_Label.Text = "Save Picture Format:";
            // 
            // General_Panel
            // 
            this.General_Panel.BackColor = System.Drawing.Color.Transparent;
            this.General_Panel.Controls.Add(this.Language_Combox);
            this.General_Panel.Controls.Add(this.Skin_Combox);
            this.General_Panel.Controls.Add(this.Skin_Label);
            this.General_Panel.Controls.Add(this.Language_Label);
            this.General_Panel.Location = new System.Drawing.Point(18, 167);
            this.General_Panel.Name = "General_Panel";
            this.General_Panel.Size = new System.Drawing.Size(399, 89);
            this.General_Panel.TabIndex = 53;
            // 
            // Language_Combox
            // 
            this.Language_Combox.BackColor = System.Drawing.SystemColors.Window;
            this.Language_Combox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Language_Combox.FormattingEnabled = true;
            this.Language_Combox.Location = new System.Drawing.Point(84, 56);
            this.Language_Combox.Name = "Language_Combox";
            this.Language_Combox.Size = new System.Drawing.Size(280, 20);
            this.Language_Combox.TabIndex = 52;
            // 
            // Skin_Combox
            // 
            this.Skin_Combox.BackColor = System.Drawing.SystemColors.Window;
            this.Skin_Combox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Skin_Combox.FormattingEnabled = true;
            this.Skin_Combox.Location = new System.Drawing.Point(84, 10);
            this.Skin_Combox.Name = "Skin_Combox";
            this.Skin_Combox.Size = new System.Drawing.Size(280, 20);
            this.Skin_Combox.TabIndex = 51;
            // 
            // Formart_Panel
            // 
            this.Formart_Panel.BackColor = System.Drawing.Color.Transparent;
            this.Formart_Panel.Controls.Add(this.ChoosePath_IB);
            this.Formart_Panel.Controls.Add(this.SavePicturePath_Text);
            this.Formart_Panel.Controls.Add(this.SavePictureFormart_Combox);
            this.Formart_Panel.Controls.Add(this.SavePicturePath_Label);
            this.Formart_Panel.Controls.Add(this.SavePictureFormart_Label);
            this.Formart_Panel.Location = new System.Drawing.Point(18, 67);
            this.Formart_Panel.Name = "Formart_Panel";
            this.Formart_Panel.Size = new System.Drawing.Size(388, 94);
            this.Formart_Panel.TabIndex = 54;
            // 
            // ChoosePath_IB
            // 
            this.ChoosePath_IB.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.ChoosePath_IB.BackControlImage = imageType1;
            this.ChoosePath_IB.ButtonState = null;
            this.ChoosePath_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ChoosePath_IB.DisabledImage = null;
            this.ChoosePath_IB.DownImage = null;
            this.ChoosePath_IB.HoverImage = null;
            this.ChoosePath_IB.Location = new System.Drawing.Point(312, 29);
            this.ChoosePath_IB.Name = "ChoosePath_IB";
            this.ChoosePath_IB.NormalImage = null;
            this.ChoosePath_IB.SelectedImage = null;
            this.ChoosePath_IB.Size = new System.Drawing.Size(18, 21);
            this.ChoosePath_IB.TabIndex = 56;
            this.ChoosePath_IB.TabStop = false;
            this.ChoosePath_IB.UpImage = null;
            this.ChoosePath_IB.Click += new System.EventHandler(this.ChoosePath_IB_Click);
            // 
            // SavePicturePath_Text
            // 
            this.SavePicturePath_Text.Location = new System.Drawing.Point(145, 29);
            this.SavePicturePath_Text.Name = "SavePicturePath_Text";
            this.SavePicturePath_Text.Size = new System.Drawing.Size(170, 21);
            this.SavePicturePath_Text.TabIndex = 55;
            this.SavePicturePath_Text.Text = "ㄱ";
            // 
            // SavePictureFormart_Combox
            // 
            this.SavePictureFormart_Combox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SavePictureFormart_Combox.FormattingEnabled = true;
            this.SavePictureFormart_Combox.Location = new System.Drawing.Point(145, 63);
            this.SavePictureFormart_Combox.Name = "SavePictureFormart_Combox";
            this.SavePictureFormart_Combox.Size = new System.Drawing.Size(186, 20);
            this.SavePictureFormart_Combox.TabIndex = 53;
            // 
            // AutoUpdate_Label
            // 
            this.AutoUpdate_Label.AutoSize = true;
            this.AutoUpdate_Label.BackColor = System.Drawing.Color.Transparent;
            this.AutoUpdate_Label.Location = new System.Drawing.Point(109, 282);
            this.AutoUpdate_Label.Name = "AutoUpdate_Label";
            this.AutoUpdate_Label.Size = new System.Drawing.Size(65, 12);
            this.AutoUpdate_Label.TabIndex = 55;
            this.AutoUpdate_Label.Text = "AutoUpdate";
            // 
            // Close_IB
            // 
            this.Close_IB.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Close_IB.BackControlImage = imageType2;
            this.Close_IB.ButtonState = null;
            this.Close_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_IB.DisabledImage = null;
            this.Close_IB.DownImage = null;
            this.Close_IB.HoverImage = null;
            this.Close_IB.Location = new System.Drawing.Point(335, 12);
            this.Close_IB.Name = "Close_IB";
            this.Close_IB.NormalImage = null;
            this.Close_IB.SelectedImage = null;
            this.Close_IB.Size = new System.Drawing.Size(56, 38);
            this.Close_IB.TabIndex = 77;
            this.Close_IB.TabStop = false;
            this.Close_IB.UpImage = null;
            this.Close_IB.Click += new System.EventHandler(this.Close_IB_Click_1);
            // 
            // Cancel_IB
            // 
            this.Cancel_IB.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.Cancel_IB.BackControlImage = imageType3;
            this.Cancel_IB.ButtonState = null;
            this.Cancel_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Cancel_IB.DisabledImage = null;
            this.Cancel_IB.DownImage = null;
            this.Cancel_IB.HoverImage = null;
            this.Cancel_IB.Location = new System.Drawing.Point(335, 263);
            this.Cancel_IB.Name = "Cancel_IB";
            this.Cancel_IB.NormalImage = null;
            this.Cancel_IB.SelectedImage = null;
            this.Cancel_IB.Size = new System.Drawing.Size(56, 38);
            this.Cancel_IB.TabIndex = 80;
            this.Cancel_IB.TabStop = false;
            this.Cancel_IB.UpImage = null;
            this.Cancel_IB.Click += new System.EventHandler(this.Cancel_IB_Click);
            // 
            // OK_IB
            // 
            this.OK_IB.BackColor = System.Drawing.Color.Transparent;
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.OK_IB.BackControlImage = imageType4;
            this.OK_IB.ButtonState = null;
            this.OK_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OK_IB.DisabledImage = null;
            this.OK_IB.DownImage = null;
            this.OK_IB.HoverImage = null;
            this.OK_IB.Location = new System.Drawing.Point(418, 263);
            this.OK_IB.Name = "OK_IB";
            this.OK_IB.NormalImage = null;
            this.OK_IB.SelectedImage = null;
            this.OK_IB.Size = new System.Drawing.Size(56, 38);
            this.OK_IB.TabIndex = 81;
            this.OK_IB.TabStop = false;
            this.OK_IB.UpImage = null;
            this.OK_IB.Click += new System.EventHandler(this.OK_IB_Click);
            // 
            // General_IB
            // 
            this.General_IB.BackColor = System.Drawing.Color.Transparent;
            this.General_IB.Location = new System.Drawing.Point(135, 12);
            this.General_IB.Name = "General_IB";
            this.General_IB.Size = new System.Drawing.Size(64, 35);
            this.General_IB.TabIndex = 82;
            this.General_IB.Click += new System.EventHandler(this.OptionSetting_Click);
            // 
            // Formart_IB
            // 
            this.Formart_IB.BackColor = System.Drawing.Color.Transparent;
            this.Formart_IB.Location = new System.Drawing.Point(206, 12);
            this.Formart_IB.Name = "Formart_IB";
            this.Formart_IB.Size = new System.Drawing.Size(45, 35);
            this.Formart_IB.TabIndex = 83;
            this.Formart_IB.Click += new System.EventHandler(this.OptionSetting_Click);
            // 
            // TitleNameLab
            // 
            this.TitleNameLab.AutoSize = true;
            this.TitleNameLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleNameLab.Location = new System.Drawing.Point(133, 23);
            this.TitleNameLab.Name = "TitleNameLab";
            this.TitleNameLab.Size = new System.Drawing.Size(41, 12);
            this.TitleNameLab.TabIndex = 84;
            this.TitleNameLab.Text = "Option";
            this.TitleNameLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
            this.TitleNameLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
            // 
            // Option
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 329);
            this.Controls.Add(this.TitleNameLab);
            this.Controls.Add(this.Formart_Panel);
            this.Controls.Add(this.Formart_IB);
            this.Controls.Add(this.General_IB);
            this.Controls.Add(this.OK_IB);
            this.Controls.Add(this.Cancel_IB);
            this.Controls.Add(this.Close_IB);
            this.Controls.Add(this.AutoUpdate_Label);
            this.Controls.Add(this.General_Panel);
            this.Controls.Add(this.AutoUpdate_IB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Option";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Option";
            this.Load += new System.EventHandler(this.Option_Load);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.AutoUpdate_IB, 0);
            this.Controls.SetChildIndex(this.General_Panel, 0);
            this.Controls.SetChildIndex(this.AutoUpdate_Label, 0);
            this.Controls.SetChildIndex(this.Close_IB, 0);
            this.Controls.SetChildIndex(this.Cancel_IB, 0);
            this.Controls.SetChildIndex(this.OK_IB, 0);
            this.Controls.SetChildIndex(this.General_IB, 0);
            this.Controls.SetChildIndex(this.Formart_IB, 0);
            this.Controls.SetChildIndex(this.Formart_Panel, 0);
            this.Controls.SetChildIndex(this.TitleNameLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            this.General_Panel.ResumeLayout(false);
            this.General_Panel.PerformLayout();
            this.Formart_Panel.ResumeLayout(false);
            this.Formart_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChoosePath_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_IB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustControls.ImageButton AutoUpdate_IB;
        private System.Windows.Forms.Label Skin_Label;
        private System.Windows.Forms.Label Language_Label;
        private System.Windows.Forms.Label SavePicturePath_Label;
        private System.Windows.Forms.Label SavePictureFormart_Label;
        private System.Windows.Forms.Panel General_Panel;
        private System.Windows.Forms.Panel Formart_Panel;
        private System.Windows.Forms.ComboBox Language_Combox;
        private System.Windows.Forms.ComboBox Skin_Combox;
        private System.Windows.Forms.ComboBox SavePictureFormart_Combox;
        private System.Windows.Forms.Label AutoUpdate_Label;
        private Dradalor.Controls.NewImageButton Close_IB;
        private Dradalor.Controls.NewImageButton Cancel_IB;
        private Dradalor.Controls.NewImageButton OK_IB;
        private Dradalor.Controls.NewImageButton ChoosePath_IB;
        private System.Windows.Forms.TextBox SavePicturePath_Text;
        private CustControls.ImageButton General_IB;
        private CustControls.ImageButton Formart_IB;
        private System.Windows.Forms.Label TitleNameLab;
    }
}
