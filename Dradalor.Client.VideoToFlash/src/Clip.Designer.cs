namespace Dradalor.Client.VideoToFlash
{
    partial class Clip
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
            this.Title_Label = new System.Windows.Forms.Label();
            this.Close_IB = new Dradalor.Controls.NewImageButton();
            this.Items_Label = new System.Windows.Forms.Label();
            this.Items_ListBox = new System.Windows.Forms.ListBox();
            this.Duration_Label = new System.Windows.Forms.Label();
            this.Start_Label = new System.Windows.Forms.Label();
            this.Start_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.End_Label = new System.Windows.Forms.Label();
            this.End_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Add_IB = new Dradalor.Controls.NewImageButton();
            this.Spans_Label = new System.Windows.Forms.Label();
            this.Spans_ListBox = new System.Windows.Forms.ListBox();
            this.Remove_IB = new Dradalor.Controls.NewImageButton();
            this.Merge_CheckBox = new Dradalor.Controls.NewCheckButton(this.components);
            this.OK_IB = new Dradalor.Controls.NewImageButton();
            this.Cancel_IB = new Dradalor.Controls.NewImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Start_NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.End_NumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Location = new System.Drawing.Point(0, 0);
            this.pic_main.Size = new System.Drawing.Size(560, 400);
            // 
            // btn_min
            // 
            this.btn_min.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Visible = false;
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.Location = new System.Drawing.Point(15, 12);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(29, 12);
            this.Title_Label.TabIndex = 0;
            this.Title_Label.Text = "Clip";
            // 
            // Close_IB
            // 
            this.Close_IB.BackColor = System.Drawing.Color.Transparent;
            this.Close_IB.Location = new System.Drawing.Point(520, 8);
            this.Close_IB.Name = "Close_IB";
            this.Close_IB.Size = new System.Drawing.Size(30, 24);
            this.Close_IB.TabIndex = 12;
            this.Close_IB.TabStop = false;
            this.Close_IB.Text = "X";
            this.Close_IB.Click += new System.EventHandler(this.Cancel_IB_Click);
            this.Close_IB.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // Items_Label
            // 
            this.Items_Label.AutoSize = true;
            this.Items_Label.BackColor = System.Drawing.Color.Transparent;
            this.Items_Label.Location = new System.Drawing.Point(15, 44);
            this.Items_Label.Name = "Items_Label";
            this.Items_Label.Size = new System.Drawing.Size(47, 12);
            this.Items_Label.TabIndex = 0;
            this.Items_Label.Text = "Videos:";
            // 
            // Items_ListBox
            // 
            this.Items_ListBox.HorizontalScrollbar = true;
            this.Items_ListBox.IntegralHeight = false;
            this.Items_ListBox.Location = new System.Drawing.Point(15, 62);
            this.Items_ListBox.Name = "Items_ListBox";
            this.Items_ListBox.Size = new System.Drawing.Size(250, 270);
            this.Items_ListBox.TabIndex = 1;
            this.Items_ListBox.SelectedIndexChanged += new System.EventHandler(this.Items_ListBox_SelectedIndexChanged);
            // 
            // Duration_Label
            // 
            this.Duration_Label.AutoSize = true;
            this.Duration_Label.BackColor = System.Drawing.Color.Transparent;
            this.Duration_Label.Location = new System.Drawing.Point(285, 44);
            this.Duration_Label.Name = "Duration_Label";
            this.Duration_Label.Size = new System.Drawing.Size(59, 12);
            this.Duration_Label.TabIndex = 0;
            this.Duration_Label.Text = "Duration:";
            // 
            // Start_Label
            // 
            this.Start_Label.AutoSize = true;
            this.Start_Label.BackColor = System.Drawing.Color.Transparent;
            this.Start_Label.Location = new System.Drawing.Point(285, 71);
            this.Start_Label.Name = "Start_Label";
            this.Start_Label.Size = new System.Drawing.Size(65, 12);
            this.Start_Label.TabIndex = 0;
            this.Start_Label.Text = "Start (s):";
            // 
            // Start_NumericUpDown
            // 
            this.Start_NumericUpDown.DecimalPlaces = 3;
            this.Start_NumericUpDown.Location = new System.Drawing.Point(360, 67);
            this.Start_NumericUpDown.Maximum = new decimal(new int[] { 359999999, 0, 0, 196608 });
            this.Start_NumericUpDown.Name = "Start_NumericUpDown";
            this.Start_NumericUpDown.Size = new System.Drawing.Size(110, 21);
            this.Start_NumericUpDown.TabIndex = 2;
            // 
            // End_Label
            // 
            this.End_Label.AutoSize = true;
            this.End_Label.BackColor = System.Drawing.Color.Transparent;
            this.End_Label.Location = new System.Drawing.Point(285, 101);
            this.End_Label.Name = "End_Label";
            this.End_Label.Size = new System.Drawing.Size(53, 12);
            this.End_Label.TabIndex = 0;
            this.End_Label.Text = "End (s):";
            // 
            // End_NumericUpDown
            // 
            this.End_NumericUpDown.DecimalPlaces = 3;
            this.End_NumericUpDown.Location = new System.Drawing.Point(360, 97);
            this.End_NumericUpDown.Maximum = new decimal(new int[] { 359999999, 0, 0, 196608 });
            this.End_NumericUpDown.Name = "End_NumericUpDown";
            this.End_NumericUpDown.Size = new System.Drawing.Size(110, 21);
            this.End_NumericUpDown.TabIndex = 3;
            // 
            // Add_IB
            // 
            this.Add_IB.BackColor = System.Drawing.Color.Transparent;
            this.Add_IB.Location = new System.Drawing.Point(480, 95);
            this.Add_IB.Name = "Add_IB";
            this.Add_IB.Size = new System.Drawing.Size(65, 24);
            this.Add_IB.TabIndex = 4;
            this.Add_IB.Text = "Add";
            this.Add_IB.Click += new System.EventHandler(this.Add_IB_Click);
            this.Add_IB.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // Spans_Label
            // 
            this.Spans_Label.AutoSize = true;
            this.Spans_Label.BackColor = System.Drawing.Color.Transparent;
            this.Spans_Label.Location = new System.Drawing.Point(285, 134);
            this.Spans_Label.Name = "Spans_Label";
            this.Spans_Label.Size = new System.Drawing.Size(41, 12);
            this.Spans_Label.TabIndex = 0;
            this.Spans_Label.Text = "Clips:";
            // 
            // Spans_ListBox
            // 
            this.Spans_ListBox.IntegralHeight = false;
            this.Spans_ListBox.Location = new System.Drawing.Point(285, 152);
            this.Spans_ListBox.Name = "Spans_ListBox";
            this.Spans_ListBox.Size = new System.Drawing.Size(185, 150);
            this.Spans_ListBox.TabIndex = 5;
            this.Spans_ListBox.SelectedIndexChanged += new System.EventHandler(this.Spans_ListBox_SelectedIndexChanged);
            // 
            // Remove_IB
            // 
            this.Remove_IB.BackColor = System.Drawing.Color.Transparent;
            this.Remove_IB.Location = new System.Drawing.Point(480, 152);
            this.Remove_IB.Name = "Remove_IB";
            this.Remove_IB.Size = new System.Drawing.Size(65, 24);
            this.Remove_IB.TabIndex = 6;
            this.Remove_IB.Text = "Remove";
            this.Remove_IB.Click += new System.EventHandler(this.Remove_IB_Click);
            this.Remove_IB.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // Merge_CheckBox
            // 
            this.Merge_CheckBox.AutoSize = true;
            this.Merge_CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.Merge_CheckBox.Location = new System.Drawing.Point(285, 312);
            this.Merge_CheckBox.Name = "Merge_CheckBox";
            this.Merge_CheckBox.Size = new System.Drawing.Size(200, 16);
            this.Merge_CheckBox.TabIndex = 7;
            this.Merge_CheckBox.Text = "Merge the clips into one video";
            this.Merge_CheckBox.UseVisualStyleBackColor = false;
            this.Merge_CheckBox.CheckedChanged += new System.EventHandler(this.Merge_CheckBox_CheckedChanged);
            // 
            // OK_IB
            // 
            this.OK_IB.BackColor = System.Drawing.Color.Transparent;
            this.OK_IB.Location = new System.Drawing.Point(370, 355);
            this.OK_IB.Name = "OK_IB";
            this.OK_IB.Size = new System.Drawing.Size(80, 28);
            this.OK_IB.TabIndex = 8;
            this.OK_IB.Text = "OK";
            this.OK_IB.Click += new System.EventHandler(this.OK_IB_Click);
            this.OK_IB.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // Cancel_IB
            // 
            this.Cancel_IB.BackColor = System.Drawing.Color.Transparent;
            this.Cancel_IB.Location = new System.Drawing.Point(465, 355);
            this.Cancel_IB.Name = "Cancel_IB";
            this.Cancel_IB.Size = new System.Drawing.Size(80, 28);
            this.Cancel_IB.TabIndex = 9;
            this.Cancel_IB.Text = "Cancel";
            this.Cancel_IB.Click += new System.EventHandler(this.Cancel_IB_Click);
            this.Cancel_IB.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // Clip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(this.Close_IB);
            this.Controls.Add(this.Items_Label);
            this.Controls.Add(this.Items_ListBox);
            this.Controls.Add(this.Duration_Label);
            this.Controls.Add(this.Start_Label);
            this.Controls.Add(this.Start_NumericUpDown);
            this.Controls.Add(this.End_Label);
            this.Controls.Add(this.End_NumericUpDown);
            this.Controls.Add(this.Add_IB);
            this.Controls.Add(this.Spans_Label);
            this.Controls.Add(this.Spans_ListBox);
            this.Controls.Add(this.Remove_IB);
            this.Controls.Add(this.Merge_CheckBox);
            this.Controls.Add(this.OK_IB);
            this.Controls.Add(this.Cancel_IB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Clip";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Clip";
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Start_NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.End_NumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Title_Label;
        private Dradalor.Controls.NewImageButton Close_IB;
        private System.Windows.Forms.Label Items_Label;
        private System.Windows.Forms.ListBox Items_ListBox;
        private System.Windows.Forms.Label Duration_Label;
        private System.Windows.Forms.Label Start_Label;
        private System.Windows.Forms.NumericUpDown Start_NumericUpDown;
        private System.Windows.Forms.Label End_Label;
        private System.Windows.Forms.NumericUpDown End_NumericUpDown;
        private Dradalor.Controls.NewImageButton Add_IB;
        private System.Windows.Forms.Label Spans_Label;
        private System.Windows.Forms.ListBox Spans_ListBox;
        private Dradalor.Controls.NewImageButton Remove_IB;
        private Dradalor.Controls.NewCheckButton Merge_CheckBox;
        private Dradalor.Controls.NewImageButton OK_IB;
        private Dradalor.Controls.NewImageButton Cancel_IB;
    }
}
