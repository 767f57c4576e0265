/*
 * Backs the customize form's settings and preview. It fills the encoding drop-downs from key/value
 * tables, toggles inputs on setting panels, wraps the file, image, font and colour dialogs, and
 * converts pictures it does not accept to JPEG. The preview runs through ResetPlayOption, which
 * copies baseProperty flags and the selected preloader, player and effect skins into
 * videoCurrUsedPlayOption. PreviewSWFMedia then stages skins and templates in
 * ParamLists.PreviewOutPutPath, marshals the option structs into unmanaged buffers, asks
 * NativeMethods to build the player and calls SetURL. Both methods share the videoCurrUsed*
 * fields, the option pointers and ParamLists' static paths.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Xml.XPath;
using Microsoft.Win32;
using CustControls;
using Dradalor.Controls;
using LORMETO.MessagePro;
using LORMETO.FaceManager;
using PublicUntility;
using static PublicUntility.ffPlayer;

namespace Dradalor.Client.VideoToFlash
{
    public partial class Customize : FormBase
    {
        #region Function

        /// <summary>
        /// 绑定控件下拉列表
        /// </summary>
        /// <param name="Type">控件类型</param>
        /// <param name="ItemList">数据列表</param>
        /// <param name="defaultIndex">默认选中项</param>
        /// <param name="isEnble">是否可编辑</param>
        private void bindControlList(string Type, DataTable ItemList, int defaultIndex, bool isEnble)
        {
            // An empty table returns before anything is touched, so the combo box keeps its
            // previous items, selection, enabled state and Tag.
            if (ItemList.Rows.Count == 0)
            {
                return;
            }
            // Type picks the target combo box by exact, case-sensitive match: r frame rate, s
            // resolution, vcodec video encoder, b video bitrate, ar sample rate, ac channels,
            // acodec audio encoder, ab audio bitrate. Any other string changes nothing.
            if (Type.Equals("r"))
            {
                // Only the frame-rate branch swallows every error. An out-of-range defaultIndex or
                // a missing key or Value column is silently ignored here, while the same failures
                // in the other branches reach the caller.
                try
                {
                    //视频帧率
                    this.VideoFrameRate_Combox.DataSource = null;
                    if (ItemList.Rows.Count != 0)
                    {
                        List<ListItem> Items = new List<ListItem>();
                        for (int i = 0; i < ItemList.Rows.Count; i++)
                        {
                            // Each row becomes one ListItem built from its key and Value cells
                            // turned into strings, so a DBNull cell becomes an empty string.
                            ListItem Item = new ListItem(ItemList.Rows[i]["key"].ToString(), ItemList.Rows[i]["Value"].ToString());
                            Items.Add(Item);
                        }
                        // DataSource is cleared before the new list is assigned, so items from an
                        // earlier binding never remain in the combo box.
                        this.VideoFrameRate_Combox.DataSource = Items;
                        VideoFrameRate_Combox.DisplayMember = "key";
                        VideoFrameRate_Combox.ValueMember = "value";
                    }
                    // defaultIndex must be between -1 and the item count minus one; -1 leaves
                    // nothing selected and any other value outside that range throws.
                    this.VideoFrameRate_Combox.SelectedIndex = defaultIndex;
                    // The default index is recorded in Tag next to the selection, and each branch
                    // does the same for its own combo box.
                    this.VideoFrameRate_Combox.Tag = defaultIndex;
                    this.VideoFrameRate_Combox.Enabled = isEnble;
                }
                catch
                {
                }
            }
            else if (Type.Equals("s"))
            {
                //视频尺寸
                this.VideoResolution_Combox.DataSource = null;
                if (ItemList.Rows.Count != 0)
                {
                    List<ListItem> Items = new List<ListItem>();
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                        ListItem Item = new ListItem(ItemList.Rows[i]["key"].ToString(), ItemList.Rows[i]["Value"].ToString());
                        Items.Add(Item);
                    }
                    this.VideoResolution_Combox.DataSource = Items;
                    VideoResolution_Combox.DisplayMember = "key";
                    VideoResolution_Combox.ValueMember = "value";
                }
                this.VideoResolution_Combox.SelectedIndex = defaultIndex;
                this.VideoResolution_Combox.Enabled = isEnble;
                this.VideoResolution_Combox.Tag = defaultIndex;
            }
            else if (Type.Equals("vcodec"))
            {
                //视频编码
                this.VideoEncoder_Combox.DataSource = null;
                if (ItemList.Rows.Count != 0)
                {
                    List<ListItem> Items = new List<ListItem>();
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                        ListItem Item = new ListItem(ItemList.Rows[i]["key"].ToString(), ItemList.Rows[i]["Value"].ToString());
                        Items.Add(Item);
                    }
                    this.VideoEncoder_Combox.DataSource = Items;
                    this.VideoEncoder_Combox.DisplayMember = "key";
                    this.VideoEncoder_Combox.ValueMember = "value";
                }
                this.VideoEncoder_Combox.SelectedIndex = defaultIndex;
                this.VideoEncoder_Combox.Enabled = isEnble;
                this.VideoEncoder_Combox.Tag = defaultIndex;
            }
            else if (Type.Equals("b"))
            {
                //视频比特率
                this.VideoBitRate_Combox.DataSource = null;
                if (ItemList.Rows.Count != 0)
                {
                    List<ListItem> Items = new List<ListItem>();
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                        ListItem Item = new ListItem(ItemList.Rows[i]["key"].ToString(), ItemList.Rows[i]["Value"].ToString());
                        Items.Add(Item);
                    }
                    this.VideoBitRate_Combox.DataSource = Items;
                    this.VideoBitRate_Combox.DisplayMember = "key";
                    this.VideoBitRate_Combox.ValueMember = "value";
                }
                this.VideoBitRate_Combox.SelectedIndex = defaultIndex;
                this.VideoBitRate_Combox.Enabled = isEnble;
                this.VideoBitRate_Combox.Tag = defaultIndex;
            }
            else if (Type.Equals("ar"))
            {
                //音频采样率
                this.AudioSamleRate_Combox.DataSource = null;
                if (ItemList.Rows.Count != 0)
                {
                    List<ListItem> Items = new List<ListItem>();
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                        ListItem Item = new ListItem(ItemList.Rows[i]["key"].ToString(), ItemList.Rows[i]["Value"].ToString());
                        Items.Add(Item);
                    }
                    this.AudioSamleRate_Combox.DisplayMember = "key";
                    this.AudioSamleRate_Combox.ValueMember = "value";
                    this.AudioSamleRate_Combox.DataSource = Items;
                }
                this.AudioSamleRate_Combox.SelectedIndex = defaultIndex;
                this.AudioSamleRate_Combox.Enabled = isEnble;
                this.AudioSamleRate_Combox.Tag = defaultIndex;
            }
            else if (Type.Equals("ac"))
            {
                //音频通道
                this.AudioChannel_Combox.DataSource = null;
                if (ItemList.Rows.Count != 0)
                {
                    List<ListItem> Items = new List<ListItem>();
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                        ListItem Item = new ListItem(ItemList.Rows[i]["key"].ToString(), ItemList.Rows[i]["Value"].ToString());
                        Items.Add(Item);
                    }
                    this.AudioChannel_Combox.DataSource = Items;
                    this.AudioChannel_Combox.DisplayMember = "key";
                    this.AudioChannel_Combox.ValueMember = "value";
                }
                this.AudioChannel_Combox.SelectedIndex = defaultIndex;
                this.AudioChannel_Combox.Enabled = isEnble;
                this.AudioChannel_Combox.Tag = defaultIndex;
            }
            else if (Type.Equals("acodec"))
            {
                //音频编码
                if (ItemList.Rows.Count != 0)
                {
                    List<ListItem> Items = new List<ListItem>();
                    this.AudioEncoder_Combox.DataSource = null;
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                        ListItem Item = new ListItem(ItemList.Rows[i]["key"].ToString(), ItemList.Rows[i]["Value"].ToString());
                        Items.Add(Item);
                    }
                    this.AudioEncoder_Combox.DisplayMember = "key";
                    this.AudioEncoder_Combox.ValueMember = "value";
                    this.AudioEncoder_Combox.DataSource = Items;
                }
                this.AudioEncoder_Combox.SelectedIndex = defaultIndex;
                this.AudioEncoder_Combox.Enabled = isEnble;
                this.AudioEncoder_Combox.Tag = defaultIndex;
            }
            else if (Type.Equals("ab"))
            {
                //音频比特率
                this.AudioBitRate_Combox.DataSource = null;
                if (ItemList.Rows.Count != 0)
                {
                    List<ListItem> Items = new List<ListItem>();
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                        ListItem Item = new ListItem(ItemList.Rows[i]["key"].ToString(), ItemList.Rows[i]["Value"].ToString());
                        Items.Add(Item);
                    }
                    this.AudioBitRate_Combox.DataSource = Items;
                    this.AudioBitRate_Combox.DisplayMember = "key";
                    this.AudioBitRate_Combox.ValueMember = "value";
                }
                this.AudioBitRate_Combox.SelectedIndex = defaultIndex;
                this.AudioBitRate_Combox.Enabled = isEnble;
                this.AudioBitRate_Combox.Tag = defaultIndex;
            }
        }
        /// <summary>
        /// 设置配置面板是否可用
        /// </summary>
        /// <param name="settingPanel">配置面板名</param>
        /// <param name="isEnable">是否可用</param>
        private void SetControlEnable(System.Windows.Forms.Panel settingPanel, bool isEnable)
        {
            // Only direct children are inspected, but the recursion on child panels reaches nested
            // panels at any depth.
            for (int i = 0; i < settingPanel.Controls.Count; i++)
            {
                // Matching is by exact full type name, so only ImageButton, TextBox and Panel
                // themselves qualify. Subclasses of these and all other controls, such as labels
                // or combo boxes, keep their current Enabled state.
                if (settingPanel.Controls[i].GetType().ToString() == "CustControls.ImageButton")
                {
                    settingPanel.Controls[i].Enabled = isEnable;
                }
                if (settingPanel.Controls[i].GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    settingPanel.Controls[i].Enabled = isEnable;
                }
                // A nested panel's own Enabled state is left alone; only its qualifying children
                // are switched.
                if (settingPanel.Controls[i].GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    System.Windows.Forms.Panel panel = settingPanel.Controls[i] as System.Windows.Forms.Panel;
                    SetControlEnable(panel, isEnable);
                }
            }
        }
        /// <summary>
        /// 获取打开文件对话框路径及文件名
        /// </summary>
        /// <returns>路径及文件名</returns>
        private string GetOpenFolderPath(string FileType,string[] Formart)
        {
            // Returns the chosen file's full path, or an empty string when the format list is
            // empty or the user cancels.
            string ReturnString = "";
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.ValidateNames = true;
            fileDialog.AddExtension = true;
            fileDialog.Multiselect = false;
            fileDialog.CheckFileExists = true;
            fileDialog.RestoreDirectory = true;
            // Checked before the filter is built, so an empty format list never opens the dialog.
            if (Formart.Length == 0)
            {
                return "";
            }
            // The filter is description|patterns. For example, FileType "Video" with {"flv","mp4"}
            // yields "Video Files(*.flv; *.mp4; *.)|*.flv; *.mp4; *.": the first loop builds the
            // visible description and the second the patterns the dialog matches.
            string filt = FileType + " Files(*.";
            for (int i = 0; i < Formart.Length; i++)
			{
			    filt = filt + Formart[i] + "; *." ;
			}
            filt = filt+")|*."; 
            for (int i = 0; i < Formart.Length; i++)
			{
			    filt = filt + Formart[i] + "; *." ;
			}
            fileDialog.Filter = filt;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                ReturnString = fileDialog.FileName;
            }
            return ReturnString;
        }
        /// <summary>
        /// 获取图片路径及文件名
        /// </summary>
        /// <returns>路径及文件名</returns>
        private string GetImageFilePath()
        {
            // Any exception while building or showing the dialog is returned as an empty string,
            // the same value as a cancel, so callers cannot tell the two apart.
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.ValidateNames = true;
                fileDialog.AddExtension = true;
                fileDialog.CheckFileExists = true;
                fileDialog.Multiselect = false;
                fileDialog.RestoreDirectory = true;
                fileDialog.Filter = "Image File Formats(*.png;*.jpg;*.jpeg;*.bmp)|*.png;*.jpg;*.jpeg;*.bmp";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    return fileDialog.FileName;
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 根据图片格式，重置用户选择的图片
        /// </summary>
        /// <param name="FilePathName">用户选择的图片</param>
        /// <returns>如果现有格式可用，返回原图片地址；如果不可用，返回转换格式后的图片</returns>
        private string CheckImageFile(string FilePathName)
        {
            // Empty input returns an empty string without a message. A path that no longer exists
            // shows a warning and also returns empty, so callers treat "" as no picture.
            if (FilePathName != "")
            {
                if (!File.Exists(FilePathName))
                {
                    MsgBox.Show("Warning", "\r\n\r\n\r\nThe selected picture is not existed. \r" + "Please select another one.", LORMETO.MessagePro.ShowMessage.MsgBtn.Confirm, LORMETO.MessagePro.ShowMessage.MsgPicBox.Warning);
                    return "";
                }
                // When ParamLists.isPicture accepts the file with argument 2, the original path is
                // returned unchanged; otherwise the picture is re-saved as JPEG in the temp
                // folder.
                if (ParamLists.isPicture(FilePathName, 2))
                {
                    return FilePathName;
                }
                else
                {
                    //如果数据文件夹不存在，就建一个
                    string strName = Path.GetFileNameWithoutExtension(FilePathName) + ".jpg";
                    // The copy keeps the source's base name: D:\pics\logo.gif becomes
                    // TempPicturePath\NewImage\logo.jpg. Sources with the same base name from
                    // different folders therefore share one output file.
                    if (!Directory.Exists(ParamLists.TempPicturePath + "\\NewImage"))
                    {
                        Directory.CreateDirectory(ParamLists.TempPicturePath + "\\NewImage");
                    }
                    // A leftover file with the target name is deleted first, so the saved JPEG
                    // reflects the current source rather than an earlier conversion.
                    if (File.Exists(ParamLists.TempPicturePath + "\\NewImage\\" + strName))
                    {
                        File.Delete(ParamLists.TempPicturePath + "\\NewImage\\" + strName);
                    }
                    // Errors from Image.FromFile on unreadable or non-image files, and from the
                    // delete or save, are not caught here and reach the caller.
                    System.Drawing.Image image = System.Drawing.Image.FromFile(FilePathName);
                    string NewFileName = Path.GetFileNameWithoutExtension(FilePathName) + ".jpg";
                    if (!File.Exists(ParamLists.TempPicturePath + "\\NewImage\\" + NewFileName))
                    {
                        image.Save(ParamLists.TempPicturePath + "\\NewImage\\" + NewFileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    // Disposing the image releases the hold Image.FromFile keeps on the source
                    // file.
                    image.Dispose();
                    return ParamLists.TempPicturePath + "\\NewImage\\" + NewFileName;
                }
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 弹出字体选择框
        /// </summary>
        /// <returns>选中的字体式样</returns>
        private System.Drawing.Font GetFontByDialog(System.Drawing.Font defaultFont = null)
        {
            System.Windows.Forms.FontDialog FD = new System.Windows.Forms.FontDialog();
            FD.AllowVerticalFonts = true;
            FD.AllowVectorFonts = true;
            FD.ShowApply = false;
            FD.ShowEffects = true;
            // A non-null defaultFont is preselected in the dialog; null leaves the dialog's own
            // default.
            if (defaultFont != null)
            {
                FD.Font = defaultFont;
            }
            // Cancelling returns null, so callers must check the result before applying it.
            if (FD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return FD.Font;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 弹出颜色选择框
        /// </summary>
        /// <returns>选择的颜色</returns>
        private System.Drawing.Color GetColorByDialog()
        {
            System.Windows.Forms.ColorDialog CD = new System.Windows.Forms.ColorDialog();
            CD.AllowFullOpen = true;
            // Cancelling returns Color.Transparent, so callers compare against Transparent to
            // detect that no colour was chosen.
            if (CD.ShowDialog() == DialogResult.OK)
            {
                return CD.Color;
            }
            else
            {
                return System.Drawing.Color.Transparent;
            }
        }
        /// <summary>
        /// ready to convert
        /// </summary>
        private int ResetPlayOption()
        {
            #region reset playeroption structure
            // Rebuilds videoCurrUsedPlayOption from baseProperty and the selected skins, turning
            // each flag into 1 or 0. The big-play-button flag is inverted (IsHideBigPlayButton
            // true gives 0), while each isHide* and auto-hide field below keeps the same sense as
            // its property.
            this.videoCurrUsedPlayOption.isShowBigPlayBtn = this.baseProperty.IsHideBigPlayButton ? 0 : 1;
            // A VideolistStyle other than these four values leaves the previous string in the
            // struct.
            if (this.baseProperty.VideolistStyle == BaseOptionProperty.VideoListStyle.black)
            {
                this.videoCurrUsedPlayOption.VideoListStyle = "black";
            }
            else if (this.baseProperty.VideolistStyle == BaseOptionProperty.VideoListStyle.none)
            {
                this.videoCurrUsedPlayOption.VideoListStyle = "none";
            }
            else if (this.baseProperty.VideolistStyle == BaseOptionProperty.VideoListStyle.simple)
            {
                this.videoCurrUsedPlayOption.VideoListStyle = "simple";
            }
            else if (this.baseProperty.VideolistStyle == BaseOptionProperty.VideoListStyle.slider)
            {
                this.videoCurrUsedPlayOption.VideoListStyle = "slider";
            }
            this.videoCurrUsedPlayOption.isHideMuteBtn = this.baseProperty.IsHideMuteButton ? 1 : 0;
            this.videoCurrUsedPlayOption.ishideStopBtn = this.baseProperty.IsHideStopButton ? 1 : 0;
            this.videoCurrUsedPlayOption.isHideFullscreenBtn = this.baseProperty.IsHideFullscreenButton ? 1 : 0;
            this.videoCurrUsedPlayOption.isHidePreNextBtn = this.baseProperty.IsHidePreviousAndNextbutton ? 1 : 0;
            this.videoCurrUsedPlayOption.isHidePlaylistBtn = this.baseProperty.IsHidePlaylistButton ? 1 : 0;
            this.videoCurrUsedPlayOption.isHidePlayingprocessBar = this.baseProperty.IsHidePlayingProcessBar ? 1 : 0;
            this.videoCurrUsedPlayOption.isHideVolumeBar = this.baseProperty.IsHideVolumeAdjustmentBar ? 1 : 0;
            this.videoCurrUsedPlayOption.isHidePlayingTime = this.baseProperty.IsHidePlayingTime ? 1 : 0;
            this.videoCurrUsedPlayOption.isSkinAutoHide = this.baseProperty.IsPlayerAutoHide ? 1 : 0;
            this.videoCurrUsedPlayOption.isSliderAutoHide = this.baseProperty.IsVideoListAutoHide ? 1 : 0;
            this.videoCurrUsedPlayOption.isMouseAutoHide = this.baseProperty.IsMouseAutoHide ? 1 : 0;
            // Alignments, list visibility, volume 100 and the unload, scale and skip settings are
            // fixed values here, not taken from baseProperty.
            this.videoCurrUsedPlayOption.PlayerAlign = "bottom";
            this.videoCurrUsedPlayOption.VideolistAlign = "bottom";
            this.videoCurrUsedPlayOption.HideDelay = this.baseProperty.HideDelay;
            this.videoCurrUsedPlayOption.BigPlayBtnAlign = "center";
            this.videoCurrUsedPlayOption.BigPlayBtnAlignLeft = 0;
            this.videoCurrUsedPlayOption.BigPlayBtnAlignTop = 0;
            this.videoCurrUsedPlayOption.isMaintainAspectRatio = this.baseProperty.IsMaintainAspectRatio ? 1 : 0;
            this.videoCurrUsedPlayOption.isMute = this.baseProperty.IsMute ? 1 : 0;
            // Play time styles map None to 0, CurrentTime to 1 and MovieTime to 2; any other value
            // keeps the number already in the struct.
            if (this.baseProperty.PlaytimeStyle == BaseOptionProperty.PlayTimeStyle.None)
            {
                this.videoCurrUsedPlayOption.PlaytimeStyle = 0;
            }
            else if (this.baseProperty.PlaytimeStyle == BaseOptionProperty.PlayTimeStyle.CurrentTime)
            {
                this.videoCurrUsedPlayOption.PlaytimeStyle = 1;
            }
            else if (this.baseProperty.PlaytimeStyle == BaseOptionProperty.PlayTimeStyle.MovieTime)
            {
                this.videoCurrUsedPlayOption.PlaytimeStyle = 2;
            }
            this.videoCurrUsedPlayOption.isShowListAtFirst = 1;
            this.videoCurrUsedPlayOption.isShowListWhenPlaying = 0;
            this.videoCurrUsedPlayOption.isShowListAtEnd = 1;
            this.videoCurrUsedPlayOption.isPlayerOverMovie = 0;
            this.videoCurrUsedPlayOption.Volume = 100;
            this.videoCurrUsedPlayOption.isUnloadOnStop = 0;
            this.videoCurrUsedPlayOption.Scale = 0;
            this.videoCurrUsedPlayOption.isSkipadvert = 0;
            this.videoCurrUsedPlayOption.isSkipwatermark = 0;
            this.videoCurrUsedPlayOption.isShowPlayer = this.baseProperty.IsShowPlayer ? 1 : 0;
            this.videoCurrUsedPlayOption.BufferTime = this.baseProperty.BufferTime;
            this.videoCurrUsedPlayOption.isAutoRewind = this.baseProperty.AutoRewind ? 1 : 0;
            this.videoCurrUsedPlayOption.isAutoChooseNext = this.baseProperty.AutoChooseNext ? 1 : 0;
            this.videoCurrUsedPlayOption.isPauseAtFirstFrame = this.baseProperty.PauseAtFirstFrame ? 1 : 0;
            this.videoCurrUsedPlayOption.isPauseAtLastFrame = this.baseProperty.PauseAtLastFrame ? 1 : 0;
            this.videoCurrUsedPlayOption.textReplay = "replay";

            // The preview area takes the embedded browser's current size, while Width and Height
            // come from the conversion options, so the struct carries both the display size and
            // the output size.
            this.videoCurrUsedPlayOption.Preview_window_width = this.webBrowser.Width;
            this.videoCurrUsedPlayOption.Preview_window_height = this.webBrowser.Height;
            this.videoCurrUsedPlayOption.Width = this.videoConverOption.Width;
            this.videoCurrUsedPlayOption.Height = this.videoConverOption.Height;

            // The PreloaderSkinPath field gets the selected file's base name plus .swf with its
            // first 10 characters removed: a file named Preloader_Aircraft.* gives
            // Preloader_Aircraft.swf, then Aircraft.swf. A name plus ".swf" shorter than 10
            // characters makes Substring throw.
            this.PreloaderSkinPath=Path.GetFileNameWithoutExtension(this.Preloader_Group.SelectSubItem.FilePath)+".swf";
            this.PreloaderSkinPath = PreloaderSkinPath.Substring(10, PreloaderSkinPath.Length - 10);
            // The struct keeps the unstripped name under PreviewOutPutPath\asset\skin.
            // PreviewSWFMedia strips it again from there and replaces it with a relative path.
            this.videoCurrUsedPlayOption.PreloaderSkinPath = ParamLists.PreviewOutPutPath + "\\asset\\skin\\" + Path.GetFileNameWithoutExtension(this.Preloader_Group.SelectSubItem.FilePath) + ".swf";

            // Player and effect names drop 7 characters (Player_Blue gives Player_Blue.swf, then
            // Blue.swf), while the struct keeps the unstripped file name for PreviewSWFMedia to
            // process.
            this.PlayerSkinPath=Path.GetFileNameWithoutExtension(this.Player_Group.SelectSubItem.FilePath)+".swf";
            this.PlayerSkinPath = PlayerSkinPath.Substring(7, PlayerSkinPath.Length - 7);
            this.videoCurrUsedPlayOption.PlayerSkinPath = Path.GetFileNameWithoutExtension(this.Player_Group.SelectSubItem.FilePath) + ".swf";

            this.videoCurrUsedPlayOption.BigPlayBtnAlignTop = 0;

            // PreviewSWFMedia reads this stripped field, not the struct, to find and copy the
            // effect skin.
            this.EffectSkinPath = Path.GetFileNameWithoutExtension(this.Effect_Group.SelectSubItem.FilePath) + ".swf";
            this.EffectSkinPath = this.EffectSkinPath.Substring(7, this.EffectSkinPath.Length - 7);
            this.videoCurrUsedPlayOption.EffectSkinPath = Path.GetFileNameWithoutExtension(this.Effect_Group.SelectSubItem.FilePath) + ".swf";
            #endregion

            // Always returns 0, so the result carries no status.
            return 0;
        }
        /// <summary>
        /// 预览SWF
        /// </summary>
        private void PreviewSWFMedia()
        {
            // Preview is marked unavailable at the start, and this method never sets isCanPreview
            // back to true, including on its early returns.
            this.isCanPreview = false;
            //如果预览文件夹中不存在preview文件夹则新建一个
            Directory.CreateDirectory(ParamLists.PreviewOutPutPath);

            // Directory.CreateDirectory above does nothing when the folder exists. The whole
            // template skin folder is then copied into the preview's asset\skin through
            // ParamLists.CopyDirectory.
            DirectoryInfo PreviewSkinPath = new DirectoryInfo(Application.StartupPath + "\\templates\\GenerateData\\asset\\skin");
            DirectoryInfo PreviewFolder = new DirectoryInfo(ParamLists.PreviewOutPutPath + "\\asset\\skin");
            ParamLists.CopyDirectory(PreviewSkinPath, PreviewFolder);
            #region copy swx or exe files
            // Passes the real swfType, read before it is switched to 2 further down, to
            // ParamLists.CopyConvertSWFFile.
            ParamLists.CopyConvertSWFFile(Application.StartupPath, ParamLists.PreviewOutPutPath, videoCurrUsedGenerateOption.swfType, true);
            #endregion
            #region 拷贝必要文件
            //如果预览文件夹中不存在swfobject，则拷贝一个js
            if (File.Exists(Application.StartupPath + "\\templates\\PreviewData\\swfobject.js") && !File.Exists(ParamLists.PreviewOutPutPath + "\\swfobject.js"))
            {
                // swfobject.js and the HTML page are copied only when absent, so an existing copy
                // in the preview folder is never refreshed from the templates.
                File.Copy(Application.StartupPath + "\\templates\\PreviewData\\swfobject.js", ParamLists.PreviewOutPutPath + "\\swfobject.js");
            }
            if (File.Exists(Application.StartupPath + "\\templates\\PreviewData\\dradalorVtoF.html") && !File.Exists(ParamLists.PreviewOutPutPath + "\\dradalorVtoF.html"))
            {
                File.Copy(Application.StartupPath + "\\templates\\PreviewData\\dradalorVtoF.html", ParamLists.PreviewOutPutPath + "\\dradalorVtoF.html");
            }
            
            #region 拷贝preloader文件
            // The struct path from ResetPlayOption is reduced to its file name minus the first 10
            // characters and looked up in ParamLists.PreloaderPanelResoucePath. It is copied once
            // as Preloader_<name>, and the struct then holds a path relative to the preview
            // folder.
            if (videoCurrUsedPlayOption.PreloaderSkinPath != "")
            {
                string PreSkinPath = videoCurrUsedPlayOption.PreloaderSkinPath;
                PreSkinPath = PreSkinPath.Substring(10, videoCurrUsedPlayOption.PreloaderSkinPath.Length - 10);
                string PreSkinName=Path.GetFileName(videoCurrUsedPlayOption.PreloaderSkinPath);
                PreSkinName = PreSkinName.Substring(10, PreSkinName.Length - 10);
                if (File.Exists(ParamLists.PreloaderPanelResoucePath +"\\"+PreSkinName))
                {
                    if (!File.Exists(ParamLists.PreviewOutPutPath + "\\asset\\skin\\Preloader_" + PreSkinName))
                    {
                        File.Copy(ParamLists.PreloaderPanelResoucePath + "\\" + PreSkinName, ParamLists.PreviewOutPutPath + "\\asset\\skin\\Preloader_" + PreSkinName);
                    }
                    videoCurrUsedPlayOption.PreloaderSkinPath = "asset\\skin\\Preloader_" + PreSkinName;
                }
                else
                {
                    // When that resource is missing, Aircraft.swf is copied as
                    // Preloader_loadNone.swf and used instead; File.Copy throws if Aircraft.swf is
                    // absent too.
                    if (!File.Exists(ParamLists.PreviewOutPutPath + "\\asset\\skin\\Preloader_loadNone.swf"))
                    {
                        File.Copy(ParamLists.PreloaderPanelResoucePath + "\\Aircraft.swf", ParamLists.PreviewOutPutPath + "\\asset\\skin\\Preloader_loadNone.swf");
                    }
                    videoCurrUsedPlayOption.PreloaderSkinPath = "asset\\skin\\Preloader_loadNone.swf";
                }
            }
            #endregion
            #region 拷贝Effect文件
            // The lookup uses the stripped EffectSkinPath field from ResetPlayOption. A missing
            // resource empties the struct path so no effect skin is passed on; the relative path
            // written here uses forward slashes.
            if (videoCurrUsedPlayOption.EffectSkinPath != "")
            {
                string EffSkinPath = videoCurrUsedPlayOption.EffectSkinPath;
                EffSkinPath = EffSkinPath.Substring(7, videoCurrUsedPlayOption.EffectSkinPath.Length - 7);
                if (File.Exists(ParamLists.EffectPanelResoucePath + "\\" + this.EffectSkinPath))
                {
                    if (!File.Exists(ParamLists.PreviewOutPutPath + "\\asset\\skin\\Effect_" + this.EffectSkinPath))
                    {
                        File.Copy(ParamLists.EffectPanelResoucePath + "\\" + this.EffectSkinPath, ParamLists.PreviewOutPutPath + "\\asset\\skin\\Effect_" + this.EffectSkinPath);
                    }
                    videoCurrUsedPlayOption.EffectSkinPath = "asset/skin/Effect_" + this.EffectSkinPath;
                }
                else
                {
                    videoCurrUsedPlayOption.EffectSkinPath = "";
                }

            }
            #endregion
            #region 拷贝播放器面板文件
            // The struct's file name loses its first 7 characters and is copied once as
            // Player_<name>. The struct then keeps only that file name without the asset\skin
            // folder; a missing resource falls back to Christmas.swf copied as
            // Player_Christmas.swf.
            if (videoCurrUsedPlayOption.PlayerSkinPath != "")
            {
                string PlaySkinPath = videoCurrUsedPlayOption.PlayerSkinPath;
                PlaySkinPath = PlaySkinPath.Substring(7, videoCurrUsedPlayOption.PlayerSkinPath.Length - 7);
                if (File.Exists(ParamLists.PlayerPanelResoucePath + "\\" + Path.GetFileName(PlaySkinPath)))
                {
                    if (!File.Exists(ParamLists.PreviewOutPutPath + "\\asset\\skin\\Player_" + PlaySkinPath))
                    {
                        File.Copy(ParamLists.PlayerPanelResoucePath + "\\" + PlaySkinPath, ParamLists.PreviewOutPutPath + "\\asset\\skin\\Player_" + PlaySkinPath);
                    }
                    videoCurrUsedPlayOption.PlayerSkinPath = "Player_" + PlaySkinPath;
                }
                else
                {
                    if (!File.Exists(ParamLists.PreviewOutPutPath + "\\asset\\skin\\Player_Christmas.swf"))
                    {
                        File.Copy(ParamLists.PlayerPanelResoucePath + "\\Christmas.swf", ParamLists.PreviewOutPutPath + "\\asset\\skin\\Player_Christmas.swf");
                    }
                    videoCurrUsedPlayOption.PlayerSkinPath = "Player_Christmas.swf";
                }
            }
            #endregion
            #endregion
            #region 预览设置
            // swfType is saved in Type and set to 2 for the preview build. Every exit, the two
            // early returns included, restores it.
            int Type = this.videoCurrUsedGenerateOption.swfType;
            this.videoCurrUsedGenerateOption.swfType = 2;//设置成预览状态
            // With fDeleteOld false, StructureToPtr overwrites the unmanaged buffer without
            // releasing anything its earlier contents pointed to.
            Marshal.StructureToPtr(this.videoCurrUsedGenerateOption, GenerateOptionIntPtr, false);
            //传结构体
            Marshal.StructureToPtr(this.videoCurrUsedPlayOption, PlayerOptionIntPtr, false);

            // When the saved type is 2, the head and tail paths are emptied so neither insert is
            // rebuilt below; the fields stay empty after the method returns.
            if (Type == 2)//如果是通用版，将头尾广告设置为空值
            {
                this.videoCurrUsedHeadOption.FilePath="";
                this.videoCurrUsedTailOption.FilePath="";
            }
            // A head insert is rebuilt only when it has a path and a FileType other than 0. Any
            // earlier native option at ptrInsertHead is freed, a new one is created against
            // MediaOptionIntPtr, and the struct is linked to that same media buffer.
            if (this.videoCurrUsedHeadOption.FilePath != "" && this.videoCurrUsedHeadOption.FileType != 0)
            {
                //广告之前的文件
                if (this.ptrInsertHead != IntPtr.Zero)
                {
                    NativeMethods.FreeInsertADOption(ref ptrInsertHead);
                }
                //如果重新建了，则分配多内存，同时将媒体文件指针传过来，并加载预置值；
                this.ptrInsertHead = NativeMethods.CreateInsertADOption(MediaOptionIntPtr, ref ptrInsertHead);
                this.videoCurrUsedHeadOption.MediaOption = MediaOptionIntPtr;
                // FileType 3 pictures are re-saved as PNG into the preview folder through
                // ParamLists.ResetPicture. An empty result shows an error, restores swfType and
                // returns, so the tail, overlay, media and generation steps are skipped.
                if (this.videoCurrUsedHeadOption.FileType == 3 && this.videoCurrUsedHeadOption.FilePath != "")
                {
                    //视频重置后，图片重置，将图片重置到预览文件夹中
                    string CurrFile = ParamLists.ResetPicture(this.videoCurrUsedHeadOption.FilePath, ParamLists.PreviewOutPutPath, System.Drawing.Imaging.ImageFormat.Png, "");
                    if (CurrFile != "")
                    {
                        this.videoCurrUsedHeadOption.FilePath = CurrFile;
                    }
                    else
                    {
                        MsgBox.Show("Error", "\r\n\r\n\r\nPreview fail.\r"
                            + "Display image in \"Head\" is not existed.", LORMETO.MessagePro.ShowMessage.MsgBtn.Confirm, LORMETO.MessagePro.ShowMessage.MsgPicBox.Error);
                        //预览失败,使预览按钮失效
                        this.videoCurrUsedGenerateOption.swfType = Type;
                        return;
                    }
                }
                Marshal.StructureToPtr(this.videoCurrUsedHeadOption, this.ptrInsertHead, false);
                //如果要重置，重新分配内存, 同时重置值
            }
            else
            {
                // Without a head insert, the current struct, empty path included, is still written
                // into the existing ptrInsertHead buffer.
                Marshal.StructureToPtr(this.videoCurrUsedHeadOption, this.ptrInsertHead, false);
            }
            #region 生成结尾广告
            if (this.videoCurrUsedTailOption.FilePath != "" && this.videoCurrUsedTailOption.FileType != 0)
            {
                //广告之前的文件
                if (this.ptrInsertTail != IntPtr.Zero)
                {
                    NativeMethods.freeInsertADOption(ref ptrInsertTail);
                }
                //如果重新建了，则分配多内存，同时将媒体文件指针传过来，并加载预置值；
                this.ptrInsertTail = NativeMethods.CreateInsertADOption(MediaOptionIntPtr, ref ptrInsertTail);
                this.videoCurrUsedTailOption.MediaOption = MediaOptionIntPtr;
                // The tail follows the head's steps, and its Position is also set to
                // defalutFlvMediaLength; the head's Position is left as it was.
                this.videoCurrUsedTailOption.Position = this.defalutFlvMediaLength;
                if (this.videoCurrUsedTailOption.FileType == 3 && this.videoCurrUsedTailOption.FilePath != "")
                {
                    //视频重置后，图片重置，将图片重置到预览文件夹中
                    string CurrFile = ParamLists.ResetPicture(this.videoCurrUsedTailOption.FilePath, ParamLists.PreviewOutPutPath, System.Drawing.Imaging.ImageFormat.Png, "");
                    if (CurrFile != "")
                    {
                        this.videoCurrUsedTailOption.FilePath = CurrFile;
                    }
                    else
                    {
                        MsgBox.Show("Error", "\r\n\r\n\r\nPreview fail.\r"
                            + "Display image in \"Tail\" is not existed.", LORMETO.MessagePro.ShowMessage.MsgBtn.Confirm, LORMETO.MessagePro.ShowMessage.MsgPicBox.Error);
                        //预览失败,使预览按钮失效
                        this.videoCurrUsedGenerateOption.swfType = Type;
                        return;
                    }
                }
                Marshal.StructureToPtr(this.videoCurrUsedTailOption, ptrInsertTail, false);
                //如果要重置，重新分配内存, 同时重置值
            }
            else
            {
                Marshal.StructureToPtr(this.videoCurrUsedTailOption, ptrInsertTail, false);
            }
            #endregion
            #region 覆盖广告
            // The overlay is rebuilt only when its Caption is non-empty; with an empty caption
            // nothing is written and ptrInsertDecorate keeps its previous contents.
            if (videoCurrUsedDecorateOption.Caption != "")
            {
                //广告之前的文件
                if (this.ptrInsertDecorate != IntPtr.Zero)
                {
                    NativeMethods.FreeOverlayADOption(ref ptrInsertDecorate);
                }
                //如果重新建了，则分配多内存，同时将媒体文件指针传过来，并加载预置值；
                this.ptrInsertDecorate = NativeMethods.CreateMediaOverlayADOption(MediaOptionIntPtr, ref ptrInsertDecorate);
                // decorateOption gets the group buffer from ParamLists.CurrUsedPtrGroupOptionPtr
                // and the media buffer before it is marshalled into ptrInsertDecorate.
                FPMUIOverlayADOption decorateOption = this.videoCurrUsedDecorateOption;
                decorateOption.GroupOption = ParamLists.CurrUsedPtrGroupOptionPtr;
                decorateOption.MediaOption = MediaOptionIntPtr;
                // Picture overlays (FileType 3) are copied into the preview folder under their
                // file name unless a file with that name is already there.
                if (decorateOption.FileType == 3
                && !File.Exists(ParamLists.PreviewOutPutPath + "\\" + Path.GetFileName(decorateOption.FilePath)))
                {
                    File.Copy(decorateOption.FilePath, ParamLists.PreviewOutPutPath + "\\" + Path.GetFileName(decorateOption.FilePath));
                }
                Marshal.StructureToPtr(decorateOption, this.ptrInsertDecorate, false);
            }
            #endregion



            #region 构造media/参考vConverter
            //加载插入广告结构
            this.videoCurrUsedMediaOption.ImageFilename = ParamLists.DefaultFlvPic;
            // The media struct points at ParamLists' default picture and video, and is written to
            // MediaOptionIntPtr after the inserts were created with that pointer. The group option
            // is then written with fDeleteOld true, which releases what the buffer's previous
            // contents had allocated before overwriting it.
            this.videoCurrUsedMediaOption.MediaFilename = ParamLists.DefaultFlvVideo;
            //传结构体
            Marshal.StructureToPtr(this.videoCurrUsedMediaOption, MediaOptionIntPtr, false);
            //加载播放列表里的视频
            ParamLists.GetInsertOptionList(this.videoCurrUsedMediaOption.InsertAdOptions);
            //传列表结构体。
            Marshal.StructureToPtr(ParamLists.CurrentUsedGroupOption, ParamLists.CurrUsedPtrGroupOptionPtr, true);
            //当前medialist必须删除，否则预览的还是之前的视频
            if (File.Exists(ParamLists.PreviewOutPutPath + "\\medialist.xml"))
            {
                File.Delete(ParamLists.PreviewOutPutPath + "\\medialist.xml");
            }
            // medialist.xml is regenerated in the preview folder from the current group option,
            // and NativeMethods.GetgenerateFLVPlayer is called on the group buffer. Every struct
            // above is marshalled before either of these runs.
            ParamLists.GetMediaListXML(ParamLists.CurrentUsedGroupOption, ParamLists.PreviewOutPutPath, 1, ParamLists.PreviewOutPutPath);
            NativeMethods.GetgenerateFLVPlayer(ParamLists.CurrUsedPtrGroupOptionPtr);
            #endregion
            // SetURL runs after generation; swfType is then restored to the value saved in Type.
            SetURL();

            this.videoCurrUsedGenerateOption.swfType = Type;
            #endregion
        }
        #endregion
    }
}
