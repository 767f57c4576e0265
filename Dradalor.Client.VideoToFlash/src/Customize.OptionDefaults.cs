/*
 * Seeds the customize dialog's option records with defaults before the user edits them. Each
 * generate, player and media setting is written in one chained assignment into both a Temp copy
 * and a videoCurrUsed copy, so the two start out equal. Most player flags are turned from the
 * booleans on baseProperty into 1 or 0, while the generate panel's checkboxes and radio buttons
 * get their starting states directly. InitPlayerOption reads videoCurrUsedGenerateOption.swfType,
 * so the generate defaults decide which player buttons are forced visible. It ends by refreshing
 * the property grid's read-only states, which SetPropertyReadOnly changes at run time through
 * reflection.
 */
using Dradalor.Controls;
using static PublicUntility.ffPlayer;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using PublicUntility;

namespace Dradalor.Client.VideoToFlash
{
    public partial class Customize : CustControls.FormBase
    {
        #region Init property
        /// <summary>
        /// Init Generate option
        /// </summary>
        private void InitGenerateOption()
        {
            // Chained assignment is right-associative, so the videoCurrUsed field is set first and
            // the same value then goes into TempGenerateOption; swfType 2 is the value that
            // InitPlayerOption and the OK handler test for.
            TempGenerateOption.swfType = videoCurrUsedGenerateOption.swfType = 2;
            TempGenerateOption.isGenerateHTML = videoCurrUsedGenerateOption.isGenerateHTML = 1;
            TempGenerateOption.isGenerateThumbnail = videoCurrUsedGenerateOption.isGenerateThumbnail = 1;
            TempGenerateOption.isEmbedXml = videoCurrUsedGenerateOption.isEmbedXml = 1;
            // isEmbedCodebase is the only generate flag here that starts at 0; every other flag
            // starts at 1.
            TempGenerateOption.isEmbedCodebase = videoCurrUsedGenerateOption.isEmbedCodebase = 0;
            TempGenerateOption.isGenerateThumbnail = videoCurrUsedGenerateOption.isGenerateThumbnail = 1;
            TempGenerateOption.isGenerateFLV = videoCurrUsedGenerateOption.isGenerateFLV = 1;
            TempGenerateOption.isGenerateSWF = videoCurrUsedGenerateOption.isGenerateSWF = 1;
        }

        /// <summary>
        /// Init generate panel's control
        /// </summary>
        private void InitGeneratePanelControl()
        {
            // Each line sets the form's bool field and the checkbox in one step, so field and
            // control agree from the start; HTML and thumbnail generation also start checked
            // below.
            this.GenerateFLV_CheckBox.Checked = isGenerateFlv = true;
            this.GenerateSWF_Check.Checked = isGenerateSWF = true;
            // Output starts on the outside choice: isOutSide is true and OutSide_RadioButton is
            // checked, while Inside_RadioButton stays enabled but unchecked.
            this.isOutSide = true;
            this.Inside_RadioButton.Enabled = true;
            this.Inside_RadioButton.Checked = false;
            this.OutSide_RadioButton.Checked = true;
            this.OutSide_RadioButton.Enabled = true;
            this.GenerateHTML_CheckBox.Enabled = true;
            this.GenerateThumbnail_CheckBox.Checked = this.isGenerateThumbail = true;
            this.GenerateHTML_CheckBox.Checked=this.isGenerateHtml=true;
            // In the FLE video state the inside option is greyed out, so only the outside choice
            // is left; any other state enables it again.
            if (PublicUntility.ParamLists.video_State == Video_State.FLE)
            {
                this.Inside_RadioButton.Enabled = false;
            }
            else
            {
                this.Inside_RadioButton.Enabled = true;
            }
        }

