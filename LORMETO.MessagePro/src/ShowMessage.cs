/*
 * The message box every job reports through: a title, an icon, the body text and the buttons of
 * one MsgBtn set. A button sets isYES and MsgResult and closes the box; closing it any other way
 * leaves isYES false and MsgResult "Cancel". The controls sit on pic_main at the box's own size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustControls;

namespace LORMETO.MessagePro
{
    public class ShowMessage : FrmMessageBox
    {
        /// <summary>
        /// 按钮组合
        /// </summary>
        public enum MsgBtn
        {
            Confirm,
            Continue,
            OK,
            YesNo,
            YesNoCancel
        }

        /// <summary>
        /// 提示图标
        /// </summary>
        public enum MsgPicBox
        {
            Error,
            Information,
            Question,
            Warning
        }

        private Label lblTitle;
        private PictureBox picIcon;
        private Label lblBody;
        private FlowLayoutPanel pnlButtons;

        private MsgBtn _messageButton;
        private MsgPicBox _messagePicBox;

        /// <summary>
        /// True when Yes, OK, Confirm or Continue closed the box.
        /// </summary>
        public bool isYES = false;

        /// <summary>
        /// The name of the answer: "Yes", "No", "Cancel" or "OK".
        /// </summary>
        public string MsgResult = DialogResult.Cancel.ToString();

        public string MessageTitle
        {
            get { return lblTitle.Text; }
            set
            {
                lblTitle.Text = value;
                this.Text = value;
            }
        }

        public string MessageBody
        {
            get { return lblBody.Text; }
            set { lblBody.Text = value; }
        }

        public MsgBtn MessageButton
        {
            get { return _messageButton; }
            set
            {
                _messageButton = value;
                SetButtons();
            }
        }

        public MsgPicBox MessagePicBox
        {
            get { return _messagePicBox; }
            set
            {
                _messagePicBox = value;
                SetIcon();
            }
        }

        public ShowMessage()
        {
            InitializeComponent();
            MessageButton = MsgBtn.Confirm;
            MessagePicBox = MsgPicBox.Information;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.picIcon = new PictureBox();
            this.lblBody = new Label();
            this.pnlButtons = new FlowLayoutPanel();
            this.pic_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.BackColor = Color.White;
            this.pic_main.BorderStyle = BorderStyle.FixedSingle;
            this.pic_main.Dock = DockStyle.Fill;
            this.pic_main.Controls.Add(this.lblTitle);
            this.pic_main.Controls.Add(this.picIcon);
            this.pic_main.Controls.Add(this.lblBody);
            this.pic_main.Controls.Add(this.pnlButtons);
            // 
            // btn_min, btn_close
            // 
            this.btn_min.Visible = false;
            this.btn_close.Location = new Point(334, 4);
            this.btn_close.Size = new Size(20, 20);
            this.btn_close.Text = "X";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new Font(this.Font, FontStyle.Bold);
            this.lblTitle.Location = new Point(10, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(318, 18);
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // picIcon
            // 
            this.picIcon.Location = new Point(16, 44);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(32, 32);
            this.picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            // 
            // lblBody
            // 
            this.lblBody.Location = new Point(60, 30);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new Size(288, 118);
            // 
            // pnlButtons
            // 
            this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            this.pnlButtons.Location = new Point(10, 152);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(340, 32);
            // 
            // ShowMessage
            // 
            this.ClientSize = new Size(360, 190);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.pic_main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Lays out the buttons of the set right to left: the negative answer ends on the right.
        /// </summary>
        private void SetButtons()
        {
            foreach (Control control in pnlButtons.Controls)
            {
                control.Dispose();
            }
            pnlButtons.Controls.Clear();
            switch (_messageButton)
            {
                case MsgBtn.Continue:
                    AddButton("Cancel", DialogResult.Cancel);
                    AddButton("Continue", DialogResult.OK);
                    break;
                case MsgBtn.YesNo:
                    AddButton("No", DialogResult.No);
                    AddButton("Yes", DialogResult.Yes);
                    break;
                case MsgBtn.YesNoCancel:
                    AddButton("Cancel", DialogResult.Cancel);
                    AddButton("No", DialogResult.No);
                    AddButton("Yes", DialogResult.Yes);
                    break;
                case MsgBtn.Confirm:
                case MsgBtn.OK:
                default:
                    AddButton("OK", DialogResult.OK);
                    break;
            }
            // Enter answers with the positive button; Escape with the last (Cancel, No or OK).
            this.AcceptButton = (IButtonControl)pnlButtons.Controls[pnlButtons.Controls.Count - 1];
            this.CancelButton = (IButtonControl)pnlButtons.Controls[0];
        }

        private void AddButton(string text, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.Size = new Size(75, 25);
            button.UseVisualStyleBackColor = true;
            button.Tag = result;
            button.Click += new EventHandler(this.MsgButton_Click);
            pnlButtons.Controls.Add(button);
        }

        private void MsgButton_Click(object sender, EventArgs e)
        {
            DialogResult result = (DialogResult)((Button)sender).Tag;
            isYES = (result == DialogResult.Yes || result == DialogResult.OK);
            MsgResult = result.ToString();
            this.DialogResult = result;
            this.Close();
        }

        private void SetIcon()
        {
            Icon icon;
            switch (_messagePicBox)
            {
                case MsgPicBox.Error:
                    icon = SystemIcons.Error;
                    break;
                case MsgPicBox.Question:
                    icon = SystemIcons.Question;
                    break;
                case MsgPicBox.Warning:
                    icon = SystemIcons.Warning;
                    break;
                case MsgPicBox.Information:
                default:
                    icon = SystemIcons.Information;
                    break;
            }
            Image old = picIcon.Image;
            picIcon.Image = icon.ToBitmap();
            if (old != null)
            {
                old.Dispose();
            }
        }
    }
}
