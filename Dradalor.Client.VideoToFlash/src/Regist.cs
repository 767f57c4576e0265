/*
 * Collects a license email and code, hashes the code to lowercase MD5 hex, and passes both, with
 * the ReleaseInfo product fields, to RegistInfo.NativeMethods.checkRegCode. A zero result sets
 * ParamLists.IsRegist to 0 and writes the name and hash under ReleaseInfo.KeyPath, while a skip or
 * a failure leaves IsRegist at 1. Both buttons then route to a main window through the shared
 * isLoad and objMainForm fields. The borderless form can be dragged from its own surface or from
 * the title label, and each path keeps its own press state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using CustControls;
using ProjectInfoManager;
using PublicUntility;
using LORMETO.MessagePro;
using System.Web;
using System.Web.Security;

namespace Dradalor.Client.VideoToFlash
{
    public partial class Regist : FormBase
    {
        private const string Reg_LicenseCodeKey = "License";

        private const string Reg_RegisterNameKey = "regname";

        private const string Reg_ProductRootKey = "\\Software";

        private const string Buy_InstallName_Key_Str = "InstallName";

        private const string Buy_Regedit_KeyName = "reg";
        private const string Buy_Setting_KeyName = "setting";

        /// <summary>
        /// Main window to return to. When it is null and isLoad is false, the button handlers
        /// create a MainForm instead of reusing one.
        /// </summary>
        public MainForm objMainForm;

        /// <summary>
        /// When true, both handlers only close this dialog and refresh objMainForm's title without
        /// showing any window, so objMainForm must be set before the dialog opens in this mode.
        /// </summary>
        public bool isLoad = false;

        public Regist()
        {
            InitializeComponent();
            LORMETO.FaceManager.FaceOption.LoadFaceForControl(this);
            this.SetControlParent();
            this.Icon = ParamLists.ExtractProgramIcon();
        }

        private void Regist_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The labels and buttons use a Transparent back color, so placing them on pic_main makes
        /// the picture show through them instead of the form background.
        /// </summary>
        private void SetControlParent()
        {
            Registernote1_Label.Parent = pic_main;
            Registernote2_Label.Parent = pic_main;
            Registernote3_Label.Parent = pic_main;
            Registernote4_Label.Parent = pic_main;
            LicenseCode_Label.Parent = pic_main;
            LicenseCode_TextBox.Parent = pic_main;
            LicenseName_Label.Parent = pic_main;
            LicenseName_TextBox.Parent = pic_main;
            OrderLater_IB.Parent = pic_main;
            OrderNow_IB.Parent = pic_main;
            Register_IB.Parent = pic_main;
            Close_IB.Parent = pic_main;
            Title_Label.Parent = pic_main;
        }
        #region  OtherMethods
        /// <summary>
        /// Also wired to Close_IB. It marks the session unregistered before leaving. Any exception
        /// is swallowed without a message.
        /// </summary>
        private void OrderLater_IB_Click(object sender, EventArgs e)
        {
            try
            {
                PublicUntility.ParamLists.IsRegist = 1;
                if (!isLoad)
                {
                    if (objMainForm == null)
                    {
                        // The form is hidden rather than closed here, and the new MainForm is not
                        // stored in objMainForm, unlike the matching branch in Register_IB_Click.
                        this.Hide();
                        MainForm frmMain = new MainForm();
                        frmMain.UpdateTitleMiddle();
                        frmMain.Show();
                    }
                    else
                    {
                        this.Close();
                        objMainForm.UpdateTitleMiddle();
                        objMainForm.Show();
                    }
                }
                else
                {
                    this.Close();
                    objMainForm.UpdateTitleMiddle();
                }

            }
            catch
            {
            }
        }
        private void OrderNow_IB_Click(object sender, EventArgs e)
        {
            // Opens the URL from BuyInfo.getBuyNowUrl(true) explicitly in Internet Explorer, not
            // in the default browser.
            Process.Start("Iexplore.exe", BuyInfo.getBuyNowUrl(true));
        }
        private void Register_IB_Click(object sender, EventArgs e)
        {
            try
            {
                // Only empty text is rejected. A value of only spaces passes this check and
                // becomes an empty string after Trim below.
                if (string.IsNullOrEmpty(LicenseName_TextBox.Text))
                {
                    MsgBox.Show("Error", "\n\r\n\r\n\r\n\rEnter your License Email.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                    return;
                }
                if (string.IsNullOrEmpty(LicenseCode_TextBox.Text))
                {
                    MsgBox.Show("Error", "\n\r\n\r\n\r\n\rEnter your License code.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                    return;
                }
                string userName = LicenseName_TextBox.Text.Trim();
                // The API returns 32 uppercase hex characters for MD5, and ToLower normalises
                // them. Only this hash, never the typed code, reaches the checker and the
                // registry.
                string md5LicenseCode = FormsAuthentication.HashPasswordForStoringInConfigFile(LicenseCode_TextBox.Text.Trim(), "MD5").ToLower();
                RegistInfo.RegistrationInfo regInfo = new RegistInfo.RegistrationInfo
                {
                    companyName = ReleaseInfo.EvreTix,
                    productName = ReleaseInfo.wEbCAmFORwiN,
                    userName = userName,
                    md5LicenseCode = md5LicenseCode
                };
                // Zero means the code is accepted. Every other value goes to the generic failure
                // message, and the meaning of individual codes is not shown.
                int error = RegistInfo.NativeMethods.checkRegCode(ref regInfo);
                if (error == 0)
                {
                    ParamLists.IsRegist = 0;
                    RegistryKeys registryKeys = new RegistryKeys("CURRENT_USER");
                    // The key is created before the two values are written into it, so the writes
                    // have a key to target on a first registration.
                    registryKeys.CreateRegKey(ReleaseInfo.KeyPath);
                    registryKeys.SetRegVal(ReleaseInfo.KeyPath, ReleaseInfo.KeyName_Regname, userName);
                    registryKeys.SetRegVal(ReleaseInfo.KeyPath, ReleaseInfo.KeyName_License, md5LicenseCode);
                    MsgBox.Show("Information", "\n\r\n\r\n\r\n\rRegister successfully.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Information);
                    // Same routing as OrderLater_IB_Click, except that a newly created MainForm is
                    // kept in objMainForm.
                    if (!isLoad)
                    {
                        if (objMainForm != null)
                        {
                            objMainForm.UpdateTitleMiddle();
                            this.Close();
                            objMainForm.Show();
                        }
                        else
                        {
                            this.Hide();
                            objMainForm = new MainForm();
                            objMainForm.UpdateTitleMiddle();
                            objMainForm.Show();
                        }
                    }
                    else
                    {
                        this.Close();
                        objMainForm.UpdateTitleMiddle();
                    }

                }
                else
                {
                    PublicUntility.ParamLists.IsRegist = 1;
                    MsgBox.Show("Information", "\n\r\n\r\n\r\n\rRegister failure.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a null objMainForm in isLoad mode, is shown as its full
                // text in a standard MessageBox.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        #endregion OtherMethods
        #region move
        /// logo拖动
        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            // The new location is the cursor's screen position plus the stored negative offset.
            // For example, a press at (20,10) stores (-20,-10), so a cursor at (500,300) places
            // the form at (480,290) and keeps the grab point under the cursor.
            if (isMouseDown)
            {
                //鼠标位置(Screen)加上偏移  
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }
        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }
        /// <summary>
        /// Holds the negated press point. The form is borderless, so client coordinates start at
        /// the form's own origin.
        /// </summary>
        private System.Drawing.Point mouseOffset;
        private bool isMouseDown = false;
        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //鼠标相对于form位置（Form为Container）
                mouseOffset = new Point(-e.X, -e.Y);
                isMouseDown = true;
            }
        }
        private int startX;
        private int StartY;
        /// <summary>
        /// Title-label drag works by deltas instead of offsets. Because the label moves with the
        /// form, the original press point stays under the cursor.
        /// </summary>
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.startX = e.X;
                this.StartY = e.Y;
            }
        }

        /// <summary>
        /// For example, after a press at (5,5) a move reported at (12,3) shifts the form 7 right
        /// and 2 up.
        /// </summary>
        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Left += e.X - this.startX;
                this.Top += e.Y - this.StartY;
            }
        }


        #endregion move
    }
}