        /// <summary>
        /// init player option default value
        /// </summary>
        private void InitPlayerOption()
        {
            // This flag is inverted against its source: IsHideBigPlayButton true gives
            // isShowBigPlayBtn 0, whereas the hide flags that follow map true to 1.
            TempPlayOption.isShowBigPlayBtn = videoCurrUsedPlayOption.isShowBigPlayBtn
                                            = baseProperty.IsHideBigPlayButton ? 0 : 1;
            TempPlayOption.VideoListStyle = videoCurrUsedPlayOption.VideoListStyle = "black";
            TempPlayOption.isHideMuteBtn = videoCurrUsedPlayOption.isHideMuteBtn
                                         = baseProperty.IsHideMuteButton ? 1 : 0;
            // On the current option both PlayerAlign and VideolistAlign become "bottom", but Temp
            // gets only PlayerAlign from this chain.
            TempPlayOption.PlayerAlign = videoCurrUsedPlayOption.PlayerAlign = videoCurrUsedPlayOption.VideolistAlign
                                       = "bottom";
            TempPlayOption.ishideStopBtn = videoCurrUsedPlayOption.ishideStopBtn
                                         = baseProperty.IsHideStopButton ? 1 : 0;
            TempPlayOption.isHideFullscreenBtn = videoCurrUsedPlayOption.isHideFullscreenBtn
                                               = baseProperty.IsHideFullscreenButton ? 1 : 0;
            TempPlayOption.isHidePlayingprocessBar = videoCurrUsedPlayOption.isHidePlayingprocessBar
                                                   = baseProperty.IsHidePlayingProcessBar ? 1 : 0;
            TempPlayOption.isHideVolumeBar = videoCurrUsedPlayOption.isHideVolumeBar
                                           = baseProperty.IsHideVolumeAdjustmentBar ? 1 : 0;
            TempPlayOption.isHidePlayingTime = videoCurrUsedPlayOption.isHidePlayingTime
                                             = baseProperty.IsHidePlayingTime ? 1 : 0;
            TempPlayOption.isSkinAutoHide = videoCurrUsedPlayOption.isSkinAutoHide
                                          = baseProperty.IsPlayerAutoHide ? 1 : 0;
            TempPlayOption.isSliderAutoHide = videoCurrUsedPlayOption.isSliderAutoHide
                                            = baseProperty.IsVideoListAutoHide ? 1 : 0;
            TempPlayOption.isMouseAutoHide = videoCurrUsedPlayOption.isMouseAutoHide
                                           = baseProperty.IsMouseAutoHide ? 1 : 0;
            TempPlayOption.isMaintainAspectRatio = videoCurrUsedPlayOption.isMaintainAspectRatio
                                                = baseProperty.IsMaintainAspectRatio ? 1 : 0;
            TempPlayOption.isMute = videoCurrUsedPlayOption.isMute
                                 = baseProperty.IsMute ? 1 : 0;
            // PlaytimeStyle is stored as the enum's integer value.
            TempPlayOption.PlaytimeStyle = videoCurrUsedPlayOption.PlaytimeStyle
                                         = (int)baseProperty.PlaytimeStyle;
            TempPlayOption.isShowPlayer = videoCurrUsedPlayOption.isShowPlayer
                                        = baseProperty.IsShowPlayer ? 1 : 0;
            TempPlayOption.BufferTime = videoCurrUsedPlayOption.BufferTime
                                      = baseProperty.BufferTime; ;

            TempPlayOption.isAutoRewind = videoCurrUsedPlayOption.isAutoRewind
                                        = baseProperty.AutoRewind ? 1 : 0;
            TempPlayOption.isAutoChooseNext = videoCurrUsedPlayOption.isAutoChooseNext
                                            = baseProperty.AutoChooseNext ? 1 : 0;
            TempPlayOption.isPauseAtFirstFrame = videoCurrUsedPlayOption.isPauseAtFirstFrame
                                               = baseProperty.PauseAtFirstFrame ? 1 : 0;
            TempPlayOption.isPauseAtLastFrame = videoCurrUsedPlayOption.isPauseAtLastFrame
                                              = baseProperty.PauseAtLastFrame ? 1 : 0;
            // textReplay is set only on TempPlayOption; the current option keeps whatever value it
            // already had.
            TempPlayOption.textReplay = "replay";
            TempPlayOption.BigPlayBtnAlignLeft = videoCurrUsedPlayOption.BigPlayBtnAlignLeft = 0;
            TempPlayOption.BigPlayBtnAlignTop = videoCurrUsedPlayOption.BigPlayBtnAlignTop = 0;
            TempPlayOption.BigPlayBtnWidth = videoCurrUsedPlayOption.BigPlayBtnWidth = 20;
            TempPlayOption.BigPlayBtnHeight = videoCurrUsedPlayOption.BigPlayBtnHeight = 20;
            TempPlayOption.isSkipwatermark = videoCurrUsedPlayOption.isSkipwatermark = 0;
            TempPlayOption.isSkipadvert = videoCurrUsedPlayOption.isSkipadvert = 0;
            TempPlayOption.HideDelay = videoCurrUsedPlayOption.HideDelay = baseProperty.HideDelay;
            // FrameRate is frame_den divided by frame_num from the conversion option; for example,
            // frame_den 25 and frame_num 1 give 25.
            TempPlayOption.FrameRate = videoCurrUsedPlayOption.FrameRate = videoConverOption.frame_den / videoConverOption.frame_num;
            // With swfType 2, the value InitGenerateOption sets, the previous/next and playlist
            // buttons are forced visible and the matching baseProperty flags are cleared so the
            // grid agrees; any other type copies the user's flags instead.
            if (videoCurrUsedGenerateOption.swfType == 2)
            {
                TempPlayOption.isHidePreNextBtn = videoCurrUsedPlayOption.isHidePreNextBtn = 0;
                TempPlayOption.isHidePlaylistBtn = videoCurrUsedPlayOption.isHidePlaylistBtn = 0;
                baseProperty.IsHidePreviousAndNextbutton = baseProperty.IsHidePlaylistButton = false;
            }
            else
            {
                TempPlayOption.isHidePreNextBtn = videoCurrUsedPlayOption.isHidePreNextBtn 
                    = baseProperty.IsHidePreviousAndNextbutton ? 1 : 0;
                TempPlayOption.isHidePlaylistBtn = videoCurrUsedPlayOption.isHidePlaylistBtn
                    = baseProperty.IsHidePlaylistButton ? 1 : 0;
            }
            TempPlayOption.isShowListAtFirst = videoCurrUsedPlayOption.isShowListAtFirst
                                             = 1;
            TempPlayOption.isShowListWhenPlaying = videoCurrUsedPlayOption.isShowListWhenPlaying
                                                 = 0;
            TempPlayOption.isShowListAtEnd = videoCurrUsedPlayOption.isShowListAtEnd
                                           = 1;
            TempPlayOption.isPlayerOverMovie = videoCurrUsedPlayOption.isPlayerOverMovie
                                             = 0;

            TempPlayOption.Volume = videoCurrUsedPlayOption.Volume
                                  = 100;
            TempPlayOption.isUnloadOnStop = videoCurrUsedPlayOption.isUnloadOnStop = 0;
            TempPlayOption.Scale = videoCurrUsedPlayOption.Scale
                                 = 0;
            TempPlayOption.isSkipadvert = videoCurrUsedPlayOption.isSkipadvert = 0;
            TempPlayOption.isSkipwatermark = 0;
            videoCurrUsedPlayOption.isSkipwatermark = 0;

            TempPlayOption.BigPlayBtnAlign = videoCurrUsedPlayOption.BigPlayBtnAlign
                                     = "center";
            // AutoUpdateOptionProperty sets the grid's read-only states from swfType and rebinds
            // the grid, so the generate option must already hold its type at this point.
            AutoUpdateOptionProperty();
            // A skin file name keeps only the selected item's base name plus .swf, so a FilePath
            // ending in dark.xml gives dark.swf; a group with no selection leaves that skin path
            // unchanged.
            if(Player_Group.SelectSubItem!=null)
                PlayerSkinPath = TempPlayOption.PlayerSkinPath
                        = videoCurrUsedPlayOption.PlayerSkinPath = Path.GetFileNameWithoutExtension(Player_Group.SelectSubItem.FilePath) + ".swf";
            if(Effect_Group.SelectSubItem!=null)
            EffectSkinPath = TempPlayOption.EffectSkinPath = videoCurrUsedPlayOption.EffectSkinPath
                                       = Path.GetFileNameWithoutExtension(Effect_Group.SelectSubItem.FilePath) + ".swf";
            // The preloader group is null-checked itself as well as its selection before its path
            // is built.
            if (Preloader_Group != null && Preloader_Group.SelectSubItem != null)
            {
                PreloaderSkinPath = TempPlayOption.PreloaderSkinPath = videoCurrUsedPlayOption.PreloaderSkinPath
                                          = Path.GetFileNameWithoutExtension(Preloader_Group.SelectSubItem.FilePath) + ".swf";
            }
            // Width and height are first copied from the conversion option, but the assignments
            // near the end of the method replace them with 640 by 480.
            TempPlayOption.Width = videoCurrUsedPlayOption.Width
                                 = videoConverOption.Width;
            TempPlayOption.Height = videoCurrUsedPlayOption.Height
                                  = videoConverOption.Height;
            videoCurrUsedPlayOption.Preview_window_width = webBrowser.Width;
            videoCurrUsedPlayOption.Preview_window_height = webBrowser.Height;
            // The background is forced to blue and its channels are copied, giving BackgroundR 0,
            // BackgroundG 0 and BackgroundB 255.
            Background_IB.BackColor = Color.Blue;
            TempPlayOption.BackgroundR = videoCurrUsedPlayOption.BackgroundR
                                       = Background_IB.BackColor.R;
            TempPlayOption.BackgroundG = videoCurrUsedPlayOption.BackgroundG
                                       = Background_IB.BackColor.G;
            TempPlayOption.BackgroundB = videoCurrUsedPlayOption.BackgroundB
                                       = Background_IB.BackColor.B;
            // Together with the next three lines, this leaves both option copies with Width 640,
            // Height 480 and a 640 by 480 preview window, replacing the webBrowser size and the
            // conversion size read above.
            TempPlayOption.Preview_window_width = 640; ;
            videoCurrUsedPlayOption.Preview_window_height = 480;
            TempPlayOption.Width =videoCurrUsedPlayOption.Preview_window_width= videoCurrUsedPlayOption.Width = 640;
            TempPlayOption.Height = TempPlayOption.Preview_window_height = videoCurrUsedPlayOption.Height = 480;
            // The head, tail and decoration add boxes all start unchecked.
            Head_Add_CheckBox.Checked = false;
            Tail_AddCredits_CheckBox.Checked = false;
            Decorate_Add_CheckBox.Checked = false;

        }

