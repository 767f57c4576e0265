/*
 * A FormBase subclass that adds no controls or behaviour of its own. It only sets font-based
 * scaling and its caption text, and inherits the title picture box, buttons, dragging and fade-in.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustControls
{
    public class FrmRegister : FormBase
    {
        private System.ComponentModel.IContainer components;

        public FrmRegister()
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
            this.Text = "FrmRegister";
        }
    }
}
