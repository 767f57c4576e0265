namespace PublicUntility
{
    partial class ImagePreviewList
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Dradalor.Controls.NewImageButton.ImageType rightImageType = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType leftImageType = new Dradalor.Controls.NewImageButton.ImageType();
            this.RollPic = new System.Windows.Forms.PictureBox();
            this.ImageMoveTimer = new System.Windows.Forms.Timer(this.components);
            this.RightBtn = new Dradalor.Controls.NewImageButton();
            this.LeftBtn = new Dradalor.Controls.NewImageButton();
            this.ImageBorderPan = new Dradalor.Controls.DoubleBufferedPanel();
            this.DeleteBtn = new Dradalor.Controls.ImageButton();
            this.ShowPicPanel = new Dradalor.Controls.DoubleBufferedPanel();
            ((System.ComponentModel.ISupportInitialize)(this.RollPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftBtn)).BeginInit();
            this.ImageBorderPan.SuspendLayout();
            this.SuspendLayout();
            // 
            // RollPic
            // 
            this.RollPic.BackColor = System.Drawing.Color.Transparent;
            this.RollPic.Location = new System.Drawing.Point(58, 122);
            this.RollPic.Name = "RollPic";
            this.RollPic.Size = new System.Drawing.Size(101, 13);
            this.RollPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.RollPic.TabIndex = 135;
            this.RollPic.TabStop = false;
            this.RollPic.Visible = false;
            this.RollPic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RollPic_MouseDown);
            this.RollPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RollPic_MouseMove);
            this.RollPic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RollPic_MouseUp);
            // 
            // ImageMoveTimer
            // 
            this.ImageMoveTimer.Interval = 50;
            this.ImageMoveTimer.Tick += new System.EventHandler(this.ImageMoveTimer_Tick);
            // 
            // RightBtn
            // 
            this.RightBtn.BackColor = System.Drawing.Color.Transparent;
            rightImageType.DisableImage = null;
            rightImageType.DownImage = null;
            rightImageType.HoverImage = null;
            rightImageType.NormalImage = null;
            rightImageType.UpImage = null;
            this.RightBtn.BackControlImage = rightImageType;
            this.RightBtn.ButtonState = null;
            this.RightBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.RightBtn.DisabledImage = null;
            this.RightBtn.DownImage = null;
            this.RightBtn.HoverImage = null;
            this.RightBtn.Location = new System.Drawing.Point(543, 29);
            this.RightBtn.Name = "RightBtn";
            this.RightBtn.NormalImage = null;
            this.RightBtn.SelectedImage = null;
            this.RightBtn.Size = new System.Drawing.Size(37, 74);
            this.RightBtn.TabIndex = 139;
            this.RightBtn.TabStop = false;
            this.RightBtn.UpImage = null;
            this.RightBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RightBtn_MouseDown);
            // 
            // LeftBtn
            // 
            this.LeftBtn.BackColor = System.Drawing.Color.Transparent;
            leftImageType.DisableImage = null;
            leftImageType.DownImage = null;
            leftImageType.HoverImage = null;
            leftImageType.NormalImage = null;
            leftImageType.UpImage = null;
            this.LeftBtn.BackControlImage = leftImageType;
            this.LeftBtn.ButtonState = null;
            this.LeftBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.LeftBtn.DisabledImage = null;
            this.LeftBtn.DownImage = null;
            this.LeftBtn.HoverImage = null;
            this.LeftBtn.Location = new System.Drawing.Point(6, 29);
            this.LeftBtn.Name = "LeftBtn";
            this.LeftBtn.NormalImage = null;
            this.LeftBtn.SelectedImage = null;
            this.LeftBtn.Size = new System.Drawing.Size(37, 74);
            this.LeftBtn.TabIndex = 138;
            this.LeftBtn.TabStop = false;
            this.LeftBtn.UpImage = null;
            this.LeftBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LeftBtn_MouseDown);
            // 
            // ImageBorderPan
            // 
            this.ImageBorderPan.BackColor = System.Drawing.Color.Transparent;
            this.ImageBorderPan.Controls.Add(this.DeleteBtn);
            this.ImageBorderPan.Controls.Add(this.ShowPicPanel);
            this.ImageBorderPan.Location = new System.Drawing.Point(80, 17);
            this.ImageBorderPan.Name = "ImageBorderPan";
            this.ImageBorderPan.Size = new System.Drawing.Size(347, 86);
            this.ImageBorderPan.TabIndex = 137;
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.BackColor = System.Drawing.Color.Transparent;
            this.DeleteBtn.ButtonIcon = null;
            this.DeleteBtn.Caption = "DeleteBtn";
            this.DeleteBtn.LabHint = true;
            this.DeleteBtn.Location = new System.Drawing.Point(248, 3);
            this.DeleteBtn.MouDisabled = null;
            this.DeleteBtn.MouDisabledB = null;
            this.DeleteBtn.MouMouseDown = null;
            this.DeleteBtn.MouMouseDownB = null;
            this.DeleteBtn.MouMouseOn = null;
            this.DeleteBtn.MouMouseOnB = null;
            this.DeleteBtn.MouNormal = null;
            this.DeleteBtn.MouNormalB = null;
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.Selected = false;
            this.DeleteBtn.SelectedImage = null;
            this.DeleteBtn.SetTip = "";
            this.DeleteBtn.ShowCaption = true;
            this.DeleteBtn.ShowIcon = false;
            this.DeleteBtn.Size = new System.Drawing.Size(65, 24);
            this.DeleteBtn.TabIndex = 134;
            this.DeleteBtn.TextMove = true;
            this.DeleteBtn.Visible = false;
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
            // 
            // ShowPicPanel
            // 
            this.ShowPicPanel.BackColor = System.Drawing.Color.Transparent;
            this.ShowPicPanel.Location = new System.Drawing.Point(32, 12);
            this.ShowPicPanel.Name = "ShowPicPanel";
            this.ShowPicPanel.Size = new System.Drawing.Size(82, 62);
            this.ShowPicPanel.TabIndex = 136;
            this.ShowPicPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ShowPicPanel_Paint);
            // 
            // ImagePreviewList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RightBtn);
            this.Controls.Add(this.LeftBtn);
            this.Controls.Add(this.ImageBorderPan);
            this.Controls.Add(this.RollPic);
            this.Name = "ImagePreviewList";
            this.Size = new System.Drawing.Size(583, 138);
            this.Load += new System.EventHandler(this.ImagePreviewList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RollPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftBtn)).EndInit();
            this.ImageBorderPan.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public Dradalor.Controls.ImageButton DeleteBtn;
        public System.Windows.Forms.PictureBox RollPic;
        public Dradalor.Controls.DoubleBufferedPanel ShowPicPanel;
        private System.Windows.Forms.Timer ImageMoveTimer;
        public Dradalor.Controls.DoubleBufferedPanel ImageBorderPan;
        private Dradalor.Controls.NewImageButton LeftBtn;
        private Dradalor.Controls.NewImageButton RightBtn;
    }
}
