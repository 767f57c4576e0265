/*
 * The window an ad of open type WINDOW is shown in. The ad content comes from an ad service and is
 * not shown here: the window names the ad's URL and offers a "don't show again" checkbox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LORMETO.MessagePro
{
    /// <summary>
    /// A fixed-size dialog in which the URL label fills the area above a bottom bar. Close is both
    /// the accept and the cancel button and returns OK. The checkbox stays hidden until
    /// ShowDisableCheckBox is set.
    /// </summary>
    public class FrmAD : Form
    {
        private Label lblURL;
        private Panel pnlBottom;
        private CheckBox chkDisable;
        private Button btnClose;
        private bool _showDisableCheckBox;

        /// <summary>
        /// Shows the "don't show again" checkbox.
        /// </summary>
        public bool ShowDisableCheckBox
        {
            get { return _showDisableCheckBox; }
            set
            {
                _showDisableCheckBox = value;
                chkDisable.Visible = value;
            }
        }

        /// <summary>
        /// True when the "don't show again" checkbox is ticked.
        /// </summary>
        public bool IsDisable
        {
            // A ticked checkbox counts only while it is shown, so IsDisable is false whenever
            // ShowDisableCheckBox is off.
            get { return _showDisableCheckBox && chkDisable.Checked; }
        }

        public FrmAD()
        {
            InitializeComponent();
        }

        public void SetURL(string url)
        {
            lblURL.Text = url;
        }

        private void InitializeComponent()
        {
            this.lblURL = new Label();
            this.pnlBottom = new Panel();
            this.chkDisable = new CheckBox();
            this.btnClose = new Button();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblURL
            // 
            this.lblURL.Dock = DockStyle.Fill;
            this.lblURL.Name = "lblURL";
            this.lblURL.Padding = new Padding(10);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.chkDisable);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 160);
            this.pnlBottom.Size = new Size(390, 40);
            this.pnlBottom.Name = "pnlBottom";
            // 
            // chkDisable
            // 
            this.chkDisable.AutoSize = true;
            this.chkDisable.Location = new Point(10, 11);
            this.chkDisable.Name = "chkDisable";
            this.chkDisable.Text = "Don't show again";
            this.chkDisable.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(305, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FrmAD
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(390, 200);
            this.Controls.Add(this.lblURL);
            this.Controls.Add(this.pnlBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAD";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
