namespace Dradalor.Client.VideoToFlash
{
    partial class Converts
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            Dradalor.Controls.NewImageButton.ImageType imageType1 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType2 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType3 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType4 = new Dradalor.Controls.NewImageButton.ImageType();
            this.isCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FileImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrignalLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrimmedLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DestinationFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Convert_ProgressBar = new System.Windows.Forms.ProgressBar();
            this.Title_Label = new System.Windows.Forms.Label();
            this.dataGridViewC = new Dradalor.Controls.DataGridViewC(this.components);
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConvertState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImageState = new System.Windows.Forms.DataGridViewImageColumn();
            this.Min_IB = new Dradalor.Controls.NewImageButton();
            this.Cancel_IB = new Dradalor.Controls.NewImageButton();
            this.Close_IB = new Dradalor.Controls.NewImageButton();
            this.OpenFolder_CheckBox = new Dradalor.Controls.NewCheckButton(this.components);
            this.ShutDown_CheckBox = new Dradalor.Controls.NewCheckButton(this.components);
            this.dsData = new System.Data.DataSet();
            this.dtList = new System.Data.DataTable();
            this.FilesName = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.bsMaster = new System.Windows.Forms.BindingSource(this.components);
            this.CloseIB = new Dradalor.Controls.NewImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Min_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CloseIB)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_min
            // 
            this.btn_min.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Visible = false;
            // 
            // isCheck
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.NullValue = false;
            this.isCheck.DefaultCellStyle = dataGridViewCellStyle1;
            this.isCheck.HeaderText = "Source";
            this.isCheck.Name = "isCheck";
            // 
            // FileImage
            // 
            this.FileImage.HeaderText = "";
            this.FileImage.Name = "FileImage";
            // 
            // ColumnImage
            // 
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            this.ColumnImage.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnImage.HeaderText = "";
            this.ColumnImage.Name = "ColumnImage";
            this.ColumnImage.Width = 20;
            // 
            // FileName
            // 
            this.FileName.HeaderText = "";
            this.FileName.Name = "FileName";
            this.FileName.Width = 20;
            // 
            // OrignalLength
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            this.OrignalLength.DefaultCellStyle = dataGridViewCellStyle3;
            this.OrignalLength.HeaderText = "OrignalLength";
            this.OrignalLength.Name = "OrignalLength";
            // 
            // TrimmedLength
            // 
            this.TrimmedLength.HeaderText = "TrimmedLength";
            this.TrimmedLength.Name = "TrimmedLength";
            // 
            // DestinationFile
            // 
            this.DestinationFile.HeaderText = "DestinationFile";
            this.DestinationFile.Name = "DestinationFile";
            // 
            // Convert_ProgressBar
            // 
            this.Convert_ProgressBar.Location = new System.Drawing.Point(13, 248);
            this.Convert_ProgressBar.MarqueeAnimationSpeed = 30;
            this.Convert_ProgressBar.Name = "Convert_ProgressBar";
            this.Convert_ProgressBar.Size = new System.Drawing.Size(452, 23);
            this.Convert_ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.Convert_ProgressBar.TabIndex = 60;
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.Location = new System.Drawing.Point(123, 9);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(47, 12);
            this.Title_Label.TabIndex = 80;
            this.Title_Label.Text = "Convert";
            this.Title_Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
            this.Title_Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
            // 
            // dataGridViewC
            // 
            this.dataGridViewC.AllowUserToAddRows = false;
            this.dataGridViewC.AllowUserToDeleteRows = false;
            this.dataGridViewC.AllowUserToOrderColumns = true;
            this.dataGridViewC.AllowUserToResizeColumns = false;
            this.dataGridViewC.AllowUserToResizeRows = false;
            this.dataGridViewC.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.dataGridViewC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewC.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewC.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFileName,
            this.colConvertState,
            this.colImageState});
            this.dataGridViewC.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.dataGridViewC.Location = new System.Drawing.Point(46, 57);
            this.dataGridViewC.MultiSelect = false;
            this.dataGridViewC.Name = "dataGridViewC";
            this.dataGridViewC.RowHeadersVisible = false;
            this.dataGridViewC.RowTemplate.Height = 23;
            this.dataGridViewC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewC.Size = new System.Drawing.Size(514, 150);
            this.dataGridViewC.TabIndex = 81;
            this.dataGridViewC.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewC1_DataBindingComplete);
            // 
            // colFileName
            // 
            this.colFileName.DataPropertyName = "FilesName";
            this.colFileName.Frozen = true;
            this.colFileName.HeaderText = "Destination File";
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            this.colFileName.Width = 410;
            // 
            // colConvertState
            // 
            this.colConvertState.DataPropertyName = "ConvertState";
            this.colConvertState.Frozen = true;
            this.colConvertState.HeaderText = "ConvertState";
            this.colConvertState.Name = "colConvertState";
            this.colConvertState.Visible = false;
            // 
            // colImageState
            // 
            this.colImageState.DataPropertyName = "ImageState";
            this.colImageState.Frozen = true;
            this.colImageState.HeaderText = "State";
            this.colImageState.Name = "colImageState";
            // 
            // Min_IB
            // 
            this.Min_IB.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.Min_IB.BackControlImage = imageType1;
            this.Min_IB.ButtonState = null;
            this.Min_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Min_IB.DisabledImage = null;
            this.Min_IB.DownImage = null;
            this.Min_IB.HoverImage = null;
            this.Min_IB.Location = new System.Drawing.Point(415, 0);
            this.Min_IB.Name = "Min_IB";
            this.Min_IB.NormalImage = null;
            this.Min_IB.SelectedImage = null;
            this.Min_IB.Size = new System.Drawing.Size(36, 35);
            this.Min_IB.TabIndex = 82;
            this.Min_IB.TabStop = false;
            this.Min_IB.UpImage = null;
            // 
            // Cancel_IB
            // 
            this.Cancel_IB.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Cancel_IB.BackControlImage = imageType2;
            this.Cancel_IB.ButtonState = null;
            this.Cancel_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Cancel_IB.DisabledImage = null;
            this.Cancel_IB.DownImage = null;
            this.Cancel_IB.HoverImage = null;
            this.Cancel_IB.Location = new System.Drawing.Point(355, 327);
            this.Cancel_IB.Name = "Cancel_IB";
            this.Cancel_IB.NormalImage = null;
            this.Cancel_IB.SelectedImage = null;
            this.Cancel_IB.Size = new System.Drawing.Size(110, 35);
            this.Cancel_IB.TabIndex = 83;
            this.Cancel_IB.TabStop = false;
            this.Cancel_IB.UpImage = null;
            this.Cancel_IB.Click += new System.EventHandler(this.Close_IB_Click);
            // 
            // Close_IB
            // 
            this.Close_IB.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.Close_IB.BackControlImage = imageType3;
            this.Close_IB.ButtonState = null;
            this.Close_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_IB.DisabledImage = null;
            this.Close_IB.DownImage = null;
            this.Close_IB.HoverImage = null;
            this.Close_IB.Location = new System.Drawing.Point(452, 0);
            this.Close_IB.Name = "Close_IB";
            this.Close_IB.NormalImage = null;
            this.Close_IB.SelectedImage = null;
            this.Close_IB.Size = new System.Drawing.Size(36, 35);
            this.Close_IB.TabIndex = 86;
            this.Close_IB.TabStop = false;
            this.Close_IB.UpImage = null;
            this.Close_IB.Click += new System.EventHandler(this.Close_IB_Click);
            // 
            // OpenFolder_CheckBox
            // 
            this.OpenFolder_CheckBox.AutoSize = true;
            this.OpenFolder_CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.OpenFolder_CheckBox.Checked = true;
            this.OpenFolder_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OpenFolder_CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OpenFolder_CheckBox.Location = new System.Drawing.Point(46, 286);
            this.OpenFolder_CheckBox.Name = "OpenFolder_CheckBox";
            this.OpenFolder_CheckBox.NoBtnDisabled = null;
            this.OpenFolder_CheckBox.NoBtnMouseDown = null;
            this.OpenFolder_CheckBox.NoBtnMouseOn = null;
            this.OpenFolder_CheckBox.NoBtnNormal = null;
            this.OpenFolder_CheckBox.Size = new System.Drawing.Size(285, 16);
            this.OpenFolder_CheckBox.TabIndex = 87;
            this.OpenFolder_CheckBox.Text = "Open output  folder when conversion finished";
            this.OpenFolder_CheckBox.UseVisualStyleBackColor = false;
            this.OpenFolder_CheckBox.YesBtnDisabled = null;
            this.OpenFolder_CheckBox.YesBtnMouseDown = null;
            this.OpenFolder_CheckBox.YesBtnMouseOn = null;
            this.OpenFolder_CheckBox.YesBtnNormal = null;
            // 
            // ShutDown_CheckBox
            // 
            this.ShutDown_CheckBox.AutoSize = true;
            this.ShutDown_CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ShutDown_CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShutDown_CheckBox.Location = new System.Drawing.Point(46, 327);
            this.ShutDown_CheckBox.Name = "ShutDown_CheckBox";
            this.ShutDown_CheckBox.NoBtnDisabled = null;
            this.ShutDown_CheckBox.NoBtnMouseDown = null;
            this.ShutDown_CheckBox.NoBtnMouseOn = null;
            this.ShutDown_CheckBox.NoBtnNormal = null;
            this.ShutDown_CheckBox.Size = new System.Drawing.Size(279, 16);
            this.ShutDown_CheckBox.TabIndex = 88;
            this.ShutDown_CheckBox.Text = "Shut down computer when conversion finished";
            this.ShutDown_CheckBox.UseVisualStyleBackColor = false;
            this.ShutDown_CheckBox.YesBtnDisabled = null;
            this.ShutDown_CheckBox.YesBtnMouseDown = null;
            this.ShutDown_CheckBox.YesBtnMouseOn = null;
            this.ShutDown_CheckBox.YesBtnNormal = null;
            // 
            // dsData
            // 
            this.dsData.DataSetName = "NewDataSet";
            this.dsData.Tables.AddRange(new System.Data.DataTable[] {
            this.dtList});
            // 
            // dtList
            // 
            this.dtList.Columns.AddRange(new System.Data.DataColumn[] {
            this.FilesName,
            this.dataColumn2});
            this.dtList.TableName = "dtList";
            // 
            // FilesName
            // 
            this.FilesName.ColumnName = "FilesName";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "ConvertState";
            // 
            // bsMaster
            // 
            this.bsMaster.DataMember = "dtList";
            this.bsMaster.DataSource = this.dsData;
            // 
            // CloseIB
            // 
            this.CloseIB.BackColor = System.Drawing.Color.Transparent;
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.CloseIB.BackControlImage = imageType4;
            this.CloseIB.ButtonState = null;
            this.CloseIB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CloseIB.DisabledImage = null;
            this.CloseIB.DownImage = null;
            this.CloseIB.HoverImage = null;
            this.CloseIB.Location = new System.Drawing.Point(471, 327);
            this.CloseIB.Name = "CloseIB";
            this.CloseIB.NormalImage = null;
            this.CloseIB.SelectedImage = null;
            this.CloseIB.Size = new System.Drawing.Size(110, 35);
            this.CloseIB.TabIndex = 89;
            this.CloseIB.TabStop = false;
            this.CloseIB.UpImage = null;
            this.CloseIB.Click += new System.EventHandler(this.CloseIB_Click);
            // 
            // Converts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 390);
            this.Controls.Add(this.CloseIB);
            this.Controls.Add(this.ShutDown_CheckBox);
            this.Controls.Add(this.OpenFolder_CheckBox);
            this.Controls.Add(this.Close_IB);
            this.Controls.Add(this.Cancel_IB);
            this.Controls.Add(this.Min_IB);
            this.Controls.Add(this.dataGridViewC);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(this.Convert_ProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Converts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Convert";
            this.Load += new System.EventHandler(this.Convert_Load);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.Convert_ProgressBar, 0);
            this.Controls.SetChildIndex(this.Title_Label, 0);
            this.Controls.SetChildIndex(this.dataGridViewC, 0);
            this.Controls.SetChildIndex(this.Min_IB, 0);
            this.Controls.SetChildIndex(this.Cancel_IB, 0);
            this.Controls.SetChildIndex(this.Close_IB, 0);
            this.Controls.SetChildIndex(this.OpenFolder_CheckBox, 0);
            this.Controls.SetChildIndex(this.ShutDown_CheckBox, 0);
            this.Controls.SetChildIndex(this.CloseIB, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Min_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CloseIB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridViewCheckBoxColumn isCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrignalLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn TrimmedLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn DestinationFile;
        private System.Windows.Forms.ProgressBar Convert_ProgressBar;
        private System.Windows.Forms.Label Title_Label;
        private Dradalor.Controls.DataGridViewC dataGridViewC;
        private Dradalor.Controls.NewImageButton Min_IB;
        private Dradalor.Controls.NewImageButton Cancel_IB;
        private Dradalor.Controls.NewImageButton Close_IB;
        private Dradalor.Controls.NewCheckButton OpenFolder_CheckBox;
        private Dradalor.Controls.NewCheckButton ShutDown_CheckBox;
        private System.Data.DataTable dtList;
        public System.Data.DataSet dsData;
        private System.Data.DataColumn FilesName;
        private System.Data.DataColumn dataColumn2;
        private System.Windows.Forms.BindingSource bsMaster;
        private Dradalor.Controls.NewImageButton CloseIB;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConvertState;
        private System.Windows.Forms.DataGridViewImageColumn colImageState;
    }
}
