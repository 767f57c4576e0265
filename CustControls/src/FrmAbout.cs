/*
 * Another FormBase subclass with nothing of its own. Its designer code only creates a container,
 * picks font autoscaling and sets the caption, so layout, dragging and fade-in are inherited.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustControls
{
    public class FrmAbout : FormBase
    {
        private System.ComponentModel.IContainer components;

        public FrmAbout()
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
            this.Text = "FrmAbout";
        }
    }
}
