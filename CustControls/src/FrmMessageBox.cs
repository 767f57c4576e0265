/*
 * Derives from FormBase without adding controls or handlers. It sets font autoscaling and the
 * caption, and everything else, including dragging and the fade-in, comes from the base window.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustControls
{
    public class FrmMessageBox : FormBase
    {
        private System.ComponentModel.IContainer components;

        public FrmMessageBox()
        {
            InitializeComponent();
        }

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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmMessageBox";
        }
    }
}
