namespace Dradalor.Client.VideoToFlash
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            Dradalor.Controls.NewImageButton.ImageType imageType1 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType2 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType3 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType4 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType5 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType6 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType7 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType8 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType9 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType10 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType11 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType12 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType13 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType14 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType15 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType16 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType17 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType18 = new Dradalor.Controls.NewImageButton.ImageType();
            this.lblOutPut = new System.Windows.Forms.Label();
            this.Player_Panel = new System.Windows.Forms.Panel();
            this.Warn_Panel = new System.Windows.Forms.Panel();
            this.Title_Label = new System.Windows.Forms.Label();
            this.MainForm_Progressbar = new Dradalor.Controls.PlayProgressBar();
            this.ProgressBar_Scoll = new System.Windows.Forms.Timer(this.components);
            this.AddVideo_IB = new Dradalor.Controls.NewImageButton();
            this.Customize_IB = new Dradalor.Controls.NewImageButton();
            this.Preview_IB = new Dradalor.Controls.NewImageButton();
            this.Regist_IB = new Dradalor.Controls.NewImageButton();
            this.Purchase_IB = new Dradalor.Controls.NewImageButton();
            this.Play_IB = new Dradalor.Controls.NewImageButton();
            this.Pause_IB = new Dradalor.Controls.NewImageButton();
            this.Stop_IB = new Dradalor.Controls.NewImageButton();
            this.Photo_IB = new Dradalor.Controls.NewImageButton();
            this.Choose_IB = new Dradalor.Controls.NewImageButton();
            this.Convert_IB = new Dradalor.Controls.NewImageButton();
            this.Open_IB = new Dradalor.Controls.NewImageButton();
            this.ChooseFilePath_IB = new Dradalor.Controls.NewImageButton();
            this.Close_IB = new Dradalor.Controls.NewImageButton();
            this.Min_IB = new Dradalor.Controls.NewImageButton();
            this.Menu_IB = new Dradalor.Controls.NewImageButton();
            this.Next_IB = new Dradalor.Controls.NewImageButton();
            this.Up_IB = new Dradalor.Controls.NewImageButton();
            this.lbl_time = new System.Windows.Forms.Label();
            this.Volumn_PicBox = new System.Windows.Forms.PictureBox();
            this.Volumn_Track = new Dradalor.Controls.PlayProgressBar();
            this.Menu_ContextStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.UpDate_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.Option_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Help_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Support_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Purchase_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Register_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Homepage_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.About_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Merge_IB = new CustControls.ImageButton();
            this.Slide_IB = new CustControls.ImageButton();
            this.Single_IB = new CustControls.ImageButton();
            this.lblFileName = new LORMETO.Controls.LORMETOLabel();
            this.cms_rightClickItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_clearall = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_customize = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_clip = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_slide = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_merge = new System.Windows.Forms.ToolStripMenuItem();
            this.txtOutputFilePath = new LORMETO.Controls.LORMETOLabel();
            this.playListView = new PublicUntility.PlayListView();
            this.colFileName = new Aga.Controls.Tree.TreeColumn();
            this.colOriginal = new Aga.Controls.Tree.TreeColumn();
            this.colTrimmed = new Aga.Controls.Tree.TreeColumn();
            this.colDestination = new Aga.Controls.Tree.TreeColumn();
            this.nodeCheckBox1 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeIcon1 = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AddVideo_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Customize_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Preview_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regist_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Purchase_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Play_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Photo_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Choose_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Convert_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Open_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChooseFilePath_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Min_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menu_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Next_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Up_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Volumn_PicBox)).BeginInit();
            this.Menu_ContextStrip.SuspendLayout();
            this.cms_rightClickItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_min
            // 
            this.btn_min.Size = new System.Drawing.Size(48, 33);
            this.btn_min.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Size = new System.Drawing.Size(48, 35);
            this.btn_close.Visible = false;
            // 
            // lblOutPut
            // 
            this.lblOutPut.AutoSize = true;
            this.lblOutPut.BackColor = System.Drawing.Color.Transparent;
            this.lblOutPut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOutPut.Location = new System.Drawing.Point(262, 493);
            this.lblOutPut.Name = "lblOutPut";
            this.lblOutPut.Size = new System.Drawing.Size(41, 12);
            this.lblOutPut.TabIndex = 10;
            this.lblOutPut.Text = "Output";
            // 
            // Player_Panel
            // 
            this.Player_Panel.BackColor = System.Drawing.Color.Black;
            this.Player_Panel.Location = new System.Drawing.Point(806, 136);
            this.Player_Panel.Name = "Player_Panel";
            this.Player_Panel.Size = new System.Drawing.Size(117, 88);
            this.Player_Panel.TabIndex = 47;
            // 
            // Warn_Panel
            // 
            this.Warn_Panel.Location = new System.Drawing.Point(102, 380);
            this.Warn_Panel.Name = "Warn_Panel";
            this.Warn_Panel.Size = new System.Drawing.Size(200, 100);
            this.Warn_Panel.TabIndex = 81;
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.Location = new System.Drawing.Point(152, 23);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(203, 12);
            this.Title_Label.TabIndex = 84;
            this.Title_Label.Text = "EvreTix Video To Flash Convert";
            this.Title_Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
            this.Title_Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
            // 
            // MainForm_Progressbar
            // 
            this.MainForm_Progressbar.AlwayChangeValue = false;
            this.MainForm_Progressbar.AlwayShowProgressBtn = false;
            this.MainForm_Progressbar.BackColor = System.Drawing.Color.Transparent;
            this.MainForm_Progressbar.CanChangeProgressByMouse = true;
            this.MainForm_Progressbar.ElementOffset_X = 7;
            this.MainForm_Progressbar.ForeColor = System.Drawing.Color.Yellow;
            this.MainForm_Progressbar.ForeImage = null;
            this.MainForm_Progressbar.Location = new System.Drawing.Point(749, 274);
            this.MainForm_Progressbar.MaxValue = 100L;
            this.MainForm_Progressbar.Name = "MainForm_Progressbar";
            this.MainForm_Progressbar.ProgressBackImage = null;
            this.MainForm_Progressbar.ProgressHeight = 0;
            this.MainForm_Progressbar.ProgressWidth = 184;
            this.MainForm_Progressbar.Size = new System.Drawing.Size(198, 14);
            this.MainForm_Progressbar.TabIndex = 83;
            this.MainForm_Progressbar.Value = 0L;
            this.MainForm_Progressbar.ValueBtnColor = System.Drawing.Color.Transparent;
            this.MainForm_Progressbar.ValueBtnImage = null;
            this.MainForm_Progressbar.ValueBtnRectangle = new System.Drawing.Rectangle(0, 0, 14, 14);
            this.MainForm_Progressbar.ValueImageBtnDefault = null;
            this.MainForm_Progressbar.ValueImageBtnDisabled = null;
            this.MainForm_Progressbar.ValueImageBtnDown = null;
            this.MainForm_Progressbar.ValueImageBtnOn = null;
            this.MainForm_Progressbar.DragValueChanged += new Dradalor.Controls.PlayProgressBar.DragValueChangedHandler(this.MainForm_Progressbar_DragValueChanged);
            // 
            // ProgressBar_Scoll
            // 
            this.ProgressBar_Scoll.Interval = 1000;
            this.ProgressBar_Scoll.Tick += new System.EventHandler(this.ProgressBar_Scoll_Tick);
            // 
            // AddVideo_IB
            // 
            this.AddVideo_IB.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.AddVideo_IB.BackControlImage = imageType1;
            this.AddVideo_IB.ButtonState = null;
            this.AddVideo_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.AddVideo_IB.DisabledImage = null;
            this.AddVideo_IB.DownImage = null;
            this.AddVideo_IB.HoverImage = null;
            this.AddVideo_IB.Location = new System.Drawing.Point(85, 38);
            this.AddVideo_IB.Name = "AddVideo_IB";
            this.AddVideo_IB.NormalImage = null;
            this.AddVideo_IB.SelectedImage = null;
            this.AddVideo_IB.Size = new System.Drawing.Size(100, 35);
            this.AddVideo_IB.TabIndex = 87;
            this.AddVideo_IB.TabStop = false;
            this.AddVideo_IB.UpImage = null;
            this.AddVideo_IB.Click += new System.EventHandler(this.AddVideo_IB_Click);
            // 
            // Customize_IB
            // 
            this.Customize_IB.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Customize_IB.BackControlImage = imageType2;
            this.Customize_IB.ButtonState = null;
            this.Customize_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Customize_IB.DisabledImage = null;
            this.Customize_IB.DownImage = null;
            this.Customize_IB.HoverImage = null;
            this.Customize_IB.Location = new System.Drawing.Point(210, 38);
            this.Customize_IB.Name = "Customize_IB";
            this.Customize_IB.NormalImage = null;
            this.Customize_IB.SelectedImage = null;
            this.Customize_IB.Size = new System.Drawing.Size(100, 35);
            this.Customize_IB.TabIndex = 88;
            this.Customize_IB.TabStop = false;
            this.Customize_IB.UpImage = null;
            this.Customize_IB.Click += new System.EventHandler(this.Customize_IB_Click);
            // 
            // Preview_IB
            // 
            this.Preview_IB.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.Preview_IB.BackControlImage = imageType3;
            this.Preview_IB.ButtonState = null;
            this.Preview_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Preview_IB.DisabledImage = null;
            this.Preview_IB.DownImage = null;
            this.Preview_IB.HoverImage = null;
            this.Preview_IB.Location = new System.Drawing.Point(327, 38);
            this.Preview_IB.Name = "Preview_IB";
            this.Preview_IB.NormalImage = null;
            this.Preview_IB.SelectedImage = null;
            this.Preview_IB.Size = new System.Drawing.Size(100, 35);
            this.Preview_IB.TabIndex = 89;
            this.Preview_IB.TabStop = false;
            this.Preview_IB.UpImage = null;
            this.Preview_IB.Click += new System.EventHandler(this.Previews_IB_Click);
            // 
            // Regist_IB
            // 
            this.Regist_IB.BackColor = System.Drawing.Color.Transparent;
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.Regist_IB.BackControlImage = imageType4;
            this.Regist_IB.ButtonState = null;
            this.Regist_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Regist_IB.DisabledImage = null;
            this.Regist_IB.DownImage = null;
            this.Regist_IB.HoverImage = null;
            this.Regist_IB.Location = new System.Drawing.Point(626, 38);
            this.Regist_IB.Name = "Regist_IB";
            this.Regist_IB.NormalImage = null;
            this.Regist_IB.SelectedImage = null;
            this.Regist_IB.Size = new System.Drawing.Size(100, 35);
            this.Regist_IB.TabIndex = 91;
            this.Regist_IB.TabStop = false;
            this.Regist_IB.UpImage = null;
            this.Regist_IB.Click += new System.EventHandler(this.Register_Button_Click);
            // 
            // Purchase_IB
            // 
            this.Purchase_IB.BackColor = System.Drawing.Color.Transparent;
            imageType5.DisableImage = null;
            imageType5.DownImage = null;
            imageType5.HoverImage = null;
            imageType5.NormalImage = null;
            imageType5.UpImage = null;
            this.Purchase_IB.BackControlImage = imageType5;
            this.Purchase_IB.ButtonState = null;
            this.Purchase_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Purchase_IB.DisabledImage = null;
            this.Purchase_IB.DownImage = null;
            this.Purchase_IB.HoverImage = null;
            this.Purchase_IB.Location = new System.Drawing.Point(742, 51);
            this.Purchase_IB.Name = "Purchase_IB";
            this.Purchase_IB.NormalImage = null;
            this.Purchase_IB.SelectedImage = null;
            this.Purchase_IB.Size = new System.Drawing.Size(100, 35);
            this.Purchase_IB.TabIndex = 92;
            this.Purchase_IB.TabStop = false;
            this.Purchase_IB.UpImage = null;
            this.Purchase_IB.Click += new System.EventHandler(this.Purchase_Button_Click);
            // 
            // Play_IB
            // 
            this.Play_IB.BackColor = System.Drawing.Color.Transparent;
            imageType6.DisableImage = null;
            imageType6.DownImage = null;
            imageType6.HoverImage = null;
            imageType6.NormalImage = null;
            imageType6.UpImage = null;
            this.Play_IB.BackControlImage = imageType6;
            this.Play_IB.ButtonState = null;
            this.Play_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Play_IB.DisabledImage = null;
            this.Play_IB.DownImage = null;
            this.Play_IB.HoverImage = null;
            this.Play_IB.Location = new System.Drawing.Point(1041, 110);
            this.Play_IB.Name = "Play_IB";
            this.Play_IB.NormalImage = null;
            this.Play_IB.SelectedImage = null;
            this.Play_IB.Size = new System.Drawing.Size(100, 35);
            this.Play_IB.TabIndex = 98;
            this.Play_IB.TabStop = false;
            this.Play_IB.UpImage = null;
            this.Play_IB.Click += new System.EventHandler(this.Play_IB_Click);
            // 
            // Pause_IB
            // 
            this.Pause_IB.BackColor = System.Drawing.Color.Transparent;
            imageType7.DisableImage = null;
            imageType7.DownImage = null;
            imageType7.HoverImage = null;
            imageType7.NormalImage = null;
            imageType7.UpImage = null;
            this.Pause_IB.BackControlImage = imageType7;
            this.Pause_IB.ButtonState = null;
            this.Pause_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Pause_IB.DisabledImage = null;
            this.Pause_IB.DownImage = null;
            this.Pause_IB.HoverImage = null;
            this.Pause_IB.Location = new System.Drawing.Point(1041, 157);
            this.Pause_IB.Name = "Pause_IB";
            this.Pause_IB.NormalImage = null;
            this.Pause_IB.SelectedImage = null;
            this.Pause_IB.Size = new System.Drawing.Size(100, 35);
            this.Pause_IB.TabIndex = 99;
            this.Pause_IB.TabStop = false;
            this.Pause_IB.UpImage = null;
            this.Pause_IB.Click += new System.EventHandler(this.Pause_IB_Click);
            // 
            // Stop_IB
            // 
            this.Stop_IB.BackColor = System.Drawing.Color.Transparent;
            imageType8.DisableImage = null;
            imageType8.DownImage = null;
            imageType8.HoverImage = null;
            imageType8.NormalImage = null;
            imageType8.UpImage = null;
            this.Stop_IB.BackControlImage = imageType8;
            this.Stop_IB.ButtonState = null;
            this.Stop_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Stop_IB.DisabledImage = null;
            this.Stop_IB.DownImage = null;
            this.Stop_IB.HoverImage = null;
            this.Stop_IB.Location = new System.Drawing.Point(1041, 204);
            this.Stop_IB.Name = "Stop_IB";
            this.Stop_IB.NormalImage = null;
            this.Stop_IB.SelectedImage = null;
            this.Stop_IB.Size = new System.Drawing.Size(100, 35);
            this.Stop_IB.TabIndex = 100;
            this.Stop_IB.TabStop = false;
            this.Stop_IB.UpImage = null;
            this.Stop_IB.Click += new System.EventHandler(this.Stop_IB_Click);
            // 
            // Photo_IB
            // 
            this.Photo_IB.BackColor = System.Drawing.Color.Transparent;
            imageType9.DisableImage = null;
            imageType9.DownImage = null;
            imageType9.HoverImage = null;
            imageType9.NormalImage = null;
            imageType9.UpImage = null;
            this.Photo_IB.BackControlImage = imageType9;
            this.Photo_IB.ButtonState = null;
            this.Photo_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Photo_IB.DisabledImage = null;
            this.Photo_IB.DownImage = null;
            this.Photo_IB.HoverImage = null;
            this.Photo_IB.Location = new System.Drawing.Point(1041, 339);
            this.Photo_IB.Name = "Photo_IB";
            this.Photo_IB.NormalImage = null;
            this.Photo_IB.SelectedImage = null;
            this.Photo_IB.Size = new System.Drawing.Size(100, 35);
            this.Photo_IB.TabIndex = 101;
            this.Photo_IB.TabStop = false;
            this.Photo_IB.UpImage = null;
            this.Photo_IB.Click += new System.EventHandler(this.Photo_IB_Click);
            // 
            // Choose_IB
            // 
            this.Choose_IB.BackColor = System.Drawing.Color.Transparent;
            imageType10.DisableImage = null;
            imageType10.DownImage = null;
            imageType10.HoverImage = null;
            imageType10.NormalImage = null;
            imageType10.UpImage = null;
            this.Choose_IB.BackControlImage = imageType10;
            this.Choose_IB.ButtonState = null;
            this.Choose_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Choose_IB.DisabledImage = null;
            this.Choose_IB.DownImage = null;
            this.Choose_IB.HoverImage = null;
            this.Choose_IB.Location = new System.Drawing.Point(1041, 386);
            this.Choose_IB.Name = "Choose_IB";
            this.Choose_IB.NormalImage = null;
            this.Choose_IB.SelectedImage = null;
            this.Choose_IB.Size = new System.Drawing.Size(100, 35);
            this.Choose_IB.TabIndex = 102;
            this.Choose_IB.TabStop = false;
            this.Choose_IB.UpImage = null;
            this.Choose_IB.Click += new System.EventHandler(this.Choose_IB_Click);
            // 
            // Convert_IB
            // 
            this.Convert_IB.BackColor = System.Drawing.Color.Transparent;
            imageType11.DisableImage = null;
            imageType11.DownImage = null;
            imageType11.HoverImage = null;
            imageType11.NormalImage = null;
            imageType11.UpImage = null;
            this.Convert_IB.BackControlImage = imageType11;
            this.Convert_IB.ButtonState = null;
            this.Convert_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Convert_IB.DisabledImage = null;
            this.Convert_IB.DownImage = null;
            this.Convert_IB.HoverImage = null;
            this.Convert_IB.Location = new System.Drawing.Point(872, 366);
            this.Convert_IB.Name = "Convert_IB";
            this.Convert_IB.NormalImage = null;
            this.Convert_IB.SelectedImage = null;
            this.Convert_IB.Size = new System.Drawing.Size(157, 114);
            this.Convert_IB.TabIndex = 103;
            this.Convert_IB.TabStop = false;
            this.Convert_IB.UpImage = null;
            this.Convert_IB.Click += new System.EventHandler(this.Convert_IB_Click);
            // 
            // Open_IB
            // 
            this.Open_IB.BackColor = System.Drawing.Color.Transparent;
            imageType12.DisableImage = null;
            imageType12.DownImage = null;
            imageType12.HoverImage = null;
            imageType12.NormalImage = null;
            imageType12.UpImage = null;
            this.Open_IB.BackControlImage = imageType12;
            this.Open_IB.ButtonState = null;
            this.Open_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Open_IB.DisabledImage = null;
            this.Open_IB.DownImage = null;
            this.Open_IB.HoverImage = null;
            this.Open_IB.Location = new System.Drawing.Point(574, 436);
            this.Open_IB.Name = "Open_IB";
            this.Open_IB.NormalImage = null;
            this.Open_IB.SelectedImage = null;
            this.Open_IB.Size = new System.Drawing.Size(34, 35);
            this.Open_IB.TabIndex = 104;
            this.Open_IB.TabStop = false;
            this.Open_IB.UpImage = null;
            this.Open_IB.Click += new System.EventHandler(this.Open_IB_Click);
            // 
            // ChooseFilePath_IB
            // 
            this.ChooseFilePath_IB.BackColor = System.Drawing.Color.Transparent;
            imageType13.DisableImage = null;
            imageType13.DownImage = null;
            imageType13.HoverImage = null;
            imageType13.NormalImage = null;
            imageType13.UpImage = null;
            this.ChooseFilePath_IB.BackControlImage = imageType13;
            this.ChooseFilePath_IB.ButtonState = null;
            this.ChooseFilePath_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ChooseFilePath_IB.DisabledImage = null;
            this.ChooseFilePath_IB.DownImage = null;
            this.ChooseFilePath_IB.HoverImage = null;
            this.ChooseFilePath_IB.Location = new System.Drawing.Point(518, 484);
            this.ChooseFilePath_IB.Name = "ChooseFilePath_IB";
            this.ChooseFilePath_IB.NormalImage = null;
            this.ChooseFilePath_IB.SelectedImage = null;
            this.ChooseFilePath_IB.Size = new System.Drawing.Size(34, 35);
            this.ChooseFilePath_IB.TabIndex = 105;
            this.ChooseFilePath_IB.TabStop = false;
            this.ChooseFilePath_IB.UpImage = null;
            this.ChooseFilePath_IB.Click += new System.EventHandler(this.ChooseFilePath_IB_Click);
            // 
            // Close_IB
            // 
            this.Close_IB.BackColor = System.Drawing.Color.Transparent;
            imageType14.DisableImage = null;
            imageType14.DownImage = null;
            imageType14.HoverImage = null;
            imageType14.NormalImage = null;
            imageType14.UpImage = null;
            this.Close_IB.BackControlImage = imageType14;
            this.Close_IB.ButtonState = null;
            this.Close_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_IB.DisabledImage = null;
            this.Close_IB.DownImage = null;
            this.Close_IB.HoverImage = null;
            this.Close_IB.Location = new System.Drawing.Point(969, 6);
            this.Close_IB.Name = "Close_IB";
            this.Close_IB.NormalImage = null;
            this.Close_IB.SelectedImage = null;
            this.Close_IB.Size = new System.Drawing.Size(21, 35);
            this.Close_IB.TabIndex = 106;
            this.Close_IB.TabStop = false;
            this.Close_IB.UpImage = null;
            this.Close_IB.Click += new System.EventHandler(this.Close_IB_Click);
            // 
            // Min_IB
            // 
            this.Min_IB.BackColor = System.Drawing.Color.Transparent;
            imageType15.DisableImage = null;
            imageType15.DownImage = null;
            imageType15.HoverImage = null;
            imageType15.NormalImage = null;
            imageType15.UpImage = null;
            this.Min_IB.BackControlImage = imageType15;
            this.Min_IB.ButtonState = null;
            this.Min_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Min_IB.DisabledImage = null;
            this.Min_IB.DownImage = null;
            this.Min_IB.HoverImage = null;
            this.Min_IB.Location = new System.Drawing.Point(935, 6);
            this.Min_IB.Name = "Min_IB";
            this.Min_IB.NormalImage = null;
            this.Min_IB.SelectedImage = null;
            this.Min_IB.Size = new System.Drawing.Size(28, 35);
            this.Min_IB.TabIndex = 107;
            this.Min_IB.TabStop = false;
            this.Min_IB.UpImage = null;
            this.Min_IB.Click += new System.EventHandler(this.Min_IB_Click);
            // 
            // Menu_IB
            // 
            this.Menu_IB.BackColor = System.Drawing.Color.Transparent;
            imageType16.DisableImage = null;
            imageType16.DownImage = null;
            imageType16.HoverImage = null;
            imageType16.NormalImage = null;
            imageType16.UpImage = null;
            this.Menu_IB.BackControlImage = imageType16;
            this.Menu_IB.ButtonState = null;
            this.Menu_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Menu_IB.DisabledImage = null;
            this.Menu_IB.DownImage = null;
            this.Menu_IB.HoverImage = null;
            this.Menu_IB.Location = new System.Drawing.Point(872, 6);
            this.Menu_IB.Name = "Menu_IB";
            this.Menu_IB.NormalImage = null;
            this.Menu_IB.SelectedImage = null;
            this.Menu_IB.Size = new System.Drawing.Size(41, 35);
            this.Menu_IB.TabIndex = 108;
            this.Menu_IB.TabStop = false;
            this.Menu_IB.UpImage = null;
            this.Menu_IB.Click += new System.EventHandler(this.Menu_IB_Click);
            // 
            // Next_IB
            // 
            this.Next_IB.BackColor = System.Drawing.Color.Transparent;
            imageType17.DisableImage = null;
            imageType17.DownImage = null;
            imageType17.HoverImage = null;
            imageType17.NormalImage = null;
            imageType17.UpImage = null;
            this.Next_IB.BackControlImage = imageType17;
            this.Next_IB.ButtonState = null;
            this.Next_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Next_IB.DisabledImage = null;
            this.Next_IB.DownImage = null;
            this.Next_IB.HoverImage = null;
            this.Next_IB.Location = new System.Drawing.Point(1041, 253);
            this.Next_IB.Name = "Next_IB";
            this.Next_IB.NormalImage = null;
            this.Next_IB.SelectedImage = null;
            this.Next_IB.Size = new System.Drawing.Size(100, 35);
            this.Next_IB.TabIndex = 110;
            this.Next_IB.TabStop = false;
            this.Next_IB.UpImage = null;
            this.Next_IB.Click += new System.EventHandler(this.Next_IB_Click);
            // 
            // Up_IB
            // 
            this.Up_IB.BackColor = System.Drawing.Color.Transparent;
            imageType18.DisableImage = null;
            imageType18.DownImage = null;
            imageType18.HoverImage = null;
            imageType18.NormalImage = null;
            imageType18.UpImage = null;
            this.Up_IB.BackControlImage = imageType18;
            this.Up_IB.ButtonState = null;
            this.Up_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Up_IB.DisabledImage = null;
            this.Up_IB.DownImage = null;
            this.Up_IB.HoverImage = null;
            this.Up_IB.Location = new System.Drawing.Point(1041, 298);
            this.Up_IB.Name = "Up_IB";
            this.Up_IB.NormalImage = null;
            this.Up_IB.SelectedImage = null;
            this.Up_IB.Size = new System.Drawing.Size(100, 35);
            this.Up_IB.TabIndex = 111;
            this.Up_IB.TabStop = false;
            this.Up_IB.UpImage = null;
            this.Up_IB.Click += new System.EventHandler(this.Up_IB_Click);
            // 
            // lbl_time
            // 
            this.lbl_time.AutoSize = true;
            this.lbl_time.BackColor = System.Drawing.Color.Transparent;
            this.lbl_time.Location = new System.Drawing.Point(804, 227);
            this.lbl_time.Name = "lbl_time";
            this.lbl_time.Size = new System.Drawing.Size(107, 12);
            this.lbl_time.TabIndex = 112;
            this.lbl_time.Text = "00:00:00/00:00:00";
            // 
            // Volumn_PicBox
            // 
            this.Volumn_PicBox.BackColor = System.Drawing.Color.Transparent;
            this.Volumn_PicBox.Location = new System.Drawing.Point(806, 253);
            this.Volumn_PicBox.Name = "Volumn_PicBox";
            this.Volumn_PicBox.Size = new System.Drawing.Size(25, 15);
            this.Volumn_PicBox.TabIndex = 113;
            this.Volumn_PicBox.TabStop = false;
            // 
            // Volumn_Track
            // 
            this.Volumn_Track.AlwayChangeValue = true;
            this.Volumn_Track.AlwayShowProgressBtn = true;
            this.Volumn_Track.BackColor = System.Drawing.Color.Transparent;
            this.Volumn_Track.CanChangeProgressByMouse = true;
            this.Volumn_Track.ElementOffset_X = 6;
            this.Volumn_Track.ForeColor = System.Drawing.Color.Transparent;
            this.Volumn_Track.ForeImage = null;
            this.Volumn_Track.Location = new System.Drawing.Point(847, 255);
            this.Volumn_Track.MaxValue = 100L;
            this.Volumn_Track.Name = "Volumn_Track";
            this.Volumn_Track.ProgressBackImage = null;
            this.Volumn_Track.ProgressHeight = 1;
            this.Volumn_Track.ProgressWidth = 88;
            this.Volumn_Track.Size = new System.Drawing.Size(100, 13);
            this.Volumn_Track.TabIndex = 180;
            this.Volumn_Track.Tag = "Contrast";
            this.Volumn_Track.Value = 80L;
            this.Volumn_Track.ValueBtnColor = System.Drawing.Color.Red;
            this.Volumn_Track.ValueBtnImage = null;
            this.Volumn_Track.ValueBtnRectangle = new System.Drawing.Rectangle(70, 0, 13, 13);
            this.Volumn_Track.ValueImageBtnDefault = null;
            this.Volumn_Track.ValueImageBtnDisabled = null;
            this.Volumn_Track.ValueImageBtnDown = null;
            this.Volumn_Track.ValueImageBtnOn = null;
            this.Volumn_Track.DragValueChanged += new Dradalor.Controls.PlayProgressBar.DragValueChangedHandler(this.Volumn_Track_DragValueChanged);
            // 
            // Menu_ContextStrip
            // 
            this.Menu_ContextStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UpDate_MenuItem,
            this.toolStripSeparator4,
            this.Option_MenuItem,
            this.toolStripSeparator1,
            this.Help_MenuItem,
            this.Support_MenuItem,
            this.Purchase_MenuItem,
            this.Register_MenuItem,
            this.Homepage_MenuItem,
            this.toolStripSeparator5,
            this.About_MenuItem});
            this.Menu_ContextStrip.Name = "Menu_ContextStrip";
            this.Menu_ContextStrip.Size = new System.Drawing.Size(169, 198);
            // 
            // UpDate_MenuItem
            // 
            this.UpDate_MenuItem.Name = "UpDate_MenuItem";
            this.UpDate_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.UpDate_MenuItem.Text = "Update Product";
            this.UpDate_MenuItem.Click += new System.EventHandler(this.UpdateProduct_MenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(165, 6);
            // 
            // Option_MenuItem
            // 
            this.Option_MenuItem.Name = "Option_MenuItem";
            this.Option_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.Option_MenuItem.Text = "Option";
            this.Option_MenuItem.Click += new System.EventHandler(this.Option_MenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
            // 
            // Help_MenuItem
            // 
            this.Help_MenuItem.Name = "Help_MenuItem";
            this.Help_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.Help_MenuItem.Text = "Help";
            this.Help_MenuItem.Click += new System.EventHandler(this.Help_MenuItem_Click);
            // 
            // Support_MenuItem
            // 
            this.Support_MenuItem.Name = "Support_MenuItem";
            this.Support_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.Support_MenuItem.Text = "Support";
            this.Support_MenuItem.Click += new System.EventHandler(this.Support_MenuItem_Click);
            // 
            // Purchase_MenuItem
            // 
            this.Purchase_MenuItem.Name = "Purchase_MenuItem";
            this.Purchase_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.Purchase_MenuItem.Text = "Purchase";
            this.Purchase_MenuItem.Click += new System.EventHandler(this.Purchase_Button_Click);
            // 
            // Register_MenuItem
            // 
            this.Register_MenuItem.Name = "Register_MenuItem";
            this.Register_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.Register_MenuItem.Text = "Register";
            this.Register_MenuItem.Click += new System.EventHandler(this.Register_Button_Click);
            // 
            // Homepage_MenuItem
            // 
            this.Homepage_MenuItem.Name = "Homepage_MenuItem";
            this.Homepage_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.Homepage_MenuItem.Text = "Homepage";
            this.Homepage_MenuItem.Click += new System.EventHandler(this.Homepage_MenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(165, 6);
            // 
            // About_MenuItem
            // 
            this.About_MenuItem.Name = "About_MenuItem";
            this.About_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.About_MenuItem.Text = "About";
            this.About_MenuItem.Click += new System.EventHandler(this.About_MenuItem_Click);
            // 
            // Merge_IB
            // 
            this.Merge_IB.BackColor = System.Drawing.Color.Transparent;
            this.Merge_IB.Location = new System.Drawing.Point(85, 323);
            this.Merge_IB.Name = "Merge_IB";
            this.Merge_IB.Size = new System.Drawing.Size(117, 35);
            this.Merge_IB.TabIndex = 181;
            this.Merge_IB.Click += new System.EventHandler(this.Merge_IB_Click);
            // 
            // Slide_IB
            // 
            this.Slide_IB.BackColor = System.Drawing.Color.Transparent;
            this.Slide_IB.Location = new System.Drawing.Point(210, 323);
            this.Slide_IB.Name = "Slide_IB";
            this.Slide_IB.Size = new System.Drawing.Size(117, 35);
            this.Slide_IB.TabIndex = 182;
            this.Slide_IB.Click += new System.EventHandler(this.Slide_IB_Click);
            // 
            // Single_IB
            // 
            this.Single_IB.BackColor = System.Drawing.Color.Transparent;
            this.Single_IB.Location = new System.Drawing.Point(372, 323);
            this.Single_IB.Name = "Single_IB";
            this.Single_IB.Size = new System.Drawing.Size(117, 35);
            this.Single_IB.TabIndex = 183;
            this.Single_IB.Click += new System.EventHandler(this.Single_IB_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.BackColor = System.Drawing.Color.Transparent;
            this.lblFileName.Location = new System.Drawing.Point(1052, 74);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(0, 12);
            this.lblFileName.TabIndex = 184;
            // 
            // cms_rightClickItem
            // 
            this.cms_rightClickItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_delete,
            this.tsmi_clearall,
            this.toolStripMenuItem1,
            this.tsmi_customize,
            this.tsmi_clip,
            this.tsmi_edit,
            this.tsmi_slide,
            this.tsmi_merge});
            this.cms_rightClickItem.Name = "cms_rightClickItem";
            this.cms_rightClickItem.Size = new System.Drawing.Size(137, 164);
            this.cms_rightClickItem.Opening += new System.ComponentModel.CancelEventHandler(this.cms_rightClickItem_Opening);
            // 
            // tsmi_delete
            // 
            this.tsmi_delete.Name = "tsmi_delete";
            this.tsmi_delete.Size = new System.Drawing.Size(136, 22);
            this.tsmi_delete.Text = "Delete";
            this.tsmi_delete.Click += new System.EventHandler(this.tsmi_delete_Click);
            // 
            // tsmi_clearall
            // 
            this.tsmi_clearall.Name = "tsmi_clearall";
            this.tsmi_clearall.Size = new System.Drawing.Size(136, 22);
            this.tsmi_clearall.Text = "Clear All";
            this.tsmi_clearall.Click += new System.EventHandler(this.tsmi_clearall_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmi_customize
            // 
            this.tsmi_customize.Name = "tsmi_customize";
            this.tsmi_customize.Size = new System.Drawing.Size(136, 22);
            this.tsmi_customize.Text = "Customize";
            this.tsmi_customize.Click += new System.EventHandler(this.tsmi_customize_Click);
            // 
            // tsmi_clip
            // 
            this.tsmi_clip.Name = "tsmi_clip";
            this.tsmi_clip.Size = new System.Drawing.Size(136, 22);
            this.tsmi_clip.Text = "Trim";
            this.tsmi_clip.Click += new System.EventHandler(this.tsmi_clip_Click);
            // 
            // tsmi_edit
            // 
            this.tsmi_edit.Name = "tsmi_edit";
            this.tsmi_edit.Size = new System.Drawing.Size(136, 22);
            this.tsmi_edit.Text = "Edit";
            this.tsmi_edit.Click += new System.EventHandler(this.tsmi_edit_Click);
            // 
            // tsmi_slide
            // 
            this.tsmi_slide.Name = "tsmi_slide";
            this.tsmi_slide.Size = new System.Drawing.Size(136, 22);
            this.tsmi_slide.Text = "Slide";
            this.tsmi_slide.Click += new System.EventHandler(this.tsmi_slide_Click);
            // 
            // tsmi_merge
            // 
            this.tsmi_merge.Name = "tsmi_merge";
            this.tsmi_merge.Size = new System.Drawing.Size(136, 22);
            this.tsmi_merge.Text = "Merge";
            this.tsmi_merge.Click += new System.EventHandler(this.tsmi_merge_Click);
            // 
            // txtOutputFilePath
            // 
            this.txtOutputFilePath.BackColor = System.Drawing.Color.White;
            this.txtOutputFilePath.Location = new System.Drawing.Point(325, 493);
            this.txtOutputFilePath.Name = "txtOutputFilePath";
            this.txtOutputFilePath.Size = new System.Drawing.Size(89, 14);
            this.txtOutputFilePath.TabIndex = 156;
            this.txtOutputFilePath.Text = "OutPahtTextLab";
            this.txtOutputFilePath.TextChanged += new System.EventHandler(this.txtOutputFilePath_TextChanged);
            // 
            // playListView
            // 
            this.playListView.AutoScroll = true;
            this.playListView.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.playListView.ContextMenuStrip = this.cms_rightClickItem;
            this.playListView.ElementColumnSpancing = 2;
            this.playListView.ElementLineSpacing = 2;
            this.playListView.ListItemsMergeSlideModelChildNormalPic = null;
            this.playListView.ListItemsMergeSlideModelChildSelectPic = null;
            this.playListView.ListItemsMergeSlideModelParentBackPic = null;
            this.playListView.ListItemsMiddleNormal = null;
            this.playListView.ListItemsMiddleSelected = null;
            this.playListView.ListItemsNormalDefaultPic = null;
            this.playListView.ListItemsNormalSelectedPic = null;
            this.playListView.ListItemsRightNormal = null;
            this.playListView.ListItemsRightSelected = null;
            this.playListView.Location = new System.Drawing.Point(85, 76);
            this.playListView.Margin = new System.Windows.Forms.Padding(0);
            this.playListView.Name = "playListView";
            this.playListView.SelectedItem = null;
            this.playListView.Size = new System.Drawing.Size(342, 163);
            this.playListView.TabIndex = 109;
            this.playListView.SelectedItemChanged += new System.EventHandler(this.playListView_SelectedItemChanged);
            this.playListView.PlayListViewItemClick += new PublicUntility.PlayListView.itemClick(this.playListView_PlayListViewItemClick);
            this.playListView.EditButtonClick += new PublicUntility.PlayListView.editButtonClick(this.playListView_EditButtonClick);
            this.playListView.ClipButtonClick += new PublicUntility.PlayListView.clipButtonClick(this.playListView_ClipButtonClick);
            this.playListView.CustomizeButtonClick += new PublicUntility.PlayListView.customizeButtonClick(this.playListView_CustomizeButtonClick);
            this.playListView.PreviewButtonClick += new PublicUntility.PlayListView.previewButtonClick(this.Previews_IB_Click);
            this.playListView.DeleteButtonClick += new PublicUntility.PlayListView.deleteButtonClick(this.playListView_DeleteButtonClick);
            // 
            // colFileName
            // 
            this.colFileName.Header = "";
            this.colFileName.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colFileName.TooltipText = null;
            this.colFileName.Width = 130;
            // 
            // colOriginal
            // 
            this.colOriginal.Header = "Original Length";
            this.colOriginal.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colOriginal.TooltipText = null;
            this.colOriginal.Width = 95;
            // 
            // colTrimmed
            // 
            this.colTrimmed.Header = "Trimmed Length";
            this.colTrimmed.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colTrimmed.TooltipText = null;
            this.colTrimmed.Width = 95;
            // 
            // colDestination
            // 
            this.colDestination.Header = "Destination File";
            this.colDestination.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colDestination.TooltipText = null;
            this.colDestination.Width = 200;
            // 
            // nodeCheckBox1
            // 
            this.nodeCheckBox1.DataPropertyName = "IsChecked";
            this.nodeCheckBox1.EditEnabled = true;
            this.nodeCheckBox1.LeftMargin = 0;
            this.nodeCheckBox1.ParentColumn = this.colFileName;
            // 
            // nodeIcon1
            // 
            this.nodeIcon1.DataPropertyName = "Icon";
            this.nodeIcon1.LeftMargin = 1;
            this.nodeIcon1.ParentColumn = this.colFileName;
            this.nodeIcon1.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "FileName";
            this.nodeTextBox1.IncrementalSearchEnabled = true;
            this.nodeTextBox1.LeftMargin = 3;
            this.nodeTextBox1.ParentColumn = this.colFileName;
            // 
            // nodeTextBox2
            // 
            this.nodeTextBox2.DataPropertyName = "Original";
            this.nodeTextBox2.IncrementalSearchEnabled = true;
            this.nodeTextBox2.LeftMargin = 3;
            this.nodeTextBox2.ParentColumn = this.colOriginal;
            // 
            // nodeTextBox3
            // 
            this.nodeTextBox3.DataPropertyName = "Trimmed";
            this.nodeTextBox3.IncrementalSearchEnabled = true;
            this.nodeTextBox3.LeftMargin = 3;
            this.nodeTextBox3.ParentColumn = this.colTrimmed;
            // 
            // nodeTextBox4
            // 
            this.nodeTextBox4.DataPropertyName = "Destination";
            this.nodeTextBox4.IncrementalSearchEnabled = true;
            this.nodeTextBox4.LeftMargin = 3;
            this.nodeTextBox4.ParentColumn = this.colDestination;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1167, 529);
            this.Controls.Add(this.txtOutputFilePath);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.Single_IB);
            this.Controls.Add(this.Slide_IB);
            this.Controls.Add(this.Merge_IB);
            this.Controls.Add(this.Volumn_Track);
            this.Controls.Add(this.Volumn_PicBox);
            this.Controls.Add(this.lbl_time);
            this.Controls.Add(this.Up_IB);
            this.Controls.Add(this.Next_IB);
            this.Controls.Add(this.Menu_IB);
            this.Controls.Add(this.Min_IB);
            this.Controls.Add(this.Close_IB);
            this.Controls.Add(this.ChooseFilePath_IB);
            this.Controls.Add(this.Open_IB);
            this.Controls.Add(this.Convert_IB);
            this.Controls.Add(this.Choose_IB);
            this.Controls.Add(this.playListView);
            this.Controls.Add(this.Photo_IB);
            this.Controls.Add(this.Stop_IB);
            this.Controls.Add(this.Pause_IB);
            this.Controls.Add(this.Play_IB);
            this.Controls.Add(this.Purchase_IB);
            this.Controls.Add(this.Regist_IB);
            this.Controls.Add(this.Preview_IB);
            this.Controls.Add(this.Customize_IB);
            this.Controls.Add(this.AddVideo_IB);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(this.MainForm_Progressbar);
            this.Controls.Add(this.Player_Panel);
            this.Controls.Add(this.Warn_Panel);
            this.Controls.Add(this.lblOutPut);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calvano Flash Encoder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Controls.SetChildIndex(this.lblOutPut, 0);
            this.Controls.SetChildIndex(this.Warn_Panel, 0);
            this.Controls.SetChildIndex(this.Player_Panel, 0);
            this.Controls.SetChildIndex(this.MainForm_Progressbar, 0);
            this.Controls.SetChildIndex(this.Title_Label, 0);
            this.Controls.SetChildIndex(this.AddVideo_IB, 0);
            this.Controls.SetChildIndex(this.Customize_IB, 0);
            this.Controls.SetChildIndex(this.Preview_IB, 0);
            this.Controls.SetChildIndex(this.Regist_IB, 0);
            this.Controls.SetChildIndex(this.Purchase_IB, 0);
            this.Controls.SetChildIndex(this.Play_IB, 0);
            this.Controls.SetChildIndex(this.Pause_IB, 0);
            this.Controls.SetChildIndex(this.Stop_IB, 0);
            this.Controls.SetChildIndex(this.Photo_IB, 0);
            this.Controls.SetChildIndex(this.playListView, 0);
            this.Controls.SetChildIndex(this.Choose_IB, 0);
            this.Controls.SetChildIndex(this.Convert_IB, 0);
            this.Controls.SetChildIndex(this.Open_IB, 0);
            this.Controls.SetChildIndex(this.ChooseFilePath_IB, 0);
            this.Controls.SetChildIndex(this.Close_IB, 0);
            this.Controls.SetChildIndex(this.Min_IB, 0);
            this.Controls.SetChildIndex(this.Menu_IB, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.Next_IB, 0);
            this.Controls.SetChildIndex(this.Up_IB, 0);
            this.Controls.SetChildIndex(this.lbl_time, 0);
            this.Controls.SetChildIndex(this.Volumn_PicBox, 0);
            this.Controls.SetChildIndex(this.Volumn_Track, 0);
            this.Controls.SetChildIndex(this.Merge_IB, 0);
            this.Controls.SetChildIndex(this.Slide_IB, 0);
            this.Controls.SetChildIndex(this.Single_IB, 0);
            this.Controls.SetChildIndex(this.lblFileName, 0);
            this.Controls.SetChildIndex(this.txtOutputFilePath, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AddVideo_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Customize_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Preview_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regist_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Purchase_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Play_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Photo_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Choose_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Convert_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Open_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChooseFilePath_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Min_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menu_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Next_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Up_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Volumn_PicBox)).EndInit();
            this.Menu_ContextStrip.ResumeLayout(false);
            this.cms_rightClickItem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblOutPut;
        private System.Windows.Forms.Panel Player_Panel;
        private System.Windows.Forms.Panel Warn_Panel;
        private Dradalor.Controls.PlayProgressBar MainForm_Progressbar;
        private System.Windows.Forms.Label Title_Label;
        private Aga.Controls.Tree.TreeColumn colFileName;
        private Aga.Controls.Tree.TreeColumn colOriginal;
        private Aga.Controls.Tree.TreeColumn colTrimmed;
        private Aga.Controls.Tree.TreeColumn colDestination;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox1;
        private Aga.Controls.Tree.NodeControls.NodeStateIcon nodeIcon1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox3;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox4;
        private System.Windows.Forms.Timer ProgressBar_Scoll;
        private Dradalor.Controls.NewImageButton AddVideo_IB;
        private Dradalor.Controls.NewImageButton Customize_IB;
        private Dradalor.Controls.NewImageButton Preview_IB;
        private Dradalor.Controls.NewImageButton Regist_IB;
        private Dradalor.Controls.NewImageButton Purchase_IB;
        private Dradalor.Controls.NewImageButton Play_IB;
        private Dradalor.Controls.NewImageButton Pause_IB;
        private Dradalor.Controls.NewImageButton Stop_IB;
        private Dradalor.Controls.NewImageButton Photo_IB;
        private Dradalor.Controls.NewImageButton Choose_IB;
        private Dradalor.Controls.NewImageButton Convert_IB;
        private Dradalor.Controls.NewImageButton Open_IB;
        private Dradalor.Controls.NewImageButton ChooseFilePath_IB;
        private Dradalor.Controls.NewImageButton Close_IB;
        private Dradalor.Controls.NewImageButton Min_IB;
        private Dradalor.Controls.NewImageButton Menu_IB;
        private PublicUntility.PlayListView playListView;
        private Dradalor.Controls.NewImageButton Next_IB;
        private Dradalor.Controls.NewImageButton Up_IB;
        private System.Windows.Forms.Label lbl_time;
        private System.Windows.Forms.PictureBox Volumn_PicBox;
        private Dradalor.Controls.PlayProgressBar Volumn_Track;
        private System.Windows.Forms.ContextMenuStrip Menu_ContextStrip;
        private System.Windows.Forms.ToolStripMenuItem UpDate_MenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem Help_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Support_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Purchase_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Register_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Homepage_MenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem About_MenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private CustControls.ImageButton Merge_IB;
        private CustControls.ImageButton Slide_IB;
        private CustControls.ImageButton Single_IB;
        private LORMETO.Controls.LORMETOLabel lblFileName;
        private System.Windows.Forms.ToolStripMenuItem Option_MenuItem;
        private System.Windows.Forms.ContextMenuStrip cms_rightClickItem;
        private System.Windows.Forms.ToolStripMenuItem tsmi_delete;
        private System.Windows.Forms.ToolStripMenuItem tsmi_clearall;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_customize;
        private System.Windows.Forms.ToolStripMenuItem tsmi_clip;
        private System.Windows.Forms.ToolStripMenuItem tsmi_edit;
        private System.Windows.Forms.ToolStripMenuItem tsmi_slide;
        private System.Windows.Forms.ToolStripMenuItem tsmi_merge;
        private LORMETO.Controls.LORMETOLabel txtOutputFilePath;
    }
}
