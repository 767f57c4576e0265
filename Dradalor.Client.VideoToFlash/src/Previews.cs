/*
 * Shows a preview of the Flash player that the app generates, on a borderless form. On load the
 * form shows a waiting GIF and starts a worker thread running PreviewSWF. PreviewSWF copies the
 * group option structure out of unmanaged memory and sends its output to the preview folder. It
 * copies skin and template files there and scales the overlay ad to the default FLV's size. It
 * then writes every structure back and calls the native generator. A zero result swaps the GIF for
 * the Flash control. Closing the form puts the ad's saved position and size back into unmanaged
 * memory.
 */
using CustControls;
using Dradalor.Controls;
using PublicUntility;
using static PublicUntility.ffPlayer;
using static LORMETO.MessagePro.ShowMessage;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
namespace Dradalor.Client.VideoToFlash
{
    /// <summary>
    /// This is view used to view SWF file after converted.
    /// </summary>
    public class Previews : FormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This button is used to close view.
        /// </summary>
        private NewImageButton Exit_IB;

        /// <summary>
        /// This button is used to minimize view.
        /// </summary>
        private NewImageButton Min_IB;

        /// <summary>
        /// This button is used to close view.
        /// </summary>
        private NewImageButton Close_IB;

        /// <summary>
        /// Show caption for view.
        /// </summary>
        private Label lblTitle;

        /// <summary>
        /// This control is used to show SWF file .
        /// </summary>
        private AxShockwaveFlashObjects.AxShockwaveFlash ShockwaveFlash;

        /// <summary>
        /// Shows the waiting picture while the preview is generated.
        /// </summary>
        private PictureBox BackWait_Picture;

        /// <summary>
        /// Preview type.
        /// </summary>
        public Video_State previewType;

        /// <summary>
        /// Generate option.
        /// </summary>
        public FPMUIGenerateOption generateOption;

        /// <summary>
        /// Player option.
        /// </summary>
        public FPMUIPlayerOption playerOption;

        /// <summary>
        /// Media option.
        /// </summary>
        public FPMUIMediaOption mediaOption;

        /// <summary>
        /// Convert option.
        /// </summary>
        public ConvertOption convertOption;

