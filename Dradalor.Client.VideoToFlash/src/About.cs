/*
 * Shows a borderless About window with the product version, build time, support and home page
 * links, and close and drag handling. The constructor builds the controls, re-parents them onto
 * pic_main, applies the face settings, and then fills the version and build labels from
 * ReleaseInfo. Because the window has no border, dragging the title label moves it: the mouse-down
 * handler records the press point and the mouse-move handler shifts the window by the offset from
 * that point. The custom close button closes the window.
 */
#region using System;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dradalor.Controls;
using LORMETO.FaceManager;
using ProjectInfoManager;
using PublicUntility;
#endregion

namespace Dradalor.Client.VideoToFlash
{
    public class About : CustControls.FormBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.LinkLabel HomePage_LinkLabel;
        private System.Windows.Forms.LinkLabel Support_LinkLabel;
        private System.Windows.Forms.Label CopyRight1_Label;
        private System.Windows.Forms.Label CopyRight2_Label;
        private System.Windows.Forms.Label HomePage_Label;
        private System.Windows.Forms.Label Support_Label;
        private System.Windows.Forms.Label BuildDate_Label;
        private System.Windows.Forms.Label Version_Label;
        private System.Windows.Forms.Label Title_Label;
        private NewImageButton Close_IB;
        /// <summary>
        /// Press point within Title_Label, set on left mouse-down and read by Label_MouseMove to
        /// compute the drag offset.
        /// </summary>
        private int startX;
        private int StartY;
        #region dispose
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #endregion

