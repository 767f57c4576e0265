/*
 * Base window for the skinned forms. The constructor places a double-buffered picture box on the
 * form with minimize and close image buttons inside it, and a left press on that picture box hands
 * the window move to Windows. When WM_SIZE arrives with wParam 0 (the restored case), the target
 * form's opacity is dropped and timer_start raises it by 0.3 per tick until it reaches 1, giving a
 * fade-in. The target is this form when it is top-level, otherwise the Form at the top of its
 * parent chain. Loading raises a shared ThreadBusy counter unless IsLoadSkin is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonClassLibrary.Win32Api;

namespace CustControls
{
    public class FormBase : Form
    {
        // Fields
        private const int MSG_RENDER_END = 0x7EA;
        private bool _canMove;
        /// <summary>
        /// When true, loading skips the ThreadBusy.ThreadNum increment.
        /// </summary>
        public bool IsLoadSkin;
        protected PictureBox pic_main;
        protected ImageButton btn_min;
        protected ImageButton btn_close;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Owned by components. It is switched on by the WM_SIZE handling and switched off by its
        /// own tick once opacity reaches 1.
        /// </summary>
        private Timer timer_start;
        private const int WM_SIZE = 5;
        private const int WS_CLIPCHILDREN = 0x2000000;
        private const int WS_MINIMIZEBOX = 0x20000;
        private const int WS_MAXIMIZEBOX = 0x10000;
        private const int WS_SYSMENU = 0x80000;
        private const int CS_DBLCLKS = 8;

        public bool CanMove
        {
            get
            {
                return this._canMove;
            }
            set
            {
                this._canMove = value;
            }
        }
        public FormBase()
        {
            this.InitializeComponent();
            this._canMove = true;
            this.pic_main = new PictureBox();
            this.pic_main.Name = "pic_main";
            this.pic_main.SetDoubleBuffered(true);
            this.btn_min = new ImageButton();
            this.btn_min.Name = "btn_min";
            this.btn_close = new ImageButton();
            this.btn_close.Name = "btn_close";

            this.pic_main.MouseDown += new MouseEventHandler(this.pic_main_MouseDown);
            this.btn_min.Click += new EventHandler(this.btn_min_Click);
            this.btn_close.Click += new EventHandler(this.btn_close_Click);

            this.Controls.Add(this.pic_main);
            // The buttons are children of pic_main, so their positions are relative to it, and
            // presses on them go to the buttons rather than starting a window drag.
            this.pic_main.Controls.Add(this.btn_min);
            this.pic_main.Controls.Add(this.btn_close);

        }
        private void FormBase_Load(object sender, EventArgs e)
        {
            if (!this.IsLoadSkin)
            {
                CommonClassLibrary.ThreadBusy.ThreadNum++;
            }
        }
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_SIZE:
                    {
                        if (m.WParam.ToInt32() == 0)
                        {
                            double opacity = 0.0;
                            Form form = null;
                            if (!base.TopLevel)
                            {
                                // An embedded form fades its host window, starting from half
                                // opacity instead of fully transparent.
                                opacity = 0.5;
                                form = this.TopLevelControl as Form;
                            }
                            // Falls back to this form when it is top-level or when its top-level
                            // control is not a Form.
                            form = form == null ? this : form;
                            form.Opacity = opacity;
                            this.timer_start.Enabled = true;
                        }
                        break;
                    }
            }
            base.DefWndProc(ref m);
        }
        private void pic_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.CanMove && (e.Button == MouseButtons.Left))
            {
                // Capture is released first so that Windows, not this control, tracks the mouse
                // during the move.
                ApiFunction.ReleaseCapture();
                // Sent to the top-level control, so an embedded FormBase drags its host window.
                ApiFunction.SendMessage(this.TopLevelControl.Handle, WindowsMessage.WM_SYSCOMMAND, 0xf012, 0);
            }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style = createParams.Style | WS_CLIPCHILDREN | WS_SYSMENU | WS_MINIMIZEBOX | WS_MAXIMIZEBOX;
                // Assigned rather than ORed, so any class styles from the base class are replaced
                // by CS_DBLCLKS alone.
                createParams.ClassStyle = CS_DBLCLKS;
                return createParams;
            }
        }
        private void btn_close_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        private void btn_min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        private void timer_start_Tick(object sender, EventArgs e)
        {
            Form form = null;
            if (!base.TopLevel)
            {
                form = this.TopLevelControl as Form;
            }
            form = form == null ? this : form;
            // Form.Opacity caps values above 1. From 0 the steps are 0.3, 0.6, about 0.9, then 1;
            // from 0.5 they are 0.8, then 1.
            form.Opacity += 0.3;
            if (form.Opacity >= 1.0)
            {
                ((Timer)sender).Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// No Interval is set, so the timer ticks at the Windows Forms default of 100 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer_start = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer_start
            // 
            this.timer_start.Tick += new System.EventHandler(this.timer_start_Tick);
            // 
            // FormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 262);
            this.Name = "FormBase";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FormBase_Load);
            this.ResumeLayout(false);

        }
    }
}
