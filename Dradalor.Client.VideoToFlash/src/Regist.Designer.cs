namespace Dradalor.Client.VideoToFlash
{
    partial class Regist
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Dradalor.Controls.NewImageButton.ImageType imageType1 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType2 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType3 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType4 = new Dradalor.Controls.NewImageButton.ImageType();
            this.LicenseCode_Label = new System.Windows.Forms.Label();
            this.LicenseName_Label = new System.Windows.Forms.Label();
            this.Registernote4_Label = new System.Windows.Forms.Label();
            this.Registernote3_Label = new System.Windows.Forms.Label();
            this.Registernote2_Label = new System.Windows.Forms.Label();
            this.Registernote1_Label = new System.Windows.Forms.Label();
            this.LicenseName_TextBox = new System.Windows.Forms.TextBox();
            this.LicenseCode_TextBox = new System.Windows.Forms.TextBox();
            this.Title_Label = new System.Windows.Forms.Label();
            this.Close_IB = new Dradalor.Controls.NewImageButton();
            this.Register_IB = new Dradalor.Controls.NewImageButton();
            this.OrderLater_IB = new Dradalor.Controls.NewImageButton();
            this.OrderNow_IB = new Dradalor.Controls.NewImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Close_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Register_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderLater_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderNow_IB)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(107, 50);
            // 
            // btn_min
            // 
            this.btn_min.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Visible = false;
            // 
            // LicenseCode_Label
            // 
            this.LicenseCode_Label.AutoSize = true;
            this.LicenseCode_Label.BackColor = System.Drawing.Color.Transparent;
            this.LicenseCode_Label.Location = new System.Drawing.Point(145, 292);
            this.LicenseCode_Label.Name = "LicenseCode_Label";
            this.LicenseCode_Label.Size = new System.Drawing.Size(83, 12);
            this.LicenseCode_Label.TabIndex = 53;
            this.LicenseCode_Label.Text = "License Code:";
            // 
            // LicenseName_Label
            // 
            this.LicenseName_Label.AutoSize = true;
            this.LicenseName_Label.BackColor = System.Drawing.Color.Transparent;
            this.LicenseName_Label.Location = new System.Drawing.Point(145, 216);
            this.LicenseName_Label.Name = "LicenseName_Label";
            this.LicenseName_Label.Size = new System.Drawing.Size(89, 12);
            this.LicenseName_Label.TabIndex = 54;
            this.LicenseName_Label.Text = "License Email:";
            // 
            // Registernote4_Label
            // 
            this.Registernote4_Label.AutoSize = true;
            this.Registernote4_Label.BackColor = System.Drawing.Color.Transparent;
            this.Registernote4_Label.Location = new System.Drawing.Point(145, 158);
            this.Registernote4_Label.Name = "Registernote4_Label";
            this.Registernote4_Label.Size = new System.Drawing.Size(155, 12);
            this.Registernote4_Label.TabIndex = 55;
            this.Registernote4_Label.Text = "3. Free technical support";
            // 
            // Registernote3_Label
            // 
            this.Registernote3_Label.AutoSize = true;
            this.Registernote3_Label.BackColor = System.Drawing.Color.Transparent;
            this.Registernote3_Label.Location = new System.Drawing.Point(145, 129);
            this.Registernote3_Label.Name = "Registernote3_Label";
            this.Registernote3_Label.Size = new System.Drawing.Size(143, 12);
            this.Registernote3_Label.TabIndex = 56;
            this.Registernote3_Label.Text = "2. Free upgrade support";
            // 
            // Registernote2_Label
            // 
            this.Registernote2_Label.AutoSize = true;
            this.Registernote2_Label.BackColor = System.Drawing.Color.Transparent;
            this.Registernote2_Label.Location = new System.Drawing.Point(145, 104);
            this.Registernote2_Label.Name = "Registernote2_Label";
            this.Registernote2_Label.Size = new System.Drawing.Size(161, 12);
            this.Registernote2_Label.TabIndex = 57;
            this.Registernote2_Label.Text = "1. No watermark limitation";
            // 
            // Registernote1_Label
            // 
            this.Registernote1_Label.AutoSize = true;
            this.Registernote1_Label.BackColor = System.Drawing.Color.Transparent;
            this.Registernote1_Label.Location = new System.Drawing.Point(145, 67);
            this.Registernote1_Label.Name = "Registernote1_Label";
            this.Registernote1_Label.Size = new System.Drawing.Size(239, 12);
            this.Registernote1_Label.TabIndex = 58;
            this.Registernote1_Label.Text = "Official  version for registered  user:";
            // 
            // LicenseName_TextBox
            // 
            this.LicenseName_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LicenseName_TextBox.ForeColor = System.Drawing.Color.Black;
            this.LicenseName_TextBox.Location = new System.Drawing.Point(147, 232);
            this.LicenseName_TextBox.Name = "LicenseName_TextBox";
            this.LicenseName_TextBox.Size = new System.Drawing.Size(377, 21);
            this.LicenseName_TextBox.TabIndex = 62;
            // 
            // LicenseCode_TextBox
            // 
            this.LicenseCode_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LicenseCode_TextBox.Location = new System.Drawing.Point(147, 307);
            this.LicenseCode_TextBox.Name = "LicenseCode_TextBox";
            this.LicenseCode_TextBox.Size = new System.Drawing.Size(377, 21);
            this.LicenseCode_TextBox.TabIndex = 63;
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.Location = new System.Drawing.Point(123, 9);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(41, 12);
            this.Title_Label.TabIndex = 65;
            this.Title_Label.Text = "Regist";
            this.Title_Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
            this.Title_Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
            // 
            // Close_IB
            // 
            this.Close_IB.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.Close_IB.BackControlImage = imageType1;
            this.Close_IB.ButtonState = null;
            this.Close_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_IB.DisabledImage = null;
            this.Close_IB.DownImage = null;
            this.Close_IB.HoverImage = null;
            this.Close_IB.Location = new System.Drawing.Point(588, 12);
            this.Close_IB.Name = "Close_IB";
            this.Close_IB.NormalImage = null;
            this.Close_IB.SelectedImage = null;
            this.Close_IB.Size = new System.Drawing.Size(41, 35);
            this.Close_IB.TabIndex = 66;
            this.Close_IB.TabStop = false;
            this.Close_IB.UpImage = null;
            this.Close_IB.Click += new System.EventHandler(this.OrderLater_IB_Click);
            // 
            // Register_IB
            // 
            this.Register_IB.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Register_IB.BackControlImage = imageType2;
            this.Register_IB.ButtonState = null;
            this.Register_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Register_IB.DisabledImage = null;
            this.Register_IB.DownImage = null;
            this.Register_IB.HoverImage = null;
            this.Register_IB.Location = new System.Drawing.Point(539, 373);
            this.Register_IB.Name = "Register_IB";
            this.Register_IB.NormalImage = null;
            this.Register_IB.SelectedImage = null;
            this.Register_IB.Size = new System.Drawing.Size(90, 35);
            this.Register_IB.TabIndex = 67;
            this.Register_IB.TabStop = false;
            this.Register_IB.UpImage = null;
            this.Register_IB.Click += new System.EventHandler(this.Register_IB_Click);
            // 
            // OrderLater_IB
            // 
            this.OrderLater_IB.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.OrderLater_IB.BackControlImage = imageType3;
            this.OrderLater_IB.ButtonState = null;
            this.OrderLater_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OrderLater_IB.DisabledImage = null;
            this.OrderLater_IB.DownImage = null;
            this.OrderLater_IB.HoverImage = null;
            this.OrderLater_IB.Location = new System.Drawing.Point(36, 373);
            this.OrderLater_IB.Name = "OrderLater_IB";
            this.OrderLater_IB.NormalImage = null;
            this.OrderLater_IB.SelectedImage = null;
            this.OrderLater_IB.Size = new System.Drawing.Size(90, 35);
            this.OrderLater_IB.TabIndex = 68;
            this.OrderLater_IB.TabStop = false;
            this.OrderLater_IB.UpImage = null;
            this.OrderLater_IB.Click += new System.EventHandler(this.OrderLater_IB_Click);
            // 
            // OrderNow_IB
            // 
            this.OrderNow_IB.BackColor = System.Drawing.Color.Transparent;
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.OrderNow_IB.BackControlImage = imageType4;
            this.OrderNow_IB.ButtonState = null;
            this.OrderNow_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OrderNow_IB.DisabledImage = null;
            this.OrderNow_IB.DownImage = null;
            this.OrderNow_IB.HoverImage = null;
            this.OrderNow_IB.Location = new System.Drawing.Point(300, 373);
            this.OrderNow_IB.Name = "OrderNow_IB";
            this.OrderNow_IB.NormalImage = null;
            this.OrderNow_IB.SelectedImage = null;
            this.OrderNow_IB.Size = new System.Drawing.Size(90, 35);
            this.OrderNow_IB.TabIndex = 69;
            this.OrderNow_IB.TabStop = false;
            this.OrderNow_IB.UpImage = null;
            this.OrderNow_IB.Click += new System.EventHandler(this.OrderNow_IB_Click);
            // 
            // Regist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 420);
            this.Controls.Add(this.LicenseName_TextBox);
            this.Controls.Add(this.OrderNow_IB);
            this.Controls.Add(this.OrderLater_IB);
            this.Controls.Add(this.Register_IB);
            this.Controls.Add(this.Close_IB);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(this.LicenseCode_TextBox);
            this.Controls.Add(this.Registernote1_Label);
            this.Controls.Add(this.Registernote2_Label);
            this.Controls.Add(this.Registernote3_Label);
            this.Controls.Add(this.Registernote4_Label);
            this.Controls.Add(this.LicenseName_Label);
            this.Controls.Add(this.LicenseCode_Label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Regist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registration";
            this.Load += new System.EventHandler(this.Regist_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.LicenseCode_Label, 0);
            this.Controls.SetChildIndex(this.LicenseName_Label, 0);
            this.Controls.SetChildIndex(this.Registernote4_Label, 0);
            this.Controls.SetChildIndex(this.Registernote3_Label, 0);
            this.Controls.SetChildIndex(this.Registernote2_Label, 0);
            this.Controls.SetChildIndex(this.Registernote1_Label, 0);
            this.Controls.SetChildIndex(this.LicenseCode_TextBox, 0);
            this.Controls.SetChildIndex(this.Title_Label, 0);
            this.Controls.SetChildIndex(this.Close_IB, 0);
            this.Controls.SetChildIndex(this.Register_IB, 0);
            this.Controls.SetChildIndex(this.OrderLater_IB, 0);
            this.Controls.SetChildIndex(this.OrderNow_IB, 0);
            this.Controls.SetChildIndex(this.LicenseName_TextBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Close_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Register_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderLater_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderNow_IB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LicenseCode_Label;
        private System.Windows.Forms.Label LicenseName_Label;
        private System.Windows.Forms.Label Registernote3_Label;
        private System.Windows.Forms.Label Registernote2_Label;
        private System.Windows.Forms.Label Registernote1_Label;
        private System.Windows.Forms.TextBox LicenseName_TextBox;
        private System.Windows.Forms.TextBox LicenseCode_TextBox;
        private System.Windows.Forms.Label Title_Label;
        private System.Windows.Forms.Label Registernote4_Label;
        private Dradalor.Controls.NewImageButton Close_IB;
        private Dradalor.Controls.NewImageButton Register_IB;
        private Dradalor.Controls.NewImageButton OrderLater_IB;
        private Dradalor.Controls.NewImageButton OrderNow_IB;
    }
}
