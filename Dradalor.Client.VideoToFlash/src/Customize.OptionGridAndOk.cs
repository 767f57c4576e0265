/*
 * Drives the dialog's preview browser, the property grid's linked rules and the final OK commit.
 * SetURL loads the generated preview HTML and unlocks the setting buttons; each navigation starts
 * timer1, whose ticks wait for the page to finish and then push the decoration into it through
 * SetText or SetImage. Each grid edit reapplies the dependency rules between baseProperty flags,
 * switches read-only states through SetPropertyReadOnly and, once isCanPreview is true, refreshes
 * the preview. OK reads the decoration's position back from the page's getObjInfo script, writes
 * each option struct into its unmanaged pointer, records per-video settings keyed by currVideoPath
 * and returns the form to step 1.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using CustControls;
using ProFile.Controls;
using PublicUntility;
using LORMETO.MessagePro;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Dradalor.Client.VideoToFlash
{
    public partial class Customize : FormBase
    {
        #region --> 播放器相关

        /// <summary>
        /// 设置当前Url
        /// </summary>
        private void SetURL()
        {
            // A call from another thread is re-run on the UI thread through Invoke, unless isClose
            // is set, in which case the method goes on without marshalling.
            if (this.InvokeRequired && !isClose)
            {
                this.Invoke(new Action(SetURL));
                return;
            }
            this.webBrowser.Refresh();
            // The preview page path is the preview output folder plus the default FLV's base name
            // and .html, so demo.flv gives PreviewOutPutPath\demo.html; a missing page shows an
            // error box instead of navigating.
            if (!File.Exists(PublicUntility.ParamLists.PreviewOutPutPath + "\\" + Path.GetFileNameWithoutExtension(PublicUntility.ParamLists.DefaultFlvVideo) + ".html"))
            {
                MsgBox.Show("Error", "\r\n\r\n\r\nCreate preview file failed,\rplease close the page and try again.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
            }
            else
            {
                this.webBrowser.Navigate(PublicUntility.ParamLists.PreviewOutPutPath + "\\" + Path.GetFileNameWithoutExtension(PublicUntility.ParamLists.DefaultFlvVideo) + ".html");
                this.webBrowser.Visible = true;
                this.BackWait_Picture.Visible = false;
            }
            // These steps run whether or not the page existed, so even a failed preview sets
            // isCanPreview and enables every setting button and the preloader group.
            this.webBrowser.ScriptErrorsSuppressed = true;
            isCanPreview = true;
            this.PlayerSetting_IB.Enabled = true;
            this.EffectSetting_IB.Enabled = true;
            this.TailSetting_IB.Enabled = true;
            this.HeadSetting_IB.Enabled = true;
            this.Preloader_IB.Enabled = true;
            this.OptionSetting_IB.Enabled = true;
            this.Preloader_Group.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Hooks Window_Error on each completed load so that page script errors are marked handled.
        /// isCompleted is set only when the event's URL is the document's own URL, because
        /// WebBrowser also raises this event for frames; timer1_Tick waits for this flag.
        /// </summary>
        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            ((WebBrowser)sender).Document.Window.Error += new HtmlElementErrorEventHandler(Window_Error);
            if (e.Url == ((WebBrowser)sender).Document.Url)
            {
                isCompleted = true;
            }
        }

        private void Window_Error(object sender, HtmlElementErrorEventArgs e)
        {
            // 关闭脚本错误提示
            e.Handled = true;
        }
        /// <summary>
        /// 根据不同的输出格式自动将属性的某些属性灰掉
        /// </summary>
        private void AutoUpdateOptionProperty()
        {
            // Type 1 locks the playlist, auto-play, volume bar and list style properties, and any
            // other type unlocks them; rebinding the grid afterwards makes it reread the changed
            // attributes.
            if (videoCurrUsedGenerateOption.swfType == 1)
            {
                SetPropertyReadOnly(baseProperty, "IsHidePreviousAndNextbutton", true);
                SetPropertyReadOnly(baseProperty, "IsHidePlaylistButton", true);
                SetPropertyReadOnly(baseProperty, "AutoChooseNext", true);
                SetPropertyReadOnly(baseProperty, "AutoRewind", true);
                SetPropertyReadOnly(baseProperty, "IsHideVolumeAdjustmentBar", true);
                SetPropertyReadOnly(baseProperty, "VideolistStyle", true);
            }
            else
            {
                SetPropertyReadOnly(baseProperty, "IsHidePreviousAndNextbutton", false);
                SetPropertyReadOnly(baseProperty, "IsHidePlaylistButton", false);
                SetPropertyReadOnly(baseProperty, "AutoChooseNext", false);
                SetPropertyReadOnly(baseProperty, "AutoRewind", false);
                SetPropertyReadOnly(baseProperty, "IsHideVolumeAdjustmentBar", false);
                SetPropertyReadOnly(baseProperty, "VideolistStyle", false);
            }
            Option_Grid.SelectedObject = baseProperty;
        }

        /// <summary>
        /// propertyGrid上发生的任何值改变的事件处理 在此处理影响表现的数据均在此处理
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void Option_Grid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The rules run in a fixed order on every edit, and later blocks can override earlier
            // ones: for example, a hidden player clears IsHidePlaylistButton below before the
            // list-style block decides whether to set it again.
            if (baseProperty.IsHideBigPlayButton == true && baseProperty.IsShowPlayer == false) //当不显示播放器并且大播放按钮被勾的时候
            {
                baseProperty.PauseAtFirstFrame = false;
                SetPropertyReadOnly(baseProperty, "PauseAtFirstFrame", true);   //将首帧停留灰掉
            }
            else
            {//当不显示播放器并且大播放按钮没有被勾的时候，或显示播放器的时候，将首帧停留灰色状态去掉
                SetPropertyReadOnly(baseProperty, "PauseAtFirstFrame", false);
            }
            //最后一桢，随末桢停留以及停止包括了同列的自动重播和全部放完巡播选项的设置
            if (baseProperty.AutoRewind == false && baseProperty.AutoChooseNext == false)
            {//当自动重播和全部放完巡播同时不选的时候，末帧停留为true
                // Worked case: AutoRewind false and AutoChooseNext false give PauseAtLastFrame
                // true, and turning either one on sets it false, so the user's own value for it is
                // replaced on every edit.
                baseProperty.PauseAtLastFrame = true;
            }
            else
            {//否则这两个选项只要有一个被选择，末帧停留应为false
                baseProperty.PauseAtLastFrame = false;
            }


            if (baseProperty.IsShowPlayer == false)//不显示播放器时，播放控件集隐藏且不允许编辑
            {
                // The hide flags are cleared, not set, before they are locked, so with no player
                // every control reads as not hidden.
                baseProperty.IsHideMuteButton = false;
                baseProperty.IsHideStopButton = false;
                baseProperty.IsHideFullscreenButton = false;
                baseProperty.IsHidePreviousAndNextbutton = false;
                baseProperty.IsHidePlaylistButton = false;
                baseProperty.IsHidePlayingProcessBar = false;
                baseProperty.IsHideVolumeAdjustmentBar = false;
                baseProperty.IsHidePlayingTime = false;
                baseProperty.IsPlayerOverMovie = false;
                baseProperty.IsPlayerAutoHide = false;
                SetPropertyReadOnly(baseProperty, "IsHideMuteButton", true);
                SetPropertyReadOnly(baseProperty, "IsHideStopButton", true);
                SetPropertyReadOnly(baseProperty, "IsHideFullscreenButton", true);
                SetPropertyReadOnly(baseProperty, "IsHidePreviousAndNextbutton", true);
                SetPropertyReadOnly(baseProperty, "IsHidePlaylistButton", true);
                SetPropertyReadOnly(baseProperty, "IsHidePlayingProcessBar", true);
                SetPropertyReadOnly(baseProperty, "IsHideVolumeAdjustmentBar", true);
                SetPropertyReadOnly(baseProperty, "IsHidePlayingTime", true);
                SetPropertyReadOnly(baseProperty, "IsPlayerOverMovie", true);
                SetPropertyReadOnly(baseProperty, "IsPlayerAutoHide", true);
            }
            else if (videoCurrUsedGenerateOption.swfType != 1)
            {
                // Unlocking happens only for types other than 1, so with swfType 1 the locks that
                // AutoUpdateOptionProperty placed on the previous/next, playlist and volume
                // properties stay in place.
                SetPropertyReadOnly(baseProperty, "IsHideMuteButton", false);
                SetPropertyReadOnly(baseProperty, "IsHideStopButton", false);
                SetPropertyReadOnly(baseProperty, "IsHideFullscreenButton", false);
                SetPropertyReadOnly(baseProperty, "IsHidePreviousAndNextbutton", false);
                SetPropertyReadOnly(baseProperty, "IsHidePlaylistButton", false);
                SetPropertyReadOnly(baseProperty, "IsHidePlayingProcessBar", false);
                SetPropertyReadOnly(baseProperty, "IsHideVolumeAdjustmentBar", false);
                SetPropertyReadOnly(baseProperty, "IsHidePlayingTime", false);
                SetPropertyReadOnly(baseProperty, "IsPlayerOverMovie", false);
                SetPropertyReadOnly(baseProperty, "IsPlayerAutoHide", false);
            }

            // Hiding the mute button while muted forces the volume bar hidden and locks it. With
            // no player, IsHideMuteButton was just cleared so this case cannot match, and the
            // else-if needs IsShowPlayer, so the volume bar stays locked from the block above.
            if (baseProperty.IsHideMuteButton == true && baseProperty.IsMute == true)
            {
                baseProperty.IsHideVolumeAdjustmentBar = true;
                SetPropertyReadOnly(baseProperty, "IsHideVolumeAdjustmentBar", true);
            }
            else if (videoCurrUsedGenerateOption.swfType != 1 && baseProperty.IsShowPlayer)
            {
                SetPropertyReadOnly(baseProperty, "IsHideVolumeAdjustmentBar", false);
            }

            // List style 0 clears and locks the list overlay and list auto-hide options, and when
            // the player is shown it also forces the playlist button hidden and locked.
            if ((int)baseProperty.VideolistStyle == 0)
            {
                baseProperty.IsVideoListOverMovie = false;
                baseProperty.IsVideoListAutoHide = false;
                SetPropertyReadOnly(baseProperty, "IsVideoListOverMovie", true);
                SetPropertyReadOnly(baseProperty, "IsVideoListAutoHide", true);
                if (baseProperty.IsShowPlayer)
                {
                    baseProperty.IsHidePlaylistButton = true;
                    SetPropertyReadOnly(baseProperty, "IsHidePlaylistButton", true);
                }

            }
            else
            {
                SetPropertyReadOnly(baseProperty, "IsVideoListOverMovie", false);
                SetPropertyReadOnly(baseProperty, "IsVideoListAutoHide", false);
                if (baseProperty.IsShowPlayer && videoCurrUsedGenerateOption.swfType != 1)
                {
                    SetPropertyReadOnly(baseProperty, "IsHidePlaylistButton", false);
                }

            }

            // Rebinding makes the grid show the values and read-only states just changed.
            Option_Grid.SelectedObject = baseProperty;

            // Until SetURL has run once, an edit only updates the grid; after that the preview is
            // rebuilt whenever ResetPlayOption returns 0.
            if (!isCanPreview)
            {
                return;
            }
            if (ResetPlayOption() == 0)
            {
                PreviewSWFMedia();
            }
        }



        /// <summary>
        /// 确认按钮，保存各种参数
        /// </summary>
        private void OK_IB_Click(object sender, EventArgs e)
        {
            // isCanPreview stays false until SetURL has run, so OK is refused while the preview is
            // still being produced.
            if (!isCanPreview)
            {
                MsgBox.Show("Warning", "\n\r\n\r\n\r\n\rFile is generating, please wait.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Warning);
                return;
            }
            // StepChanged validates the size boxes and returns true on every path.
            if (!StepChanged())
            {
                return;
            }
            if (Step <= 3)
            {
                // Removing any entry for this path before adding lets the new value replace an
                // earlier one; the conversion option and group dictionaries below follow the same
                // pattern.
                if (PublicUntility.ParamLists.dicVideoProportional.ContainsKey(currVideoPath))
                {
                    PublicUntility.ParamLists.dicVideoProportional.Remove(currVideoPath);
                }
                PublicUntility.ParamLists.dicVideoProportional.Add(currVideoPath, Proportional_CheckBox.Checked);
                //如果当前窗口是通过点击确认按钮关闭，关闭之前保存UC中传出来的设置视频的转换参数信息
                isClose = true;
                // Odd sizes are rounded down to even, so 641 by 361 becomes 640 by 360, while even
                // sizes pass through unchanged.
                if (videoConverOption.Width % 2 == 1)
                {
                    videoConverOption.Width = videoConverOption.Width - 1;
                }
                if (videoConverOption.Height % 2 == 1)
                {
                    videoConverOption.Height = videoConverOption.Height - 1;
                }
                if (PublicUntility.ParamLists.dicVideoConverFLVOption.ContainsKey(currVideoPath))
                {
                    PublicUntility.ParamLists.dicVideoConverFLVOption.Remove(currVideoPath);
                }
                PublicUntility.ParamLists.dicVideoConverFLVOption.Add(currVideoPath, videoConverOption);
            }
            this.DialogResult = DialogResult.OK;
            // StructureToPtr with fDeleteOld false overwrites each unmanaged block in place
            // without freeing what it held before.
            System.Runtime.InteropServices.Marshal.StructureToPtr(this.videoCurrUsedGenerateOption, GenerateOptionIntPtr, false);
            System.Runtime.InteropServices.Marshal.StructureToPtr(this.videoCurrUsedPlayOption, PlayerOptionIntPtr, false);
            if (this.ptrInsertHead != IntPtr.Zero)
            {
                if (this.videoCurrUsedGenerateOption.swfType == 2)//如果是无展示，其他的地方都不应该进来，先赋值为空，赋值为空的话code会出错，故单独判断一下
                {
                    this.videoCurrUsedHeadOption.FilePath = "";
                }
                System.Runtime.InteropServices.Marshal.StructureToPtr(this.videoCurrUsedHeadOption, ptrInsertHead, false);
            }
            if (this.ptrInsertTail != IntPtr.Zero)
            {
                if (this.videoCurrUsedGenerateOption.swfType == 2)
                {
                    this.videoCurrUsedTailOption.FilePath = "";
                }
                System.Runtime.InteropServices.Marshal.StructureToPtr(this.videoCurrUsedTailOption, ptrInsertTail, false);
            }
            // Decoration data is written only when the decoration has a caption. getObjInfo
            // returns origin, left, top, width and height as a comma list, and each number is
            // rounded with decimal rounding to even, so "12.5" gives 12 and "13.5" gives 14.
            if (this.videoCurrUsedDecorateOption.Caption != "")
            {
                // The null-conditional call yields null when no document is loaded; that skips the
                // position update but still sets the click URL and writes the struct.
                object myValue = webBrowser.Document?.InvokeScript("getObjInfo", null);
                if (myValue != null)
                {
                    string[] strArr = myValue.ToString().Split(',');
                    if (isText)
                    {
                        this.videoCurrUsedDecorateOption.FilePath = this.Decorate_Text_TextBox.Text;
                        this.videoCurrUsedDecorateOption.FontName = this.lbl_DecorateVisible.Font.Name;
                        this.videoCurrUsedDecorateOption.FontSize = (int)this.lbl_DecorateVisible.Font.Size;
                        // Here the font style comes from GetTextStr, whereas SaveDecorateOption
                        // stores Font.Style.ToString().
                        this.videoCurrUsedDecorateOption.FontStyle = this.GetTextStr(this.lbl_DecorateVisible.Font);

                        this.videoCurrUsedDecorateOption.FontG = this.Decorate_Text_ColorIB.SetColor.G;
                        this.videoCurrUsedDecorateOption.FontR = this.Decorate_Text_ColorIB.SetColor.R;
                        this.videoCurrUsedDecorateOption.FontB = this.Decorate_Text_ColorIB.SetColor.B;
                    }
                    else
                    {
                        this.videoCurrUsedDecorateOption.FilePath = this.Decorate_Image_TextBox.Text;
                        // An image decoration with FileType 3 is copied into the preview folder
                        // under its own file name, unless a file of that name is already there.
                        if (this.videoCurrUsedDecorateOption.FileType == 3 && (!File.Exists(PublicUntility.ParamLists.PreviewOutPutPath + "\\" + System.IO.Path.GetFileName(this.videoCurrUsedDecorateOption.FilePath))))
                        {
                            File.Copy(this.videoCurrUsedDecorateOption.FilePath, PublicUntility.ParamLists.PreviewOutPutPath + "\\" + System.IO.Path.GetFileName(this.videoCurrUsedDecorateOption.FilePath));
                        }

                    }
                    this.videoCurrUsedDecorateOption.Offsettop = (int)Math.Round(decimal.Parse(strArr[2], CultureInfo.InvariantCulture), 0);
                    this.videoCurrUsedDecorateOption.OffsetLeft = (int)Math.Round(decimal.Parse(strArr[1], CultureInfo.InvariantCulture), 0);
                    this.videoCurrUsedDecorateOption.Width = (int)Math.Round(decimal.Parse(strArr[3], CultureInfo.InvariantCulture), 0);
                    this.videoCurrUsedDecorateOption.Height = (int)Math.Round(decimal.Parse(strArr[4], CultureInfo.InvariantCulture), 0);
                    this.videoCurrUsedDecorateOption.Origin = strArr[0];
                }
                if (this.Decorate_Url_TextBox.Text == "" || string.Equals(this.Decorate_Url_TextBox.Text, "Http://", StringComparison.OrdinalIgnoreCase))
                {
                    this.videoCurrUsedDecorateOption.ClickURL = "";
                }
                else
                {
                    this.videoCurrUsedDecorateOption.ClickURL = this.Decorate_Url_TextBox.Text;
                }
                System.Runtime.InteropServices.Marshal.StructureToPtr(this.videoCurrUsedDecorateOption, ptrInsertDecorate, false);
            }
            System.Runtime.InteropServices.Marshal.StructureToPtr(this.videoCurrUsedMediaOption, MediaOptionIntPtr, false);
            // The shared group option is written into its pointer, and both the struct and the
            // pointer are recorded for this video path, replacing earlier entries.
            System.Runtime.InteropServices.Marshal.StructureToPtr(PublicUntility.ParamLists.CurrentUsedGroupOption, PublicUntility.ParamLists.CurrUsedPtrGroupOptionPtr, false);
            if (PublicUntility.ParamLists.dicVideoGroupOption.ContainsKey(currVideoPath))
            {
                PublicUntility.ParamLists.dicVideoGroupOption.Remove(currVideoPath);
            }
            PublicUntility.ParamLists.dicVideoGroupOption.Add(currVideoPath, PublicUntility.ParamLists.CurrentUsedGroupOption);
            if (PublicUntility.ParamLists.dicVideoGroupOptionIntPtr.ContainsKey(currVideoPath))
            {
                PublicUntility.ParamLists.dicVideoGroupOptionIntPtr.Remove(currVideoPath);
            }
            PublicUntility.ParamLists.dicVideoGroupOptionIntPtr.Add(currVideoPath, PublicUntility.ParamLists.CurrUsedPtrGroupOptionPtr);
            //还原到step1的界面
            this.Size = new Size(PublicUntility.ParamLists.step1and2FormSize[2], PublicUntility.ParamLists.step1and2FormSize[3]);
            // The dialog then returns to the step 1 layout with Back disabled, the state
            // StepChanged checks for, and the add flags are reset for the next video.
            SetPubControlLoactionAndParent(Step1_Panel, 1);
            this.Step1_Panel.Visible = true;
            this.Step1_Panel.Dock = DockStyle.Fill;
            this.Step2_Panel.Visible = false;
            this.Step3_Panel.Visible = false;
            this.Back_IB.Enabled = false;
            this.Next_IB.Enabled = true;
            isAddDecorate = false;
            isAddHead = false;
            isAddTail = false;

        }

        private void SaveDecorateOption()
        {
            if (this.webBrowser.Document != null && videoCurrUsedDecorateOption.Caption != "")
            {
                object myValue = webBrowser.Document.InvokeScript("getObjInfo", null);
                if (myValue != null)
                {
                    string[] strArr = myValue.ToString().Split(',');
                    if (isText)
                    {
                        videoCurrUsedDecorateOption.FilePath = this.Decorate_Text_TextBox.Text;
                        videoCurrUsedDecorateOption.FontName = lbl_DecorateVisible.Font.Name;
                        videoCurrUsedDecorateOption.FontSize = (int)lbl_DecorateVisible.Font.Size;
                        videoCurrUsedDecorateOption.FontStyle = lbl_DecorateVisible.Font.Style.ToString();
                        videoCurrUsedDecorateOption.FontG = Decorate_Text_ColorIB.SetColor.G;
                        videoCurrUsedDecorateOption.FontR = Decorate_Text_ColorIB.SetColor.R;
                        videoCurrUsedDecorateOption.FontB = Decorate_Text_ColorIB.SetColor.B;
                        videoCurrUsedDecorateOption.FileType = 4;
                    }
                    else
                    {
                        videoCurrUsedDecorateOption.FilePath = this.Decorate_Image_TextBox.Text;
                        this.videoCurrUsedDecorateOption.FileType = 3;
                    }
                    this.videoCurrUsedDecorateOption.OffsetLeft = (int)double.Parse(strArr[1].ToString(), CultureInfo.InvariantCulture);
                    this.videoCurrUsedDecorateOption.Offsettop = (int)double.Parse(strArr[2].ToString(), CultureInfo.InvariantCulture);
                    this.videoCurrUsedDecorateOption.Width = (int)double.Parse(strArr[3].ToString(), CultureInfo.InvariantCulture);
                    this.videoCurrUsedDecorateOption.Height = (int)double.Parse(strArr[4].ToString(), CultureInfo.InvariantCulture);
                    this.videoCurrUsedDecorateOption.Origin = strArr[0];
                    if (this.Decorate_Url_TextBox.Text.Trim() != "" && !string.Equals(this.Decorate_Url_TextBox.Text.Trim(), "http://", StringComparison.OrdinalIgnoreCase))
                    {
                        this.videoCurrUsedDecorateOption.ClickURL = Decorate_Url_TextBox.Text;
                    }
                    Decorate_Url_TextBox.Text = "http://";
                    System.Runtime.InteropServices.Marshal.StructureToPtr(this.videoCurrUsedDecorateOption, ptrInsertDecorate, false);
                }
            }

        }

        /// <summary>
        /// 上一步和下一步都会调用该方法
        /// </summary>
        private bool StepChanged()
        {
            // The size boxes are checked only while Back_IB is disabled, as it is after OK resets
            // the dialog to step 1.
            if (!Back_IB.Enabled)
            {
                CheckVideoWidthAndHeight();
            }
            return true;
        }

        /// <summary>
        /// 如果不合法，就替换为原来的值
        /// </summary>
        private void CheckVideoWidthAndHeight()
        {
            UpdateNumericUpDown(Height_NumUpDown);
            UpdateNumericUpDown(Width_NumeUpDown);

        }

        /// <summary>
        /// Rewrites the box's Text from a parse of that text. If Convert.ToDecimal throws, for
        /// example on "12a", the box keeps its current Value and the text is reset to it, so an
        /// invalid typed value is discarded. Parsing follows the current culture.
        /// </summary>
        private void UpdateNumericUpDown(NumericUpDown con)
        {
            string checkValue = con.Text;
            decimal value = con.Value;
            try
            {
                value = Convert.ToDecimal(checkValue);
            }
            catch (Exception)
            {
                con.Value = value;
            }
            con.Text = value + "";
        }

        /// <summary>
        /// 预览页面载入完成后，将装饰内容放置到指定位置
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // curTickCount counts every tick and is compared with tickCount, so the timer stops if
            // the page never completes.
            curTickCount++;
            if (isCompleted)
            {
                // Once the page is complete and idle, SetText or SetImage is tried up to 30 times
                // within this one tick, stopping at the first call that returns 1; with no
                // decoration to add, the loop only counts to 30.
                if (webBrowser.ReadyState == WebBrowserReadyState.Complete && webBrowser.IsBusy == false)
                {
                    int i = 0;
                    while (i < 30)
                    {
                        if (isAddDecorate)
                        {
                            if (isText)
                            {
                                // The text is sent with the preview label's font, the colour as
                                // "0x" plus the string from Get16ColorByRGB, and the stored
                                // origin, offsets and size plus the browser size, all as strings.
                                if (SetText(this.videoCurrUsedDecorateOption.FilePath,
                                    lbl_DecorateVisible.Font.Name,
                                    lbl_DecorateVisible.Font.Size.ToString(),
                                    "0x" + PublicUntility.ParamLists.Get16ColorByRGB(this.videoCurrUsedDecorateOption.FontR.ToString(), this.videoCurrUsedDecorateOption.FontG.ToString(), this.videoCurrUsedDecorateOption.FontB.ToString()),
                                    lbl_DecorateVisible.Font.Style.ToString(),
                                    this.videoCurrUsedDecorateOption.Origin,
                                    this.videoCurrUsedDecorateOption.OffsetLeft.ToString(),
                                    this.videoCurrUsedDecorateOption.Offsettop.ToString(),
                                    this.videoCurrUsedDecorateOption.Width.ToString(),
                                    this.videoCurrUsedDecorateOption.Height.ToString(),
                                    this.webBrowser.Width.ToString(),
                                    this.webBrowser.Height.ToString()) == 1)
                                {
                                    timer1.Stop();
                                    break;
                                }
                                i++;
                            }
                            else
                            {
                                if (SetImage(this.videoCurrUsedDecorateOption.FilePath,
                                    videoCurrUsedDecorateOption.Origin,
                                    videoCurrUsedDecorateOption.OffsetLeft.ToString(),
                                    videoCurrUsedDecorateOption.Offsettop.ToString(),
                                    videoCurrUsedDecorateOption.Width.ToString(),
                                    videoCurrUsedDecorateOption.Height.ToString(),
                                    this.webBrowser.Width.ToString(),
                                    this.webBrowser.Height.ToString()) == 1)
                                {
                                    timer1.Stop();
                                    break;
                                }
                                i++;
                            }
                        }
                        else
                        {
                            i++;
                        }
                    }
                    // After 30 tries without success, or with nothing to add, getObjInfo is called
                    // once and its result is not kept; the timer then stops in every case.
                    if (i >= 30)
                    {
                        webBrowser.Document.InvokeScript("getObjInfo", null);
                    }
                    timer1.Stop();
                }
                else if (curTickCount > tickCount)
                {
                    // While the page is not ready, ticking goes on until curTickCount passes
                    // tickCount.
                    timer1.Stop();
                }
            }
            else if (curTickCount > tickCount)
                timer1.Stop();
        }

        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Each navigation restarts the polling that places the decoration once the new page
            // has loaded.
            timer1.Start();
        }

        private void Tail_Describevt_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is marked handled, so the box does not take it as input.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
            }
        }

        private void Decorate_ImageCheck_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
