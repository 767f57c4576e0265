/*
 * Fills the controls of one step of a three-step form from the option records kept for the current
 * video, and writes default values back into those records where none are stored. Step 1 loads
 * conversion settings from a dictionary keyed by the video path. Step 2 loads output settings from
 * the generate option. Step 3 reads the video length through a native media-info call, copies
 * player settings into baseProperty, fills the head, tail and overlay controls from native option
 * lists, and then starts the preview on a new thread. The fields set here, such as Step, itemTime
 * and the videoCurrUsed options, are read later by the step's own handlers.
 */
using System;
using System.IO;
using System.Web;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Dradalor.Controls;
using PublicUntility;
using static PublicUntility.ffPlayer;
using FontStyle = System.Drawing.FontStyle;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using CustControls;

namespace Dradalor.Client.VideoToFlash
{
    public partial class Customize : FormBase
    {
        #region swf preview tab

        /// <summary>
        /// Dispatches on step 1, 2 or 3, and any other value does nothing. Each branch sets both
        /// the controls and the backing option fields, so later handlers can read either one.
        /// </summary>
        private void InitSetting(int step)
        {
            // The audio and video conversion options for step 1 come from the per-path dictionary,
            // or from built-in defaults when the path has no entry.
            if (step == 1)
            {

            #region 转码设置
                // Step is only ever raised, never lowered, so going back to an earlier step keeps
                // the furthest step reached.
                if (Step < 1)
                {
                    Step = 1;
                }
                // A stored entry for currVideoPath means the user has already configured this
                // video, so its values are shown instead of the defaults.
                if(PublicUntility.ParamLists.dicVideoConverFLVOption.ContainsKey(currVideoPath))
                {
                    videoConverOption = PublicUntility.ParamLists.dicVideoConverFLVOption[currVideoPath];
                    // The combo boxes are matched by SelectedValue, so numeric fields are turned
                    // into their string form first, for example an audio_bitrate of 96000 selects
                    // the item whose value is "96000".
                    AudioEncoder_Combox.SelectedValue = videoConverOption.acodec;
                    AudioBitRate_Combox.SelectedValue = videoConverOption.audio_bitrate.ToString();
                    AudioChannel_Combox.SelectedValue = videoConverOption.audio_channels.ToString();
                    AudioSamleRate_Combox.SelectedValue = videoConverOption.audio_sample_rate.ToString();
                    // NumericUpDown.Value throws ArgumentOutOfRangeException if the stored width
                    // or height lies outside the control's Minimum and Maximum.
                    Width_NumeUpDown.Value = videoConverOption.Width;
                    Height_NumUpDown.Value = videoConverOption.Height;
                    // The keep-proportions box falls back to checked both when the dictionary is
                    // null and when it has no entry for this path.
                    if (PublicUntility.ParamLists.dicVideoProportional != null)
                    {
                        if (PublicUntility.ParamLists.dicVideoProportional.ContainsKey(currVideoPath))
                        {
                               Proportional_CheckBox.Checked=PublicUntility.ParamLists.dicVideoProportional[currVideoPath];
                        }
                        else
                        {
                              Proportional_CheckBox.Checked = true;
                        }
                    }
                    else
                    {
                        Proportional_CheckBox.Checked = true;
                    }
                    VideoEncoder_Combox.SelectedValue = videoConverOption.vcodec;
                    // The rate is frame_den divided by frame_num as a double, for example 15 / 1
                    // gives "15" and 30000 / 1001 gives "29.97002997...".
                    string FrameRate = string.Format("{0}", videoConverOption.frame_den / (double)videoConverOption.frame_num);
                    // When frame_num is 1000 the rate is treated as a whole number, for example
                    // 25000 / 1000 gives "25", which is parsed to an int and selected as "25".
                    if (videoConverOption.frame_num == 1000)//固定整数
                        VideoFrameRate_Combox.SelectedValue = int.Parse(double.Parse(FrameRate).ToString()).ToString();
                    else
                    {
                        //23.97  ///config配的是0.0更正
                        if (PublicUntility.ParamLists.Video_FrameRateType == "23.97")
                        {
                            // Both configured frame-rate types select the "23.97 fps" text without
                            // looking at the stored fraction.
                            VideoFrameRate_Combox.SelectedText = "23.97 fps";
                        }
                        else if (PublicUntility.ParamLists.Video_FrameRateType == "0.0")
                        {
                              VideoFrameRate_Combox.SelectedText =  "23.97 fps";
                        }
                        else
                        {
                                // The string is cut two characters after the decimal point before
                                // parsing, for example "29.97002997" becomes "29.97", and that
                                // value selects the combo item.
                                VideoFrameRate_Combox.SelectedValue = double.Parse(FrameRate.Substring(0, FrameRate.IndexOf('.') + 3)).ToString();
                        }
                        
                    }

                    // The video bitrate is selected by its string form, in the same way as the
                    // audio values.
                    VideoBitRate_Combox.SelectedValue = videoConverOption.video_bitrate.ToString();
                }
                else
                {
                    // With no stored entry, each default is written both into videoConverOption
                    // and into its control. The option itself is not added to the dictionary here.
                    videoConverOption.acodec = "libmp3lame";
                    AudioEncoder_Combox.SelectedValue = "libmp3lame";
                    videoConverOption.audio_bitrate = 96000;
                    AudioBitRate_Combox.SelectedValue = "96000";
                    videoConverOption.audio_channels = 2;
                    AudioChannel_Combox.SelectedValue = "2";
                    videoConverOption.audio_sample_rate = 44100;
                    AudioSamleRate_Combox.SelectedValue = "44100";
                    // Width and height come from the defalutWidth and defalutHeight fields, and
                    // not from the fixed 640 by 480 that step 3 uses as its fallback.
                    Width_NumeUpDown.Value = defalutWidth;
                    Height_NumUpDown.Value = defalutHeight;
                    videoConverOption.Width = defalutWidth;
                    videoConverOption.Height = defalutHeight;
                    videoConverOption.vcodec = "flv";
                    VideoEncoder_Combox.SelectedValue ="flv";
                    // A frame rate of 15 fps is stored as the fraction 15 / 1, and the combo shows
                    // "15".
                    videoConverOption.frame_den = 15;
                    videoConverOption.frame_num = 1;
                    VideoFrameRate_Combox.SelectedValue = "15";
                    // The default video bitrate of 512000 matches the combo value "512000". The
                    // audio defaults are 96000 bit/s, 2 channels and 44100 Hz.
                    videoConverOption.video_bitrate = 512000;
                    VideoBitRate_Combox.SelectedValue = "512000";
                }
            #endregion

            }
            else if (step == 2)
            {
                #region 输出设置
                if (Step < 2)
                {
                    Step = 2;
                }
                // The generate panel is initialised before the stored option is applied, so the
                // values below override whatever that call sets.
                InitGeneratePanelControl();
                // A zero groupOption pointer means there is no stored generate option, and the
                // panel keeps the state left by InitGeneratePanelControl.
                if (videoCurrUsedGenerateOption.groupOption != IntPtr.Zero)
                {
                    // The chained assignment sets both the isGenerateFlv field and the check box
                    // from the integer flag, where 1 means true.
                    GenerateFLV_CheckBox.Checked = isGenerateFlv = videoCurrUsedGenerateOption.isGenerateFLV == 1 ? true : false;
                    // The SWF-related controls are enabled only while SWF output is on, because
                    // the inside/outside choice and the HTML page both depend on it.
                    if (videoCurrUsedGenerateOption.isGenerateSWF == 1)//swf
                    {
                        isGenerateSWF = true;
                        GenerateSWF_Check.Checked = true;
                        Inside_RadioButton.Enabled = true;
                        OutSide_RadioButton.Enabled = true;
                        GenerateHTML_CheckBox.Enabled = true;
                        // A swfType of 1 selects the inside radio button. Every other value counts
                        // as outside, for example 2 gives isOutSide true.
                        isOutSide = videoCurrUsedGenerateOption.swfType == 1 ? false : true;
                        Inside_RadioButton.Checked = videoCurrUsedGenerateOption.swfType == 1 ? true : false;
                        OutSide_RadioButton.Checked = videoCurrUsedGenerateOption.swfType == 1 ? false : true;
                        GenerateHTML_CheckBox.Checked = isGenerateHtml = videoCurrUsedGenerateOption.isGenerateHTML == 1 ? true : false;

                        // When the video state says the source was read from a SWF, the inside
                        // option is disabled while the outside option stays available.
                        if (PublicUntility.ParamLists.video_State == PublicUntility.ffPlayer.Video_State.FROM_READ_SWF)
                        {
                            Inside_RadioButton.Enabled = false;
                        }
                        else
                        {
                            Inside_RadioButton.Enabled = true;
                        }
                        // Next is enabled only on this branch, so the user can move on to step 3
                        // only when SWF output is chosen.
                        Next_IB.Enabled = true;
                    }
                    else
                    {
                        isGenerateSWF = false;
                        GenerateSWF_Check.Checked = false;
                        // isOutSide is still derived from swfType even with SWF output off, so the
                        // field stays consistent with the stored option.
                        isOutSide = videoCurrUsedGenerateOption.swfType == 1 ? false : true;
                        GenerateHTML_CheckBox.Enabled = Inside_RadioButton.Enabled = OutSide_RadioButton.Enabled = false;
                        Next_IB.Enabled = false;
                        GenerateHTML_CheckBox.Checked = isGenerateHtml = false;
                        // HTML output is cleared in the stored option as well as in the UI, so a
                        // page is not generated without a SWF.
                        videoCurrUsedGenerateOption.isGenerateHTML = 0;
                        GenerateHTML_CheckBox.Checked = videoCurrUsedGenerateOption.isGenerateHTML == 1 ? true : false;
                    }

                    // The thumbnail flag is applied whether or not SWF output is on.
                    GenerateThumbnail_CheckBox.Checked = videoCurrUsedGenerateOption.isGenerateThumbnail == 1 ? true : false;

                }

                // The form is resized using elements 2 and 3 of step1and2FormSize as width and
                // height.
                this.Size = new System.Drawing.Size(ParamLists.step1and2FormSize[2], ParamLists.step1and2FormSize[3]);
                #endregion
            }
            else if (step == 3)
            {
                #region 预览设置
                // Step 3 gathers the video length, the player settings, the head and tail inserts
                // and the overlay before it starts the preview.
                if (Step < 3)
                {
                    Step = 3;
                }
                // FactItemTime comes from the playlist item. itemTime, used below for the insert
                // positions and the overlay duration, comes from the native media-info call.
                FactItemTime = PublicUntility.ParamLists.GetTotalTimeByPlayListItem(curListItem);

                // The media-info call runs only when the default FLV file exists. Otherwise
                // itemTime keeps whatever value it already had.
                if (System.IO.File.Exists(PublicUntility.ParamLists.DefaultFlvVideo))
                {
                    // The thumbnail file name is built from the current time down to
                    // ten-thousandths of a second, under ThumbnailPath.
                    string thumbnail = PublicUntility.ParamLists.ThumbnailPath + "\\" + DateTime.Now.ToString("yyyyMMddhhmmssffff") + ".png";
                    IntPtr ptrdata = new IntPtr();
                    String strFIn = PublicUntility.ParamLists.TrimString(PublicUntility.ParamLists.DefaultFlvVideo, Encoding.Unicode.GetByteCount(PublicUntility.ParamLists.DefaultFlvVideo));
                    // The paths are copied into unmanaged UTF-16 buffers for the native call and
                    // freed as soon as it returns, before the result is checked.
                    IntPtr ptrInput = Marshal.StringToHGlobalUni(strFIn);
                    IntPtr ptrTHPath = Marshal.StringToHGlobalUni(thumbnail);
                    int nresult = NativeMethods.VideoToFlash_GetMediaInfo(ptrInput, ptrTHPath, out ptrdata, 0);
                    Marshal.FreeHGlobal(ptrInput);
                    Marshal.FreeHGlobal(ptrTHPath);
                    // Only a return code of 0 is treated as success, and only then is ptrdata read
                    // as a MediaInfo structure.
                    if (nresult == 0)
                    {
                        MediaInfo minfo = (MediaInfo)(Marshal.PtrToStructure(ptrdata, typeof(MediaInfo)));
                        // m_Duration divided by AV_TIME_BASE gives seconds, and the int cast drops
                        // any fraction, so 12.9 seconds becomes 12.
                        itemTime = (int)(minfo.m_Duration / NativeConstants.AV_TIME_BASE);//时间 转成秒
                    }

                }



                //播放端属性设定
                if(PublicUntility.ParamLists.dicVideoConverFLVOption.ContainsKey(currVideoPath))
                {
                    // The preview window size always follows the web browser control. The movie
                    // size comes from the stored conversion option for this video, or is 640 by
                    // 480 when there is none.
                    videoCurrUsedPlayOption.Preview_window_width = webBrowser.Width;
                    videoCurrUsedPlayOption.Preview_window_height = webBrowser.Height;
                   // The chained assignment keeps the play option and the media option at the same
                   // width and height.
                   videoCurrUsedPlayOption.Width = videoCurrUsedMediaOption.Width = PublicUntility.ParamLists.dicVideoConverFLVOption[currVideoPath].Width;
                    videoCurrUsedPlayOption.Height = videoCurrUsedMediaOption.Height = PublicUntility.ParamLists.dicVideoConverFLVOption[currVideoPath].Height;
                }
                else
                {
                    videoCurrUsedPlayOption.Preview_window_width = webBrowser.Width;
                    videoCurrUsedPlayOption.Preview_window_height = webBrowser.Height;
                    videoCurrUsedPlayOption.Width = videoCurrUsedMediaOption.Width = 640;
                    videoCurrUsedPlayOption.Height = videoCurrUsedMediaOption.Height=480;
                }
                // A zero GroupOption pointer means there is no stored play option, and
                // baseProperty and the skin selections are left unchanged.
                if (videoCurrUsedPlayOption.GroupOption != IntPtr.Zero)
                {
                    // This flag is inverted compared with the others: isShowBigPlayBtn equal to 1
                    // means the button is shown, so IsHideBigPlayButton becomes false.
                    baseProperty.IsHideBigPlayButton = videoCurrUsedPlayOption.isShowBigPlayBtn == 1 ? false : true;
                    baseProperty.IsHideMuteButton = videoCurrUsedPlayOption.isHideMuteBtn == 1 ? true : false;
                    baseProperty.IsHideStopButton = videoCurrUsedPlayOption.ishideStopBtn == 1 ? true : false;
                    baseProperty.IsHideFullscreenButton = videoCurrUsedPlayOption.isHideFullscreenBtn == 1 ? true : false;
                    // Playlist buttons and list styles are read from the option only for swfType
                    // 2. An unknown VideoListStyle string leaves VideolistStyle unchanged.
                    if (videoCurrUsedGenerateOption.swfType == 2)
                    {
                        baseProperty.IsHidePlaylistButton = videoCurrUsedPlayOption.isHidePlaylistBtn == 1 ? true : false;
                        baseProperty.IsHidePreviousAndNextbutton = videoCurrUsedPlayOption.isHidePreNextBtn == 1 ? true : false;
                        if (videoCurrUsedPlayOption.VideoListStyle == "none")
                            baseProperty.VideolistStyle = BaseOptionProperty.VideoListStyle.none;
                        else if (videoCurrUsedPlayOption.VideoListStyle == "black")
                            baseProperty.VideolistStyle = BaseOptionProperty.VideoListStyle.black;
                        else if (videoCurrUsedPlayOption.VideoListStyle == "simple")
                            baseProperty.VideolistStyle = BaseOptionProperty.VideoListStyle.simple;
                        else if (videoCurrUsedPlayOption.VideoListStyle == "slider")
                            baseProperty.VideolistStyle = BaseOptionProperty.VideoListStyle.slider;
                    }
                    else
                    {

                        // For every other swfType the playlist buttons are forced hidden and the
                        // style set to none, in both baseProperty and the stored option, so the
                        // stored option matches what is shown.
                        baseProperty.IsHidePlaylistButton = baseProperty.IsHidePreviousAndNextbutton = true;
                        videoCurrUsedPlayOption.isHidePlaylistBtn = videoCurrUsedPlayOption.isHidePreNextBtn = 1;
                        baseProperty.VideolistStyle = BaseOptionProperty.VideoListStyle.none;
                        videoCurrUsedPlayOption.VideoListStyle = "none";
                    }


                    baseProperty.IsHidePlayingProcessBar = videoCurrUsedPlayOption.isHidePlayingprocessBar == 1 ? true : false;
                    baseProperty.IsHideVolumeAdjustmentBar = videoCurrUsedPlayOption.isHideVolumeBar == 1 ? true : false;
                    baseProperty.IsHidePlayingTime = videoCurrUsedPlayOption.isHidePlayingTime == 1 ? true : false;

                    baseProperty.IsPlayerAutoHide = videoCurrUsedPlayOption.isSkinAutoHide == 1 ? true : false;
                    baseProperty.IsVideoListAutoHide = videoCurrUsedPlayOption.isSliderAutoHide == 1 ? true : false;
                    baseProperty.IsMouseAutoHide = videoCurrUsedPlayOption.isMouseAutoHide == 1 ? true : false;


                    // Both alignments are overwritten with "bottom" on every step-3
                    // initialisation, whatever was stored.
                    videoCurrUsedPlayOption.VideolistAlign = videoCurrUsedPlayOption.PlayerAlign = "bottom";
                    baseProperty.IsMaintainAspectRatio = videoCurrUsedPlayOption.isMaintainAspectRatio == 1 ? true : false;
                    baseProperty.IsMute = videoCurrUsedPlayOption.isMute == 1 ? true : false;

                    // PlaytimeStyle 0, 1 and 2 map to ShowBoth, CurrentTime and MovieTime. Any
                    // other value leaves baseProperty.PlaytimeStyle as it was.
                    if (videoCurrUsedPlayOption.PlaytimeStyle == 0)
                        baseProperty.PlaytimeStyle = BaseOptionProperty.PlayTimeStyle.ShowBoth;
                    else if (videoCurrUsedPlayOption.PlaytimeStyle == 1)
                        baseProperty.PlaytimeStyle = BaseOptionProperty.PlayTimeStyle.CurrentTime;
                    else if (videoCurrUsedPlayOption.PlaytimeStyle == 2)
                        baseProperty.PlaytimeStyle = BaseOptionProperty.PlayTimeStyle.MovieTime;
                    baseProperty.IsShowPlayer = videoCurrUsedPlayOption.isShowPlayer == 1 ? true : false;
                    // BufferTime and HideDelay are copied as they are, without any range check.
                    baseProperty.BufferTime = videoCurrUsedPlayOption.BufferTime;
                    baseProperty.AutoRewind = videoCurrUsedPlayOption.isAutoRewind == 1 ? true : false;
                    baseProperty.AutoChooseNext = videoCurrUsedPlayOption.isAutoChooseNext == 1 ? true : false;
                    baseProperty.PauseAtFirstFrame = videoCurrUsedPlayOption.isPauseAtFirstFrame == 1 ? true : false;
                    baseProperty.PauseAtLastFrame = videoCurrUsedPlayOption.isPauseAtLastFrame == 1 ? true : false;
                    baseProperty.HideDelay = videoCurrUsedPlayOption.HideDelay;

                    // These playback fields are reset to fixed values on each step-3
                    // initialisation and replace whatever the stored option held, for example
                    // Volume always becomes 100.
                    videoCurrUsedPlayOption.isShowListAtFirst = 1;        //不设置 播放后  playlist不能支持播放末尾视频文件
                    videoCurrUsedPlayOption.isShowListWhenPlaying = 0;
                    videoCurrUsedPlayOption.isShowListAtEnd = 1;
                    videoCurrUsedPlayOption.isPlayerOverMovie = 0;
                    videoCurrUsedPlayOption.Volume = 100;
                    videoCurrUsedPlayOption.isUnloadOnStop = 0;
                    videoCurrUsedPlayOption.Scale = 0;
                    videoCurrUsedPlayOption.isSkipadvert = 0;
                    videoCurrUsedPlayOption.isSkipwatermark = 0;
                    videoCurrUsedPlayOption.BigPlayBtnAlign = "center";

                    // This runs after baseProperty has been filled from the option, so it sees the
                    // values loaded above.
                    AutoUpdateOptionProperty();
                    string skinName = videoCurrUsedPlayOption.PlayerSkinPath;
                    // The first seven characters of the skin path are dropped before the file name
                    // without its extension is taken, and that name is used to find the matching
                    // skin item. A path shorter than seven characters makes Substring throw.
                    skinName = skinName.Substring(7, videoCurrUsedPlayOption.PlayerSkinPath.Length - 7);
                    skinName = Path.GetFileNameWithoutExtension(skinName);
                    // If no gallery item matches, the current selection in the group is kept. The
                    // preloader and effect groups below follow the same rule.
                    PicGroupItem temp = Player_Group.GetItemByFilePath(skinName);
                    if (temp != null)
                    {
                        Player_Group.SelectSubItem = temp;
                    }

                    videoCurrUsedPlayOption.BigPlayBtnAlignTop =0;
                    // PlayerSkinPath keeps the full stored path, not the shortened name used for
                    // the lookup.
                    PlayerSkinPath = videoCurrUsedPlayOption.PlayerSkinPath;

                    PicGroupItem temp2 = Preloader_Group.GetItemByFilePath(videoCurrUsedPlayOption.PreloaderSkinPath);
                    if (temp2 != null)
                    {
                        Preloader_Group.SelectSubItem = temp2;
                    }

                    PicGroupItem temp3 = Effect_Group.GetItemByFilePath(videoCurrUsedPlayOption.EffectSkinPath);
                    if (temp3 != null)
                    {
                        Effect_Group.SelectSubItem = temp3;
                    }
                }

                // A zero GroupOption pointer on the media option means nothing has been inserted
                // or overlaid, and the else branch at the end resets head, tail and overlay to
                // their defaults.
                if (videoCurrUsedMediaOption.GroupOption != IntPtr.Zero)
                {
                        #region 插入信息
                    //插入信息
                    Dictionary<IntPtr,FPMUIInsertAdOption> temp =PublicUntility.ParamLists.GetInsertOptionList(videoCurrUsedMediaOption.InsertAdOptions,out ptrInsertHead,out ptrInsertTail);
                    // The insert list is keyed by native pointer, and the head and tail pointers
                    // come back through out parameters. An empty list sends both head and tail to
                    // their default state.
                    if (temp.Count > 0)
                    {
                        // A zero head pointer means the list has no head entry, even when a tail
                        // entry exists.
                        if (ptrInsertHead != IntPtr.Zero)
                        {
                            TempHeadOption = videoCurrUsedHeadOption = temp[ptrInsertHead];
                            // A non-empty FilePath marks an existing head insert. For FileType 3
                            // it holds an image path, and for any other type it holds the text
                            // shown in the description box.
                            if (videoCurrUsedHeadOption.FilePath != "" && videoCurrUsedHeadOption.FilePath!=null)
                            {

                                #region 头部->有头部信息
                               // isAddHead and the check box are set together, so the check box
                               // and the field agree before any handler reads them.
                               isAddHead = true;
                                Head_Add_CheckBox.Checked = true;

                                // The image path box is kept read-only, and the code unlocks it
                                // only around its own assignment to Text.
                                Head_Image_TextBox.ReadOnly = true;
                                if (videoCurrUsedHeadOption.FileType == 3)//图片
                                {
                                    // An image head ignores the stored colours and shows black
                                    // with the default text colour, and the duration arrows stay
                                    // disabled.
                                    Head_Describevt_TextBox.BackColor = Head_BackGroundColor_IB.SetColor = Color.Black;
                                    Head_Describevt_TextBox.ForeColor = Head_ContectChanged_Color_IB.SetColor = Color.FromArgb(245,255,255);

                                    Head_Image_Delete_IB.Enabled = true;
                                    Head_Image_Add_IB.Enabled = true;
                                    Head_Image_TextBox.ReadOnly = false;
                                    Head_Image_TextBox.Text = videoCurrUsedHeadOption.FilePath;
                                    Head_Image_TextBox.ReadOnly = true;
                                    Head_Describevt_TextBox.Text = "";
                                    Head_Duration_Down_IB.Enabled =Head_Duration_Up_IB.Enabled= false;
                                }
                                else
                                {
                                    // A text head shows its stored background and font colours.
                                    // Color.FromArgb throws ArgumentException if any stored
                                    // component lies outside 0 to 255.
                                    Head_Describevt_TextBox.BackColor = Head_BackGroundColor_IB.SetColor = Color.FromArgb(videoCurrUsedHeadOption.BackgroundR,videoCurrUsedHeadOption.BackgroundG,videoCurrUsedHeadOption.BackgroundB);
                                    Head_Describevt_TextBox.ForeColor = Head_ContectChanged_Color_IB.SetColor =  Color.FromArgb(videoCurrUsedHeadOption.FontR, videoCurrUsedHeadOption.FontG, videoCurrUsedHeadOption.FontB);

                                    Head_Duration_TextBox.ReadOnly = false;

                                    Head_ContectChanged_IB.Enabled = true;
                                    Head_Duration_Down_IB.Enabled = Head_Duration_Up_IB.Enabled = true;

                                    // For a text head, FilePath holds the text itself, so it is
                                    // shown in the description box and the image box is cleared.
                                    Head_Describevt_TextBox.Text = videoCurrUsedHeadOption.FilePath;
                                    Head_Image_TextBox.ReadOnly = false;
                                    Head_Image_TextBox.Text = "";
                                    Head_Image_TextBox.ReadOnly = true;
                                    Head_Image_Add_IB.Enabled = false;
                                    Head_Image_Delete_IB.Enabled = false;
                                }
                                // The duration is shown for both image and text heads.
                                Head_Duration_TextBox.Text = videoCurrUsedHeadOption.Duration.ToString();
                                #endregion

                            }
                            else
                            {
                                #region 头部->没有头部信息
                                // With an empty head entry the head editing buttons are disabled,
                                // the stored colours are reset to the default font colour on
                                // black, and the text boxes are cleared with a duration of "1".
                                Head_BackGroundColor_IB.Enabled = false;
                                Head_Duration_Up_IB.Enabled = false;
                                Head_Duration_Down_IB.Enabled = false;
                                Head_Image_Add_IB.Enabled = false;
                                Head_Image_Delete_IB.Enabled = false;
                                Head_ContectChanged_Color_IB.Enabled = false;
                                Head_ContectChanged_IB.Enabled = false;
                                
                                Head_Add_CheckBox.Checked = false;
                                videoCurrUsedHeadOption.FontG = 245;
                                videoCurrUsedHeadOption.FontB = 255;
                                videoCurrUsedHeadOption.FontR = 255;
                                videoCurrUsedHeadOption.BackgroundR = 0;
                                videoCurrUsedHeadOption.BackgroundG = 0;
                                videoCurrUsedHeadOption.BackgroundB = 0;

                                Head_Describevt_TextBox.BackColor = Head_BackGroundColor_IB.SetColor = Color.Black;
                                Head_ContectChanged_Color_IB.SetColor = Head_Describevt_TextBox.ForeColor = Color.FromArgb(245, 255, 255);
                                Head_Image_TextBox.ReadOnly = false;
                                Head_Image_TextBox.Text = "";
                                Head_Image_TextBox.ReadOnly = true;
                                Head_Duration_TextBox.ReadOnly = false;
                                Head_Duration_TextBox.Text = "1";
                                Head_Duration_TextBox.ReadOnly = true;
                                Head_Describevt_TextBox.ReadOnly = false;
                                Head_Describevt_TextBox.Text = "";
                                Head_Describevt_TextBox.ReadOnly = true;
                                #endregion
                            }
                        }
                        else//没有头部插入视频
                        {
                            // A missing head pointer gets the same reset as an empty head entry.
                            Head_BackGroundColor_IB.Enabled = false;
                            Head_Duration_Up_IB.Enabled = false;
                            Head_Duration_Down_IB.Enabled = false;
                            Head_Image_Add_IB.Enabled = false;
                            Head_Image_Delete_IB.Enabled = false;
                            Head_ContectChanged_Color_IB.Enabled = false;
                            Head_ContectChanged_IB.Enabled = false;
                            
                            Head_Add_CheckBox.Checked = false;
                            videoCurrUsedHeadOption.FontG = 245;
                            videoCurrUsedHeadOption.FontB = 255;
                            videoCurrUsedHeadOption.FontR = 255;
                            videoCurrUsedHeadOption.BackgroundR = 0;
                            videoCurrUsedHeadOption.BackgroundG = 0;
                            videoCurrUsedHeadOption.BackgroundB = 0;

                            Head_Describevt_TextBox.BackColor = Head_BackGroundColor_IB.SetColor = Color.Black;
                            Head_ContectChanged_Color_IB.SetColor = Head_Describevt_TextBox.ForeColor = Color.FromArgb(245, 255, 255);
                            Head_Image_TextBox.ReadOnly = false;
                            Head_Image_TextBox.Text = "";
                            Head_Image_TextBox.ReadOnly = true;
                            Head_Duration_TextBox.ReadOnly = false;
                            Head_Duration_TextBox.Text = "1";
                            Head_Duration_TextBox.ReadOnly = true;
                            Head_Describevt_TextBox.ReadOnly = false;
                            Head_Describevt_TextBox.Text = "";
                            Head_Describevt_TextBox.ReadOnly = true;
                        }

                        // The head insert is always placed at position 0, the start of the video.
                        videoCurrUsedHeadOption.Position = 0;
                        if (ptrInsertTail != IntPtr.Zero)
                        {
                            // The tail entry is handled like the head: a non-empty FilePath means
                            // a tail insert exists, and FileType 3 means an image.
                            TempTailOption = videoCurrUsedTailOption = temp[ptrInsertTail];
                            if (videoCurrUsedTailOption.FilePath != "" && videoCurrUsedTailOption.FilePath != null)
                            {
                                isAddTail = true;
                                Tail_AddCredits_CheckBox.Checked = true;
                                Tail_Image_TextBox.ReadOnly = true;

                                if (videoCurrUsedTailOption.FileType == 3)
                                {
                                    // For an image tail, only the path is shown, and the colours
                                    // fall back to black and the default text colour.
                                    Tail_Image_TextBox.Text = videoCurrUsedTailOption.FilePath;
                                    Tail_Describevt_TextBox.BackColor = Tail_BackGroundColor_IB.SetColor = Color.Black;
                                    Tail_Content_Color_IB.SetColor = Tail_Describevt_TextBox.ForeColor = Color.FromArgb(245, 255, 255);

                                    Tail_Image_TextBox.Text = videoCurrUsedTailOption.FilePath;
                                    Tail_Describevt_TextBox.Text = "";
                                }
                                else//文字
                                {
                                    // For a text tail, FilePath is shown as the text, and the
                                    // stored colours and font are applied.
                                    Tail_Image_TextBox.ReadOnly = false;

                                    Tail_Image_TextBox.Text = "";
                                    Tail_Image_TextBox.ReadOnly = true;
                                    Tail_Describevt_TextBox.BackColor = Tail_BackGroundColor_IB.SetColor = Color.FromArgb(videoCurrUsedTailOption.BackgroundR,videoCurrUsedTailOption.BackgroundG,videoCurrUsedTailOption.BackgroundB);
                                    Tail_Content_Color_IB.SetColor = Tail_Describevt_TextBox.ForeColor = Color.FromArgb(videoCurrUsedTailOption.FontR, videoCurrUsedTailOption.FontG, videoCurrUsedTailOption.FontB);
                                    Tail_Describevt_TextBox.Text = videoCurrUsedTailOption.FilePath;
                                    // The style's string form selects the FontStyle, for example
                                    // "Italic" gives Italic. Any other text, including an empty
                                    // string, gives Bold.
                                    FontStyle style = videoCurrUsedTailOption.FontStyle.ToString() == "Bold" ? FontStyle.Bold : videoCurrUsedTailOption.FontStyle.ToString() == "Italic" ? FontStyle.Italic : videoCurrUsedTailOption.FontStyle.ToString() == "Regular" ? FontStyle.Regular : videoCurrUsedTailOption.FontStyle.ToString() == "Strikeout" ? FontStyle.Strikeout : videoCurrUsedTailOption.FontStyle.ToString() == "Underline" ? FontStyle.Underline : FontStyle.Bold;
                                    // An empty font name falls back to Arial and a size of 0 falls
                                    // back to 10. The font is set on lbl_DecorateVisible.
                                    lbl_DecorateVisible.Font = new Font(videoCurrUsedTailOption.FontName == "" ? "Arial" : videoCurrUsedTailOption.FontName, videoCurrUsedTailOption.FontSize == 0 ? 10 : videoCurrUsedTailOption.FontSize, style);
                                }
                                // The tail duration is shown for both image and text tails.
                                Tail_Duration_TextBox.Text = videoCurrUsedTailOption.Duration.ToString();
                            }
                            else
                            {
                                // With an empty tail entry the tail buttons are disabled and the
                                // defaults are restored. The content button is disabled first and
                                // then enabled again below, so it ends enabled while the other
                                // tail buttons stay off.
                                Tail_BackGroundColor_IB.Enabled = false;
                                Tail_Duration_Up_IB.Enabled = false;
                                Tail_Duration_Down_IB.Enabled = false;
                                Tail_Image_Up_IB.Enabled = false;
                                Tail_Image_Down_IB.Enabled = false;
                                Tail_Content_IB.Enabled = false;
                                Tail_Content_Color_IB.Enabled = false;
                                Tail_AddCredits_CheckBox.Checked = false;
                                videoCurrUsedTailOption.FontG = 245;
                                videoCurrUsedTailOption.FontB = 255;
                                videoCurrUsedTailOption.FontR = 255;
                                videoCurrUsedTailOption.BackgroundR = 0;
                                videoCurrUsedTailOption.BackgroundG = 0;
                                videoCurrUsedTailOption.BackgroundB = 0;

                                Tail_Describevt_TextBox.BackColor = Tail_BackGroundColor_IB.SetColor = Color.FromArgb(0,0,0);
                                Tail_Content_Color_IB.SetColor = Tail_Describevt_TextBox.ForeColor = Color.FromArgb(245, 255, 255);
                                Tail_Content_IB.Enabled = true;
                                Tail_Image_TextBox.ReadOnly = false;
                                Tail_Image_TextBox.Text = "";
                                Tail_Image_TextBox.ReadOnly = true;
                                Tail_Duration_TextBox.Text = "1";
                                Tail_Duration_TextBox.ReadOnly = true;
                                Tail_Describevt_TextBox.ReadOnly = false;
                                Tail_Describevt_TextBox.Text = "";
                                Tail_Describevt_TextBox.ReadOnly = true;
                            }
                        }
                        else
                        {
                            // A missing tail pointer gets the same reset as an empty tail entry.
                            Tail_BackGroundColor_IB.Enabled = false;
                            Tail_Duration_Up_IB.Enabled = false;
                            Tail_Duration_Down_IB.Enabled = false;
                            Tail_Image_Up_IB.Enabled = false;
                            Tail_Image_Down_IB.Enabled = false;
                            Tail_Content_IB.Enabled = false;
                            Tail_Content_Color_IB.Enabled = false;
                            Tail_AddCredits_CheckBox.Checked = false;
                            videoCurrUsedTailOption.FontG = 245;
                            videoCurrUsedTailOption.FontB = 255;
                            videoCurrUsedTailOption.FontR = 255;
                            videoCurrUsedTailOption.BackgroundR = 0;
                            videoCurrUsedTailOption.BackgroundG = 0;
                            videoCurrUsedTailOption.BackgroundB = 0;

                            Tail_Describevt_TextBox.BackColor = Tail_BackGroundColor_IB.SetColor = Color.FromArgb(0,0,0);
                            Tail_Content_Color_IB.SetColor = Tail_Describevt_TextBox.ForeColor = Color.FromArgb(245, 255, 255);
                            Tail_Content_IB.Enabled = true;
                            Tail_Image_TextBox.ReadOnly = false;
                            Tail_Image_TextBox.Text = "";
                            Tail_Image_TextBox.ReadOnly = true;
                            Tail_Duration_TextBox.Text = "1";
                            Tail_Duration_TextBox.ReadOnly = true;
                            Tail_Describevt_TextBox.ReadOnly = false;
                            Tail_Describevt_TextBox.Text = "";
                            Tail_Describevt_TextBox.ReadOnly = true;
                        }
                        // The tail is placed one second before the end, for example 60 seconds
                        // gives position 59. An itemTime of 0 gives -1.
                        videoCurrUsedTailOption.Position = int.Parse(itemTime.ToString()) - 1;
                    }
                    else
                    {
                        // With no insert entries at all, head and tail are both reset together.
                        // The positions still use the head-at-0 and tail-at-itemTime-minus-1 rule.
                        Head_BackGroundColor_IB.Enabled = false;
                        Head_Duration_Up_IB.Enabled = false;
                        Head_Duration_Down_IB.Enabled = false;
                        Head_Image_Add_IB.Enabled = false;
                        Head_Image_Delete_IB.Enabled = false;
                        Head_ContectChanged_Color_IB.Enabled = false;
                        Head_ContectChanged_IB.Enabled = false;
                        
                        Head_Add_CheckBox.Checked = false;
                        Tail_BackGroundColor_IB.Enabled = false;
                        Tail_Duration_Up_IB.Enabled = false;
                        Tail_Duration_Down_IB.Enabled = false;
                        Tail_Image_Up_IB.Enabled = false;
                        Tail_Image_Down_IB.Enabled = false;
                        Tail_Content_IB.Enabled = false;
                        Tail_Content_Color_IB.Enabled = false;
                        Tail_AddCredits_CheckBox.Checked = false;
                        videoCurrUsedHeadOption.FontG = videoCurrUsedTailOption.FontG = 245;
                        videoCurrUsedHeadOption.FontB = videoCurrUsedTailOption.FontB = 255;
                        videoCurrUsedHeadOption.FontR = videoCurrUsedTailOption.FontR = 255;
                        videoCurrUsedHeadOption.BackgroundR = videoCurrUsedTailOption.BackgroundR = 0;
                        videoCurrUsedHeadOption.BackgroundG = videoCurrUsedTailOption.BackgroundG = 0;
                        videoCurrUsedHeadOption.BackgroundB = videoCurrUsedTailOption.BackgroundB = 0;
                        Head_Describevt_TextBox.BackColor = Head_BackGroundColor_IB.SetColor = Tail_Describevt_TextBox.BackColor = Tail_BackGroundColor_IB.SetColor = Color.Black;
                        Head_ContectChanged_Color_IB.SetColor = Head_Describevt_TextBox.ForeColor = Tail_Content_Color_IB.SetColor = Tail_Describevt_TextBox.ForeColor = Color.FromArgb(245, 255, 255);
                        videoCurrUsedHeadOption.Position = 0;
                        videoCurrUsedTailOption.Position = int.Parse(itemTime.ToString()) - 1;
                        Tail_Content_IB.Enabled = true;
                        Tail_Image_TextBox.ReadOnly = false;
                        Tail_Image_TextBox.Text = "";
                        Tail_Image_TextBox.ReadOnly = true;
                        Tail_Duration_TextBox.Text = "1";
                        Tail_Duration_TextBox.ReadOnly = true;
                        Tail_Describevt_TextBox.ReadOnly = false;
                        Tail_Describevt_TextBox.Text = "";
                        Tail_Describevt_TextBox.ReadOnly = true;


                        Head_Image_TextBox.ReadOnly = false;
                        Head_Image_TextBox.Text = "";
                        Head_Image_TextBox.ReadOnly = true;
                        Head_Duration_TextBox.ReadOnly = false;
                        Head_Duration_TextBox.Text = "1";
                        Head_Duration_TextBox.ReadOnly = true;
                        Head_Describevt_TextBox.ReadOnly = false;
                        Head_Describevt_TextBox.Text = "";
                        Head_Describevt_TextBox.ReadOnly = true;
                    }
                    #endregion

                    #region 覆盖信息

                    // A zero OverlayAdOptions pointer means there is no overlay, and the else
                    // branch resets the overlay controls. When the dictionary returned below is
                    // empty, the overlay controls keep their current state.
                    if (videoCurrUsedMediaOption.OverlayAdOptions != IntPtr.Zero)
                    {
                        Dictionary<IntPtr, FPMUIOverlayADOption> temp1 = PublicUntility.ParamLists.GetOverlayAdOptionDic(videoCurrUsedMediaOption.OverlayAdOptions, out ptrInsertDecorate);
                        if (temp1.Count > 0)
                        {
                            // The overlay entry is looked up by the pointer returned through the
                            // out parameter, and it is stored in both the temporary and the
                            // current option.
                            TempDecorateOption = videoCurrUsedDecorateOption = temp1[ptrInsertDecorate];
                            // A non-empty Caption marks an existing overlay. FileType 3 is an
                            // image and 4 is text, and any other type only sets the check box and
                            // the URL.
                            if (videoCurrUsedDecorateOption.Caption != "" && videoCurrUsedDecorateOption.Caption!=null)
                            {
                                Decorate_Add_CheckBox.Checked = true;
                                isAddDecorate = true;
                                if (videoCurrUsedDecorateOption.FileType == 3)
                                {
                                    Decorate_ImageCheck_RadioButton.Enabled = true;
                                    Decorate_ImageCheck_RadioButton.Checked = true;
                                    isText = false;
                                    // The radio button handler is called directly with null
                                    // arguments after isText is cleared, so the controls that
                                    // depend on text or image mode are updated for image mode.
                                    Decorate_TextCheck_RadioButton_CheckedChanged(null, null);
                                    Decorate_Image_TextBox.Text = videoCurrUsedDecorateOption.FilePath;
                                    Decorate_Image_TextBox.ReadOnly = false;
                                    Decorate_Text_TextBox.ReadOnly = false;
                                    Decorate_Text_TextBox.Text = "";
                                    Decorate_Text_TextBox.ReadOnly = true;
                                    Decorate_TextChange_IB.Enabled = false;
                                    Decorate_Text_ColorIB.Enabled = false;
                                   
                                }
                                else if (videoCurrUsedDecorateOption.FileType == 4)
                                {
                                    // For a text overlay, FilePath holds the text, and the font
                                    // and colour are applied the same way as for a text tail.
                                    Decorate_TextCheck_RadioButton.Enabled = true;
                                    Decorate_TextCheck_RadioButton.Checked = true;
                                    isText = true;
                                    Decorate_Text_TextBox.ReadOnly = false;
                                    Decorate_Text_TextBox.Text = videoCurrUsedDecorateOption.FilePath;
                                    Decorate_Text_ColorIB.Enabled = true;
                                    Decorate_TextChange_IB.Enabled = true;
                                    Decorate_Image_TextBox.ReadOnly = false;
                                    Decorate_Image_TextBox.Text = "";
                                    Decorate_Image_TextBox.ReadOnly = true;
                                    FontStyle style = videoCurrUsedDecorateOption.FontStyle.ToString() == "Bold" ? FontStyle.Bold : videoCurrUsedDecorateOption.FontStyle.ToString() == "Italic" ? FontStyle.Italic : videoCurrUsedDecorateOption.FontStyle.ToString() == "Regular" ? FontStyle.Regular : videoCurrUsedDecorateOption.FontStyle.ToString() == "Strikeout" ? FontStyle.Strikeout : videoCurrUsedDecorateOption.FontStyle.ToString() == "Underline" ? FontStyle.Underline : FontStyle.Bold;
                                    lbl_DecorateVisible.Font = new Font(videoCurrUsedDecorateOption.FontName == "" ? "Arial" : videoCurrUsedDecorateOption.FontName, videoCurrUsedDecorateOption.FontSize == 0 ? 10 : videoCurrUsedDecorateOption.FontSize, style);
                                    Decorate_Text_TextBox.ForeColor = Color.FromArgb(videoCurrUsedDecorateOption.FontR, videoCurrUsedDecorateOption.FontG, videoCurrUsedDecorateOption.FontB);
                                    
                                }
                                if (videoCurrUsedDecorateOption.ClickURL == "")
                                {
                                    Decorate_Url_TextBox.Text = "Http://";
                                }
                                else
                                {
                                    Decorate_Url_TextBox.Text = videoCurrUsedDecorateOption.ClickURL;
                                }
                                
                            }
                            else//没覆盖选项
                            {
                                Decorate_Add_CheckBox.Checked = false;
                                isAddDecorate = false;
                                Decorate_TextCheck_RadioButton.Checked = false;
                                Decorate_TextCheck_RadioButton.Enabled = false;
                                Decorate_ImageCheck_RadioButton.Checked = false;
                                Decorate_ImageCheck_RadioButton.Enabled = false;
                                Decorate_Text_TextBox.Text = "";
                                Decorate_Text_TextBox.ReadOnly = true;

                                Decorate_Image_TextBox.Text = "";
                                Decorate_Image_TextBox.ReadOnly = true;
                                Decorate_Url_TextBox.Text = "Http://";
                                Decorate_TextChange_IB.Enabled = false;
                                Decorate_Text_ColorIB.Enabled = false;
                            }
                        }

                    }
                    else
                    {
                        Decorate_Add_CheckBox.Checked = false;
                        isAddDecorate = false;
                        Decorate_TextCheck_RadioButton.Checked = false;
                        Decorate_TextCheck_RadioButton.Enabled = false;
                        Decorate_ImageCheck_RadioButton.Checked = false;
                        Decorate_ImageCheck_RadioButton.Enabled = false;
                        Decorate_Text_TextBox.Text = "";
                        Decorate_Text_TextBox.ReadOnly = true;

                        Decorate_Image_TextBox.Text = "";
                        Decorate_Image_TextBox.ReadOnly = true;
                        Decorate_Url_TextBox.Text = "Http://";
                        Decorate_TextChange_IB.Enabled = false;
                        Decorate_Text_ColorIB.Enabled = false;
                    }
  
                    // The overlay lasts for the whole video, so its duration is itemTime in
                    // seconds.
                    videoCurrUsedDecorateOption.Duration = int.Parse(itemTime.ToString());
                    #endregion
                }
                else
                {
                    // Without a media option, head, tail and overlay get their defaults in one
                    // place: head at 0, tail at itemTime minus 1, and an overlay spanning
                    // itemTime.
                    videoCurrUsedHeadOption.FontG = videoCurrUsedTailOption.FontG = 245;
                    videoCurrUsedHeadOption.FontB = videoCurrUsedTailOption.FontB = 255;
                    videoCurrUsedHeadOption.FontR = videoCurrUsedTailOption.FontR = 255;
                    videoCurrUsedHeadOption.BackgroundR = videoCurrUsedTailOption.BackgroundR = 0;
                    videoCurrUsedHeadOption.BackgroundG = videoCurrUsedTailOption.BackgroundG = 0;
                    videoCurrUsedHeadOption.BackgroundB = videoCurrUsedTailOption.BackgroundB = 0;
                    Head_Describevt_TextBox.BackColor = Head_BackGroundColor_IB.SetColor = Tail_Describevt_TextBox.BackColor = Tail_BackGroundColor_IB.SetColor = Color.Black;
                    Head_ContectChanged_Color_IB.SetColor = Head_Describevt_TextBox.ForeColor = Tail_Content_Color_IB.SetColor = Tail_Describevt_TextBox.ForeColor = Color.FromArgb(245, 255, 255);
                    videoCurrUsedHeadOption.Position = 0;
                    videoCurrUsedTailOption.Position = int.Parse(itemTime.ToString()) - 1;
                    videoCurrUsedDecorateOption.Duration = int.Parse(itemTime.ToString());
                    Decorate_Add_CheckBox.Checked = false;
                    isAddDecorate = false;
                    Decorate_TextCheck_RadioButton.Checked = false;
                    Decorate_TextCheck_RadioButton.Enabled = false;
                    Decorate_ImageCheck_RadioButton.Checked = false;
                    Decorate_ImageCheck_RadioButton.Enabled = false;
                    Decorate_Text_TextBox.Text = "";
                    Decorate_Text_TextBox.ReadOnly = true;

                    Decorate_Image_TextBox.Text = "";
                    Decorate_Image_TextBox.ReadOnly = true;
                    Decorate_Url_TextBox.Text = "Http://";
                    Decorate_TextChange_IB.Enabled = false;
                    Decorate_Text_ColorIB.Enabled = false;


                    Head_Image_TextBox.Text = "";
                    Head_Image_TextBox.ReadOnly = true;
                    Head_Duration_TextBox.ReadOnly = false;
                    Head_Duration_TextBox.Text = "1";
                    Head_Duration_TextBox.ReadOnly = true;
                    Head_Describevt_TextBox.ReadOnly = false;
                    Head_Describevt_TextBox.Text = "";
                    Head_Describevt_TextBox.ReadOnly = true;

                    Tail_Image_TextBox.ReadOnly = false;
                    Tail_Image_TextBox.Text = "";
                    Tail_Image_TextBox.ReadOnly = true;
                    Tail_Duration_TextBox.Text = "1";
                    Tail_Duration_TextBox.ReadOnly = true;
                    Tail_Describevt_TextBox.ReadOnly = false;
                    Tail_Describevt_TextBox.Text = "";
                    Tail_Describevt_TextBox.ReadOnly = true;
                }
                // The image-change button and the URL box are enabled only when an overlay is
                // added and image mode is selected.
                Decorate_ImageChange_IB.Enabled = Decorate_ImageCheck_RadioButton.Checked && Decorate_Add_CheckBox.Checked;
                Decorate_Url_TextBox.Enabled = Decorate_ImageCheck_RadioButton.Checked && Decorate_Add_CheckBox.Checked;
                // These run after all the overlay and insert controls are set, so they work from
                // the final isAddDecorate value and swfType.
                UpdateControlForDecorate(isAddDecorate);
                setControlVisibleBySwfType(videoCurrUsedGenerateOption.swfType);

                // The stream is opened once and kept in the fs field, because Image.FromStream
                // needs its stream to stay open for as long as the image is used. A missing gif
                // makes FileStream throw here.
                if (fs == null)
                {
                    //等待图片
                    fs = new System.IO.FileStream(Application.StartupPath + "\\templateLoad.gif", FileMode.Open, FileAccess.Read, FileShare.Read);
                    Image img = Image.FromStream(fs);
                    BackWait_Picture.Image = img;
                }
                // The browser stays hidden and the waiting picture is shown until the preview work
                // replaces them.
                webBrowser.Visible = false;
                BackWait_Picture.Visible = true;
                // The form is resized using elements 2 and 3 of step3FormSize as width and height.
                this.Size = new System.Drawing.Size(ParamLists.step3FormSize[2], ParamLists.step3FormSize[3]);

                // The preview runs on a new foreground thread so this method returns to the UI at
                // once. The catch handles only failures to create or start the thread, not
                // exceptions thrown inside PreviewSWFMedia.
                ThreadStart thPreview = null;
                try
                {
                    if (thPreview == null)
                        thPreview = new ThreadStart(() =>
                        {
                            PreviewSWFMedia();
                        });
                    Thread th = new Thread(thPreview);
                    th.Start();
                }
                catch (Exception ex)
                {
                    // If starting the thread fails, only the stack trace is shown in a message
                    // box, and the waiting picture stays visible.
                    MessageBox.Show(ex.StackTrace);
                }
                #endregion
            }

        }
        #endregion




    }
}