        /// <summary>
        /// Pointer to the group option.
        /// </summary>
        public IntPtr groupOptionIntptr;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; everything else is left to the base
            // form's Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Dradalor.Controls.NewImageButton.ImageType imageType1 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType2 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType3 = new Dradalor.Controls.NewImageButton.ImageType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Previews));
            this.Exit_IB = new Dradalor.Controls.NewImageButton();
            this.Min_IB = new Dradalor.Controls.NewImageButton();
            this.Close_IB = new Dradalor.Controls.NewImageButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.ShockwaveFlash = new AxShockwaveFlashObjects.AxShockwaveFlash();
            this.BackWait_Picture = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Exit_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Min_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShockwaveFlash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackWait_Picture)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(241, 63);
            // 
            // btn_min
            // 
            this.btn_min.Size = new System.Drawing.Size(56, 111);
            this.btn_min.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Visible = false;
            // 
            // Exit_IB
            // 
            this.Exit_IB.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.Exit_IB.BackControlImage = imageType1;
            this.Exit_IB.ButtonState = null;
            this.Exit_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Exit_IB.DisabledImage = null;
            this.Exit_IB.DownImage = null;
            this.Exit_IB.HoverImage = null;
            this.Exit_IB.Location = new System.Drawing.Point(520, 10);
            this.Exit_IB.Name = "Exit_IB";
            this.Exit_IB.NormalImage = null;
            this.Exit_IB.SelectedImage = null;
            this.Exit_IB.Size = new System.Drawing.Size(100, 27);
            this.Exit_IB.TabIndex = 10;
            this.Exit_IB.TabStop = false;
            this.Exit_IB.UpImage = null;
            this.Exit_IB.Click += new System.EventHandler(this.Exit_IB_Click);
            // 
            // Min_IB
            // 
            this.Min_IB.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Min_IB.BackControlImage = imageType2;
            this.Min_IB.ButtonState = null;
            this.Min_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Min_IB.DisabledImage = null;
            this.Min_IB.DownImage = null;
            this.Min_IB.HoverImage = null;
            this.Min_IB.Location = new System.Drawing.Point(414, 10);
            this.Min_IB.Name = "Min_IB";
            this.Min_IB.NormalImage = null;
            this.Min_IB.SelectedImage = null;
            this.Min_IB.Size = new System.Drawing.Size(100, 27);
            this.Min_IB.TabIndex = 9;
            this.Min_IB.TabStop = false;
            this.Min_IB.UpImage = null;
            this.Min_IB.Click += new System.EventHandler(this.Min_IB_Click);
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
            this.Close_IB.Location = new System.Drawing.Point(422, 355);
            this.Close_IB.Name = "Close_IB";
            this.Close_IB.NormalImage = null;
            this.Close_IB.SelectedImage = null;
            this.Close_IB.Size = new System.Drawing.Size(100, 27);
            this.Close_IB.TabIndex = 8;
            this.Close_IB.TabStop = false;
            this.Close_IB.UpImage = null;
            this.Close_IB.Click += new System.EventHandler(this.Close_IB_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Location = new System.Drawing.Point(316, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(47, 12);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "Preview";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
            // 
            // ShockwaveFlash
            // 
            this.ShockwaveFlash.Enabled = true;
            this.ShockwaveFlash.Location = new System.Drawing.Point(103, 102);
            this.ShockwaveFlash.Name = "ShockwaveFlash";
            this.ShockwaveFlash.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ShockwaveFlash.OcxState")));
            this.ShockwaveFlash.Size = new System.Drawing.Size(192, 192);
            this.ShockwaveFlash.TabIndex = 12;
            // 
            // BackWait_Picture
            // 
            this.BackWait_Picture.Location = new System.Drawing.Point(377, 120);
            this.BackWait_Picture.Name = "BackWait_Picture";
            this.BackWait_Picture.Size = new System.Drawing.Size(172, 161);
            this.BackWait_Picture.TabIndex = 13;
            this.BackWait_Picture.TabStop = false;
            // 
            // Previews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 392);
            this.Controls.Add(this.BackWait_Picture);
            this.Controls.Add(this.ShockwaveFlash);
            this.Controls.Add(this.Exit_IB);
            this.Controls.Add(this.Min_IB);
            this.Controls.Add(this.Close_IB);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Previews";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Preview";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Previews_FormClosing);
            this.Load += new System.EventHandler(this.Previews_Load);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.Close_IB, 0);
            this.Controls.SetChildIndex(this.Min_IB, 0);
            this.Controls.SetChildIndex(this.Exit_IB, 0);
            this.Controls.SetChildIndex(this.ShockwaveFlash, 0);
            this.Controls.SetChildIndex(this.BackWait_Picture, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Exit_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Min_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShockwaveFlash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackWait_Picture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Path of SWF file location.
        /// </summary>
        private string templeteFilePath = "";

        /// <summary>
        /// The name of output file.
        /// </summary>
        private string outPutFileName = "";

        /// <summary>
        /// This array will store overlayAD location and will be used to reset location.
        /// </summary>
        private int[] tempLocation = new int[4];
        /// <summary>
        /// Init method.
        /// </summary>
        public Previews()
        {
            // InitializeComponent has to run first, because SetControlParent and the icon
            // assignment touch controls and properties it creates.
            InitializeComponent();
            LORMETO.FaceManager.FaceOption.LoadFaceForControl(this);
            SetControlParent();
            // The form icon comes from the handle that ParamLists.ExtractIcon returns for the
            // running executable at index 0.
            this.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
        }
        /// <summary>
        /// Init method.
        /// </summary>
        /// <param name="PreviewType">Preview type.</param>
        /// <param name="GenerateOption">GenerateOption option.</param>
        /// <param name="PlayerOption">PlayerOption option.</param>
        /// <param name="MediaOption">MediaOption option.</param>
        /// <param name="GroupOptionIntptr">Intptr option.</param>
        /// <param name="ConvertOption">ConvertOption.</param>
        public Previews(Video_State PreviewType, FPMUIGenerateOption GenerateOption, FPMUIPlayerOption PlayerOption, FPMUIMediaOption MediaOption, IntPtr GroupOptionIntptr, ConvertOption ConvertOption)
        {
            // Same setup as the parameterless constructor, followed by storing the options and the
            // unmanaged group pointer that PreviewSWF reads and writes.
            InitializeComponent();
            LORMETO.FaceManager.FaceOption.LoadFaceForControl(this);
            SetControlParent();

            //载入窗体图标
            this.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
            // PreviewSWF later overwrites members of these stored options, such as skin paths,
            // sizes and MediaFilename, before marshalling them into unmanaged memory.
            previewType = PreviewType;
            generateOption = GenerateOption;
            playerOption = PlayerOption;
            mediaOption = MediaOption;
            groupOptionIntptr = GroupOptionIntptr;

            // ConvertOption's Width and Height are the divisors in PreviewSWF's overlay-ad scaling
            // ratio.
            convertOption = ConvertOption;
        }

        /// <summary>
        /// Set control parent.
        /// </summary>
        private void SetControlParent()
        {
            // The labels and buttons have a transparent BackColor, and WinForms paints that from
            // the parent, so parenting them onto pic_main draws them over that picture instead of
            // the bare form.
            this.lblTitle.Parent = this.pic_main;
            this.Close_IB.Parent = this.pic_main;
            this.Exit_IB.Parent = this.pic_main;
            this.Min_IB.Parent = this.pic_main;
            this.ShockwaveFlash.Parent = this.pic_main;
            this.BackWait_Picture.Parent = this.pic_main;
        }

        /// <summary>
        /// The file stream of waiting picture.
        /// </summary>
        private FileStream fs;

        /// <summary>
        /// A flat will record if flash is generated successful.
        /// </summary>
        private bool isSuccessFull;
        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Previews_Load(object sender, EventArgs e)
        {
            try
            {
                // The waiting picture and the hidden Flash control stay this way until the worker
                // thread reports success through BeginInvoke.
                BackWait_Picture.Visible = true;
                // The stream is kept in the fs field rather than a using block because GDI+ needs
                // the source stream open for the image's lifetime; it is closed in
                // Previews_FormClosing.
                fs = new FileStream(Application.StartupPath + "\\previewLoad.gif", FileMode.Open, FileAccess.Read, FileShare.Read);
                Image image = Image.FromStream(fs);
                BackWait_Picture.Image = image;
                ShockwaveFlash.Visible = false;
                // While this flag is false, Exit_IB and Close_IB refuse to close the form.
                isSuccessFull = false;
                // Generation runs on a separate thread so the UI thread stays free to animate the
                // waiting GIF.
                System.Threading.ThreadStart threadStart = delegate()
                {
                    int back = PreviewSWF();
                    if (back == 0)
                    {
                        // Control changes are posted to the UI thread. SetURL runs before the
                        // Flash control is shown, so it never appears without a movie.
                        this.BeginInvoke(new Action(() =>
                        {
                            this.SetURL();
                            ShockwaveFlash.Visible = true;
                            BackWait_Picture.Visible = false;
                            isSuccessFull = true;
                        }));
                    }
                    else
                    {
                        // The flag is also set on failure, so it means "generation finished" and
                        // the user can close the form; the message box is shown from the worker
                        // thread.
                        isSuccessFull = true;
                        MsgBox.Show("Error", "\r\n\r\n\r\nPreview failed,\rplease try again.", MsgBtn.Confirm, MsgPicBox.Error);
                    }
                };
                Thread thread = new Thread(threadStart);
                thread.Start();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Preview SWF file.
        /// </summary>
        /// <returns>If succeed,return value will be 0.</returns>
        private int PreviewSWF()
        {
            // This is a managed copy of the group structure; none of the edits below reach the
            // native side until the final StructureToPtr onto groupOptionIntptr.
            FPMUIGroupOption groupOption = (FPMUIGroupOption)Marshal.PtrToStructure(groupOptionIntptr, typeof(FPMUIGroupOption));
            // Marks the native generator run as a preview.
            groupOption.isPreview = 1;
            //set preview path as source templete.
            groupOption.OutputFilename = ParamLists.PreviewOutPutPath + "\\" + Path.GetFileNameWithoutExtension(ParamLists.DefaultFlvVideo) + ".swf";
            // For example, DefaultFlvVideo "D:\v\demo.flv" gives "demo.swf"; OutputFilename
            // becomes PreviewOutPutPath\demo.swf, the same file SetURL later loads from
            // templeteFilePath.
            outPutFileName = Path.GetFileNameWithoutExtension(ParamLists.DefaultFlvVideo) + ".swf";
            templeteFilePath = ParamLists.PreviewOutPutPath;

            // The installed skin folder is copied into the preview folder's asset\skin first,
            // because the preloader, effect and player copies below write into that folder.
            DirectoryInfo SourceskinPath = new DirectoryInfo(Application.StartupPath + "\\templates\\GenerateData\\asset\\skin");
            DirectoryInfo aSourceskinPath = new DirectoryInfo(templeteFilePath + "\\asset\\skin");
            ParamLists.CopyDirectory(SourceskinPath, aSourceskinPath);
            ParamLists.CopyConvertSWFFile(Application.StartupPath, templeteFilePath, generateOption.swfType, true);

            // The HTML page and swfobject.js are copied only when the source exists and the target
            // does not; File.Copy without overwrite would throw on an existing target.
            if (File.Exists(Application.StartupPath + "\\templates\\PreviewData" + "\\" + "dradalorVtoF.html")
                && !File.Exists(ParamLists.PreviewOutPutPath + "\\" + "dradalorVtoF.html"))
            {
                File.Copy(Application.StartupPath + "\\templates\\PreviewData" + "\\" + "dradalorVtoF.html", ParamLists.PreviewOutPutPath + "\\" + "dradalorVtoF.html");
            }

            if (File.Exists(Application.StartupPath + "\\templates\\PreviewData" + "\\" + "swfobject.js")
                && !File.Exists(ParamLists.PreviewOutPutPath + "\\" + "swfobject.js"))
            {
                File.Copy(Application.StartupPath + "\\templates\\PreviewData" + "\\" + "swfobject.js", ParamLists.PreviewOutPutPath + "\\" + "swfobject.js");
            }

            // Null and empty both mean no preloader skin, and this block is skipped.
            if (playerOption.PreloaderSkinPath != "" && playerOption.PreloaderSkinPath != null)
            {
                string tempPreloaderFile = Path.GetFileName(playerOption.PreloaderSkinPath);
                // Drops the first ten characters, the length of "Preloader_": "Preloader_abc.swf"
                // becomes "abc.swf". A file name shorter than ten characters makes Substring
                // throw.
                tempPreloaderFile = tempPreloaderFile.Substring(10, tempPreloaderFile.Length - 10);
                if (File.Exists(ParamLists.PreloaderPanelResoucePath + @"\" + tempPreloaderFile))
                {
                    if (!File.Exists(templeteFilePath + @"\asset\skin\" + "Preloader_" + tempPreloaderFile))
                    {
                        File.Copy(ParamLists.PreloaderPanelResoucePath + @"\" + tempPreloaderFile, templeteFilePath + @"\asset\skin\" + "Preloader_" + tempPreloaderFile);
                    }

                    // The player option now holds a path relative to the preview folder, pointing
                    // at the copy made just above.
                    playerOption.PreloaderSkinPath = @"asset\skin\" + "Preloader_" + tempPreloaderFile;
                }
                else
                {
                    // If the named preloader is not in the resource folder, loadNone.swf is copied
                    // under the prefixed name and used instead.
                    if (!File.Exists(ParamLists.PreviewOutPutPath + @"\asset\skin\" + "Preloader_loadNone.swf"))
                    {
                        File.Copy(ParamLists.PreloaderPanelResoucePath + @"\" + "loadNone.swf", ParamLists.PreviewOutPutPath + @"\asset\skin\" + "Preloader_loadNone.swf");
                    }

                    playerOption.PreloaderSkinPath = @"\asset\skin\" + "Preloader_loadNone.swf";
                }
            }

            //检查Effect皮肤文件
            if (playerOption.EffectSkinPath != "" && playerOption.EffectSkinPath != null)
            {
                string tempEffectPanelName = Path.GetFileName(playerOption.EffectSkinPath);
                // Drops seven characters, the length of "Effect_": "Effect_snow.swf" becomes
                // "snow.swf". The rewritten path below uses forward slashes.
                tempEffectPanelName = tempEffectPanelName.Substring(7, tempEffectPanelName.Length - 7);
                if (File.Exists(ParamLists.EffectPanelResoucePath + @"\" + tempEffectPanelName))
                {
                    if (!File.Exists(templeteFilePath + @"\asset\skin\" + "Effect_" + tempEffectPanelName))
                    {
                        File.Copy(ParamLists.EffectPanelResoucePath + @"\" + tempEffectPanelName, templeteFilePath + @"\asset\skin\" + "Effect_" + tempEffectPanelName);
                    }

                    playerOption.EffectSkinPath = "asset/skin/" + "Effect_" + tempEffectPanelName;
                }
                else
                {
                    // A missing effect file clears the effect skin rather than substituting a
                    // default.
                    playerOption.EffectSkinPath = "";
                }
            }

            //检查Player皮肤文件
            if (playerOption.PlayerSkinPath != "" && playerOption.PlayerSkinPath != null)
            {
                string tempPlayerPanelName = Path.GetFileName(playerOption.PlayerSkinPath);
                // Drops seven characters, the length of "Player_". Unlike the other skins, the
                // rewritten value is a bare file name with no asset folder.
                tempPlayerPanelName = tempPlayerPanelName.Substring(7, tempPlayerPanelName.Length - 7);
                if (File.Exists(ParamLists.PlayerPanelResoucePath + @"\" + tempPlayerPanelName))
                {
                    if (!File.Exists(templeteFilePath + @"\asset\skin\" + "Player_" + tempPlayerPanelName))
                    {
                        File.Copy(ParamLists.PlayerPanelResoucePath + @"\" + tempPlayerPanelName, templeteFilePath + @"\asset\skin\" + "Player_" + tempPlayerPanelName);
                    }

                    playerOption.PlayerSkinPath = "Player_" + tempPlayerPanelName;
                }
                else
                {
                    // A missing player skin falls back to Christmas.swf, copied under the
                    // "Player_" prefix.
                    if (!File.Exists(templeteFilePath + @"\asset\skin\" + "Player_Christmas.swf"))
                    {
                        File.Copy(ParamLists.PlayerPanelResoucePath + @"\" + "Christmas.swf", templeteFilePath + @"\asset\skin\" + "Player_Christmas.swf");
                    }

                    playerOption.PlayerSkinPath = "Player_Christmas.swf";
                }
            }
            else
            {
                // An empty player skin ends the preview. The form is closed through Invoke when on
                // the worker thread, and -1 makes Previews_Load show its own failure message as
                // well.
                MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nPreview failed,please try again.", MsgBtn.Confirm, MsgPicBox.Warning);
                isSuccessFull = true;
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.Close();
                    }));
                }
                return -1;
            }
            // The preview always renders the default FLV video and picture rather than the user's
            // media.
            mediaOption.MediaFilename = ParamLists.DefaultFlvVideo;
            mediaOption.ImageFilename = ParamLists.DefaultFlvPic;

            //检查overlayAD是否已经转化了
            IntPtr overlayADPtr = IntPtr.Zero;
            // Only the entry keyed by the returned overlayADPtr is used; the Count check guards
            // the indexer below.
            Dictionary<IntPtr, FPMUIOverlayADOption> dicADOption = ParamLists.GetOverlayAdOptionDic(mediaOption.OverlayAdOptions, out overlayADPtr);
            if (dicADOption.Count > 0)
            {
                // For FileType 3 the ad file is copied into the preview folder if missing, then
                // passed to ParamLists.ResetPicture with JPEG format.
                if (dicADOption[overlayADPtr].FileType == 3)
                {
                    if (!File.Exists(ParamLists.PreviewOutPutPath + "\\" + Path.GetFileName(dicADOption[overlayADPtr].FilePath)))
                    {
                        File.Copy(dicADOption[overlayADPtr].FilePath, ParamLists.PreviewOutPutPath + "\\" + Path.GetFileName(dicADOption[overlayADPtr].FilePath));
                    }

                    ParamLists.ResetPicture(ParamLists.PreviewOutPutPath + "\\" + Path.GetFileName(dicADOption[overlayADPtr].FilePath), ParamLists.PreviewOutPutPath, ImageFormat.Jpeg, "");
                }

                // Saves the unscaled values as [0]=top, [1]=left, [2]=width, [3]=height;
                // Previews_FormClosing restores them from the same indices.
                tempLocation[0] = dicADOption[overlayADPtr].Offsettop;
                tempLocation[1] = dicADOption[overlayADPtr].OffsetLeft;
                tempLocation[2] = dicADOption[overlayADPtr].Width;
                tempLocation[3] = dicADOption[overlayADPtr].Height;


                FPMUIOverlayADOption tempADOption = dicADOption[overlayADPtr];
                // The ratio is default FLV size over converted size, rounded to five decimals.
                // Example: FLV 320×240 against conversion 640×480 gives 0.5 both ways, so left 100
                // becomes 50 and width 200 becomes 100.
                double temp = (double)ParamLists.defalutFlvMediaInfo.m_Width / (double)convertOption.Width;
                decimal widthProportion = Math.Round(decimal.Parse(temp.ToString()), 5);
                decimal heightProportion = Math.Round(decimal.Parse(((double)ParamLists.defalutFlvMediaInfo.m_Height / (double)convertOption.Height).ToString()), 5);
                // The int cast truncates: with a ratio of 0.33333, an offset of 100 becomes 33.
                tempADOption.OffsetLeft = (int)((decimal)dicADOption[overlayADPtr].OffsetLeft * widthProportion);
                tempADOption.Offsettop = (int)((decimal)dicADOption[overlayADPtr].Offsettop * heightProportion);
                tempADOption.Width = (int)((decimal)dicADOption[overlayADPtr].Width * widthProportion);
                tempADOption.Height = (int)((decimal)dicADOption[overlayADPtr].Height * heightProportion);
                dicADOption[overlayADPtr] = tempADOption;
                // The scaled ad is written over its unmanaged block with fDeleteOld true, so the
                // native generator sees the scaled values.
                Marshal.StructureToPtr(tempADOption, overlayADPtr, true);
            }

            // The media size is set to the default FLV's real size, which matches the basis of the
            // ad scaling above.
            mediaOption.Height = ParamLists.defalutFlvMediaInfo.m_Height;
            mediaOption.Width = ParamLists.defalutFlvMediaInfo.m_Width;
            // Only the first media slot is written; any other entries in MediaOptions are left as
            // they were.
            Marshal.StructureToPtr(mediaOption, groupOption.MediaOptions[0], false);

            Marshal.StructureToPtr(generateOption, groupOption.GenerateOption, false);
            // The player and preview window take the Flash control's current size (192×192 as
            // designed), so the generated movie fits the control.
            playerOption.Height = playerOption.Preview_window_height = ShockwaveFlash.Height;
            playerOption.Width = playerOption.Preview_window_width = ShockwaveFlash.Width;

            Marshal.StructureToPtr(playerOption, groupOption.PlayerOption, false);
            // The group structure is written last, after the sub-structures its pointers refer to,
            // and replaces the original block.
            Marshal.StructureToPtr(groupOption, groupOptionIntptr, true);

            // Runs only after all structures are written, so the media list and the native call
            // below both see the preview values.
            ParamLists.GetMediaListXML(groupOption, templeteFilePath, 1, templeteFilePath);
            // Previews_Load treats 0 as success; any other value, including this method's own -1,
            // shows a failure message.
            int back = NativeMethods.GetgenerateFLVPlayer(groupOptionIntptr);
            return back;
        }

        /// <summary>
        /// Set source path.
        /// </summary>
        private void SetURL()
        {
            // Example: templeteFilePath "C:\p" and outPutFileName "demo.swf" give
            // "C:\p\demo.swf?config=cfg.xml".
            ShockwaveFlash.Movie = this.templeteFilePath + @"\" + this.outPutFileName + @"?config=cfg.xml";
        }

        /// <summary>
        /// Event fires when form is closing.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">FormClosingEventArgs.</param>
        private void Previews_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Flash playback is stopped before the form's resources go away.
            ShockwaveFlash.StopPlay();
            if (fs != null)
            {
                // Releases the waiting GIF file that Previews_Load opened with FileShare.Read.
                fs.Close();
                fs.Dispose();
            }
            #region 恢复logo移动前的坐标位置
            // Mirrors the overlay block in PreviewSWF, including the FileType 3 copy and
            // ResetPicture, but restores the saved geometry instead of scaling it.
            IntPtr overlayADPtr = IntPtr.Zero;
            Dictionary<IntPtr, FPMUIOverlayADOption> dicADOption = ParamLists.GetOverlayAdOptionDic(mediaOption.OverlayAdOptions, out overlayADPtr);
            if (dicADOption.Count > 0)
            {
                if (dicADOption[overlayADPtr].FileType == 3)
                {
                    if (!File.Exists(ParamLists.PreviewOutPutPath + "\\" + Path.GetFileName(dicADOption[overlayADPtr].FilePath)))
                    {
                        File.Copy(dicADOption[overlayADPtr].FilePath, ParamLists.PreviewOutPutPath + "\\" + Path.GetFileName(dicADOption[overlayADPtr].FilePath));
                    }

                    ParamLists.ResetPicture(ParamLists.PreviewOutPutPath + "\\" + Path.GetFileName(dicADOption[overlayADPtr].FilePath), ParamLists.PreviewOutPutPath, ImageFormat.Jpeg, "");
                }

                FPMUIOverlayADOption restoredADOption = dicADOption[overlayADPtr];
                // Reads tempLocation by the same index order PreviewSWF used when saving: left
                // from [1], top from [0].
                restoredADOption.OffsetLeft = tempLocation[1];
                restoredADOption.Offsettop = tempLocation[0];
                restoredADOption.Width = tempLocation[2];
                restoredADOption.Height = tempLocation[3];
                dicADOption[overlayADPtr] = restoredADOption;

                // After the ad block is restored, the group structure is read again, and the
                // mediaOption field, as PreviewSWF left it, is written into the first media slot
                // before the group is written back.
                Marshal.StructureToPtr(dicADOption[overlayADPtr], overlayADPtr, true);
                FPMUIGroupOption aFPMUIGroupOption = (FPMUIGroupOption)Marshal.PtrToStructure(groupOptionIntptr, typeof(FPMUIGroupOption));
                Marshal.StructureToPtr(mediaOption, aFPMUIGroupOption.MediaOptions[0], false);
                Marshal.StructureToPtr(aFPMUIGroupOption, groupOptionIntptr, true);
            }

            #endregion
        }

        /// <summary>
        /// Event fires when Exit_IB is clicked.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs.</param>
        private void Exit_IB_Click(object sender, EventArgs e)
        {
            // Closing is refused while the worker thread is still generating; the flag is set on
            // both success and failure.
            if (!isSuccessFull)
            {
                MsgBox.Show("Warning", "\n\r\n\r\n\r\n\rFile is generating, please wait..", MsgBtn.Confirm, MsgPicBox.Warning);
                return;
            }
            this.Close();
        }

        /// <summary>
        /// Event fires when Min_IB is clicked.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs.</param>
        private void Min_IB_Click(object sender, EventArgs e)
        {
            // Only minimizes; the worker thread and the open GIF stream are left as they are.
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Event fires when Close_IB is clicked.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs.</param>
        private void Close_IB_Click(object sender, EventArgs e)
        {
            // Same guard as Exit_IB_Click, so neither button can close the form during generation.
            if (!isSuccessFull)
            {
                MsgBox.Show("Warning", "\n\r\n\r\n\r\n\rFile is generating, please wait.", MsgBtn.Confirm, MsgPicBox.Warning);
                return;
            }
            this.Close();
        }

        /// <summary>
        /// For move form.
        /// </summary>
        int startX;

        /// <summary>
        /// For move form.
        /// </summary>
        int StartY;
        /// <summary>
        /// For move form.
        /// </summary>
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the press point in label coordinates as the drag anchor.
            if (e.Button == MouseButtons.Left)
            {
                startX = e.X;
                StartY = e.Y;
            }
        }
        /// <summary>
        /// For move form.
        /// </summary>
        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Because the form moves with the label, the cursor returns to the anchor point:
                // pressing at X=10 and moving to X=15 shifts the form 5 pixels right.
                this.Left += e.X - startX;
                this.Top += e.Y - StartY;
            }
        }
    }
}