        private void InitializeComponent()
        {
            NewImageButton.ImageType imagetype1 = new NewImageButton.ImageType();
            this.HomePage_LinkLabel = new System.Windows.Forms.LinkLabel();
            this.Support_LinkLabel = new System.Windows.Forms.LinkLabel();
            this.CopyRight1_Label = new System.Windows.Forms.Label();
            this.CopyRight2_Label = new System.Windows.Forms.Label();
            this.HomePage_Label = new System.Windows.Forms.Label();
            this.Support_Label = new System.Windows.Forms.Label();
            this.BuildDate_Label = new System.Windows.Forms.Label();
            this.Version_Label = new System.Windows.Forms.Label();
            this.Title_Label = new System.Windows.Forms.Label();
            this.Close_IB = new Dradalor.Controls.NewImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Close_IB)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.BackColor = System.Drawing.Color.White;
            this.pic_main.Size = new System.Drawing.Size(38, 47);
            // 
            // btn_min
            // 
            this.btn_min.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Visible = false;
            // 
            // HomePage_LinkLabel
            // 
            this.HomePage_LinkLabel.AutoSize = true;
            this.HomePage_LinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.HomePage_LinkLabel.Location = new System.Drawing.Point(138, 149);
            this.HomePage_LinkLabel.Name = "HomePage_LinkLabel";
            this.HomePage_LinkLabel.Size = new System.Drawing.Size(335, 12);
            this.HomePage_LinkLabel.TabIndex = 95;
            this.HomePage_LinkLabel.TabStop = true;
            this.HomePage_LinkLabel.Text = "http://www.calvano.example/video-to-flash-encoder.html";
            this.HomePage_LinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HomePage_LinkLabel_LinkClicked);
            // 
            // Support_LinkLabel
            // 
            this.Support_LinkLabel.AutoSize = true;
            this.Support_LinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.Support_LinkLabel.Location = new System.Drawing.Point(138, 116);
            this.Support_LinkLabel.Name = "Support_LinkLabel";
            this.Support_LinkLabel.Size = new System.Drawing.Size(215, 12);
            this.Support_LinkLabel.TabIndex = 94;
            this.Support_LinkLabel.TabStop = true;
            this.Support_LinkLabel.Text = "http://www.calvano.example/support";
            this.Support_LinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Support_LinkLabel_LinkClicked);
            // 
            // CopyRight1_Label
            // 
            this.CopyRight1_Label.AutoSize = true;
            this.CopyRight1_Label.BackColor = System.Drawing.Color.Transparent;
            this.CopyRight1_Label.Location = new System.Drawing.Point(89, 241);
            this.CopyRight1_Label.Name = "CopyRight1_Label";
            this.CopyRight1_Label.Size = new System.Drawing.Size(341, 12);
            this.CopyRight1_Label.TabIndex = 93;
            this.CopyRight1_Label.Text = "Copyright© 2008 - 2014 CalvaNo. All Rights Reserved";
            // 
            // CopyRight2_Label
            // 
            this.CopyRight2_Label.AutoSize = true;
            this.CopyRight2_Label.BackColor = System.Drawing.Color.Transparent;
            this.CopyRight2_Label.Location = new System.Drawing.Point(89, 253);
            this.CopyRight2_Label.Name = "CopyRight2_Label";
            this.CopyRight2_Label.Size = new System.Drawing.Size(281, 12);
            this.CopyRight2_Label.TabIndex = 92;
            this.CopyRight2_Label.Text = "Developed by Calvano Software Corporation";
            // 
            // HomePage_Label
            // 
            this.HomePage_Label.AutoSize = true;
            this.HomePage_Label.BackColor = System.Drawing.Color.Transparent;
            this.HomePage_Label.Location = new System.Drawing.Point(66, 149);
            this.HomePage_Label.Name = "HomePage_Label";
            this.HomePage_Label.Size = new System.Drawing.Size(59, 12);
            this.HomePage_Label.TabIndex = 91;
            this.HomePage_Label.Text = "HomePage:";
            // 
            // Support_Label
            // 
            this.Support_Label.AutoSize = true;
            this.Support_Label.BackColor = System.Drawing.Color.Transparent;
            this.Support_Label.Location = new System.Drawing.Point(66, 116);
            this.Support_Label.Name = "Support_Label";
            this.Support_Label.Size = new System.Drawing.Size(53, 12);
            this.Support_Label.TabIndex = 90;
            this.Support_Label.Text = "Support:";
            // 
            // BuildDate_Label
            // 
            this.BuildDate_Label.AutoSize = true;
            this.BuildDate_Label.BackColor = System.Drawing.Color.Transparent;
            this.BuildDate_Label.Location = new System.Drawing.Point(89, 67);
            this.BuildDate_Label.Name = "BuildDate_Label";
            this.BuildDate_Label.Size = new System.Drawing.Size(65, 12);
            this.BuildDate_Label.TabIndex = 89;
            this.BuildDate_Label.Text = "2077-07-11";
            // 
            // Version_Label
            // 
            this.Version_Label.AutoSize = true;
            this.Version_Label.BackColor = System.Drawing.Color.Transparent;
            this.Version_Label.Location = new System.Drawing.Point(44, 35);
            this.Version_Label.Name = "Version_Label";
            this.Version_Label.Size = new System.Drawing.Size(53, 12);
            this.Version_Label.TabIndex = 88;
            this.Version_Label.Text = "Version:";
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.ForeColor = System.Drawing.Color.Black;
            this.Title_Label.Location = new System.Drawing.Point(44, 9);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(35, 12);
            this.Title_Label.TabIndex = 96;
            this.Title_Label.Text = "About";
            this.Title_Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
            this.Title_Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
            // 
            // Close_IB
            // 
            this.Close_IB.BackColor = System.Drawing.Color.Transparent;
            imagetype1.DisableImage = null;
            imagetype1.DownImage = null;
            imagetype1.HoverImage = null;
            imagetype1.NormalImage = null;
            imagetype1.UpImage = null;
            this.Close_IB.BackControlImage = imagetype1;
            this.Close_IB.ButtonState = null;
            this.Close_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_IB.DisabledImage = null;
            this.Close_IB.DownImage = null;
            this.Close_IB.HoverImage = null;
            this.Close_IB.Location = new System.Drawing.Point(400, 9);
            this.Close_IB.Name = "Close_IB";
            this.Close_IB.NormalImage = null;
            this.Close_IB.SelectedImage = null;
            this.Close_IB.Size = new System.Drawing.Size(30, 26);
            this.Close_IB.TabIndex = 97;
            this.Close_IB.TabStop = false;
            this.Close_IB.UpImage = null;
            this.Close_IB.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 320);
            this.Controls.Add(this.Close_IB);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(this.HomePage_LinkLabel);
            this.Controls.Add(this.Support_LinkLabel);
            this.Controls.Add(this.CopyRight1_Label);
            this.Controls.Add(this.CopyRight2_Label);
            this.Controls.Add(this.HomePage_Label);
            this.Controls.Add(this.Support_Label);
            this.Controls.Add(this.BuildDate_Label);
            this.Controls.Add(this.Version_Label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.Load += new System.EventHandler(this.About_Load);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.Version_Label, 0);
            this.Controls.SetChildIndex(this.BuildDate_Label, 0);
            this.Controls.SetChildIndex(this.Support_Label, 0);
            this.Controls.SetChildIndex(this.HomePage_Label, 0);
            this.Controls.SetChildIndex(this.CopyRight2_Label, 0);
            this.Controls.SetChildIndex(this.CopyRight1_Label, 0);
            this.Controls.SetChildIndex(this.Support_LinkLabel, 0);
            this.Controls.SetChildIndex(this.HomePage_LinkLabel, 0);
            this.Controls.SetChildIndex(this.Title_Label, 0);
            this.Controls.SetChildIndex(this.Close_IB, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Close_IB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

               #region Constructor
        public About()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it re-parents controls that
            // InitializeComponent creates.
            SetControlParent();
            FaceOption.LoadFaceForControl(this);
            // Replaces the placeholder build text set in InitializeComponent, so the designer
            // value never shows.
            this.BuildDate_Label.Text = "Build " + ReleaseInfo.CreateTime;
            this.Version_Label.Text = "Version " + ReleaseInfo.Version;
            this.Icon = PublicUntility.ParamLists.ExtractProgramIcon();
        }
        #endregion
        #region Events

        private void About_Load(object sender, EventArgs e)
        {
        }

              ///标签的鼠标按下事件
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                startX = e.X;
                StartY = e.Y;
            }
        }
        ///标签的鼠标移动事件
      private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            // Because the label moves with the form, the cursor keeps its original offset.
            // Example: press at X=10, move to X=15, and the form shifts 5 pixels right, leaving
            // the cursor at X=10 in the label again.
            if (e.Button == MouseButtons.Left)
            {
                this.Left += e.X - startX;
                this.Top += e.Y - StartY;
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// In WinForms a Transparent BackColor shows the parent's background, so each label and the
        /// close button becomes a child of pic_main to draw over its image rather than over the
        /// form.
        /// </summary>
        private void SetControlParent()
        {
            Version_Label.Parent = pic_main;
            BuildDate_Label.Parent = pic_main;
            HomePage_Label.Parent = pic_main;
            HomePage_LinkLabel.Parent = pic_main;
            Support_Label.Parent = pic_main;
            Support_LinkLabel.Parent = pic_main;
            CopyRight1_Label.Parent = pic_main;
            CopyRight2_Label.Parent = pic_main;
            Title_Label.Parent = pic_main;
            Close_IB.Parent = pic_main;
        }
        #endregion

        private void Support_LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The address comes from ReleaseInfo.SupportURL, not from the link label's Text, and
            // it is passed to Iexplore.exe rather than to the default browser.
            System.Diagnostics.Process.Start("Iexplore.exe", ReleaseInfo.SupportURL);
        }

        private void HomePage_LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("Iexplore.exe", ReleaseInfo.ProductPage);
        }


        private void ExitBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