        /// <summary>
        /// Init media option
        /// </summary>
        private void InitMediaOption()
        {
            // Caption defaults to the video's file name without folder or extension, so
            // C:\clips\intro.avi gives intro.
            TempMediaOption.Caption = videoCurrUsedMediaOption.Caption
                                    = Path.GetFileNameWithoutExtension(currVideoPath);
            TempMediaOption.ClickTarget = videoCurrUsedMediaOption.ClickTarget = "_blank";
            TempMediaOption.ClickURL = videoCurrUsedMediaOption.ClickURL = "";
            TempMediaOption.EndTarget = videoCurrUsedMediaOption.EndTarget = "";
            TempMediaOption.EndUrl = videoCurrUsedMediaOption.EndUrl = "";
            // GroupOption holds the shared group option pointer from ParamLists, the same pointer
            // the OK handler later writes the group struct into and stores per video path.
            TempMediaOption.GroupOption = videoCurrUsedMediaOption.GroupOption =
                                          PublicUntility.ParamLists.CurrUsedPtrGroupOptionPtr;
            TempMediaOption.Height = videoCurrUsedMediaOption.Height = 480;
            TempMediaOption.Options = videoCurrUsedMediaOption.Options = "";
            TempMediaOption.StyleOfTarget = videoCurrUsedMediaOption.StyleOfTarget = "browner";
            TempMediaOption.Width = videoCurrUsedMediaOption.Width = 640;
            // Media and image file names start as the shared default FLV video and picture;
            // DefaultFlvVideo's base name also names the preview HTML page that SetURL loads.
            TempMediaOption.MediaFilename = videoCurrUsedMediaOption.MediaFilename = PublicUntility.ParamLists.DefaultFlvVideo;
            TempMediaOption.ImageFilename = videoCurrUsedMediaOption.ImageFilename = PublicUntility.ParamLists.DefaultFlvPic;
        }
        #endregion
        #region Private method
        /// <summary>
        /// Makes a property read-only or editable in the property grid by writing the private flag
        /// of the ReadOnlyAttribute found in the object's property descriptor attributes. If the
        /// object has no public property of that name, the early return ignores the call. The
        /// change is made on the attribute instance that TypeDescriptor returns, so the grid only
        /// shows it after it rereads descriptors, and for that reason callers reassign
        /// Option_Grid.SelectedObject afterwards.
        /// </summary>
        private void SetPropertyReadOnly(object obj, string propertyName, bool readOnly)
        {
            Type t = obj.GetType();
            PropertyInfo info = t.GetProperty(propertyName);
            if (info == null) return;

            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(obj);

            AttributeCollection attributeCollection =

            pdc[propertyName].Attributes;

            //acquire private type

            Type privateType = typeof(ReadOnlyAttribute);

            // The private field is looked up under two names, and whichever one is found receives
            // the new flag value.
            FieldInfo fieldInfo = privateType.GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance)
                ?? privateType.GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance); // Mono's name for it

            // Private SetValue

            fieldInfo.SetValue(attributeCollection[privateType], readOnly);
        }
        #endregion

    }
}
