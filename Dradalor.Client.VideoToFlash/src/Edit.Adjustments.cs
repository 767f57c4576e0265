/*
 * Event handlers of the Edit form bind per-clip editing controls to the selected entry of
 * _itemOptions and drive a preview through ffPlayer.NativeMethods and ParamLists. The controls
 * cover volume, audio and transition fades, crop, colour effects, 3D depth, rotation and flip,
 * view type and watermark. Each edit reads the item at ImgPreList.SelectedIndex plus offset,
 * changes it and writes it back through SaveConfigTemp or SaveTransitionTemp. Those two push it to
 * the player only when playback is not stopped and _notNumValueChanged is clear. SetEditData works
 * in the reverse direction, loading the item into the controls. It and SetCropInfoByDll raise
 * _notNumValueChanged while filling the crop boxes, and _isSetValue stops fade clamping from
 * re-entering its own handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Dradalor.Controls;
using PublicUntility;
using static LORMETO.MessagePro.ShowMessage;

namespace Dradalor.Client.VideoToFlash
{
    public partial class Edit : CustControls.FormBase
    {
        /// <summary>
        /// Loads the selected item's stored settings into the controls, the reverse of the Save*
        /// methods.
        /// </summary>
        private void SetEditData()
        {
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count)
            {
                return;
            }
            ffPlayer.MediaItem _editMediaItem = _itemOptions[ImgPreList.SelectedIndex + offset];
            // A VideoDisable of 1 takes the audio-only path: only volume and fades are loaded, the
            // audio tab is selected, and the effect, crop and watermark tabs and the rotate/flip
            // buttons are disabled.
            if (_editMediaItem.VideoDisable == 1)
            {
                // Volume is a factor shown scaled by 100, so 1.0 appears as 100.
                Volume_Track.Value = (int)(_editMediaItem.Volume * 100);
                // Both fade tracks are zeroed before either is set because each fade handler
                // clamps against the other track. If the previous clip's fade-out were still on
                // its track, the new fade-in would be capped at the length minus that old value.
                // Fades are seconds scaled by 100.
                VolumeFadeIn_Track.Value = 0;
                VolumeFadeOut_Track.Value = 0;
                VolumeFadeIn_Track.Value = _editMediaItem.FadeIn_length * 100;
                VolumeFadeOut_Track.Value = _editMediaItem.FadeOut_length * 100;
                SetTab(TabAudioEffectPanel, TabAudioEffectBtn);
                TabEffectBtn.Enabled = false;
                TabCropBtn.Enabled = false;
                TabWatermarkBtn.Enabled = false;
                HorizontalVideoBtn.Enabled = VerticalVideoBtn.Enabled = ClockwiseVideoBtn.Enabled = AntiClockwiseVideoBtn.Enabled = false;
            } else {

                // The video tabs are turned back on only when all three are off, which is the
                // state the audio-only branch leaves behind.
                if (!TabEffectBtn.Enabled && !TabCropBtn.Enabled && !TabWatermarkBtn.Enabled)
                {
                    HorizontalVideoBtn.Enabled = VerticalVideoBtn.Enabled = ClockwiseVideoBtn.Enabled = AntiClockwiseVideoBtn.Enabled = true;
                    TabEffectBtn.Enabled = true;
                    TabCropBtn.Enabled = true;
                    TabWatermarkBtn.Enabled = true;
                }
                Volume_Track.Value = (int)(_editMediaItem.Volume * 100);
                VolumeFadeIn_Track.Value = 0;
                VolumeFadeOut_Track.Value = 0;
                VolumeFadeIn_Track.Value = _editMediaItem.FadeIn_length * 100;
                VolumeFadeOut_Track.Value = _editMediaItem.FadeOut_length * 100;
                // Same zero-first order as the volume fades, applied to the transition fades.
                TranFadeIn_Track.Value = 0;
                TranFadeOut_Track.Value = 0;
                TranFadeIn_Track.Value = _editMediaItem.Video_FadeIn_len * 100;
                TranFadeOut_Track.Value = _editMediaItem.Video_FadeOut_len * 100;

                // Raised so the four crop handlers and SaveConfigTemp ignore the Maximum and Value
                // assignments below; otherwise each assignment would save and apply a half-updated
                // crop.
                _notNumValueChanged = true;
                // Maxima are set before values because NumericUpDown rejects a Value above its
                // Maximum. Example: width 640, CropX 40, CropW 560 and minimum 64 give Left max
                // 536 and Right max 536, with Left 40 and Right 40.
                LeftNum.Maximum = _editMediaItem.CropX + _editMediaItem.CropW - cropMinWidth(_editMediaItem.Info.m_Width);
                RightNum.Maximum = _editMediaItem.Info.m_Width - _editMediaItem.CropX - cropMinWidth(_editMediaItem.Info.m_Width);
                BottomNum.Maximum = _editMediaItem.Info.m_Height - _editMediaItem.CropY - cropMinHeight(_editMediaItem.Info.m_Height);
                TopNum.Maximum = _editMediaItem.CropY + _editMediaItem.CropH - cropMinHeight(_editMediaItem.Info.m_Height);
                LeftNum.Value = _editMediaItem.CropX;
                TopNum.Value = _editMediaItem.CropY;
                RightNum.Value = Convert.ToDecimal(_editMediaItem.Info.m_Width - _editMediaItem.CropX - _editMediaItem.CropW);
                BottomNum.Value = Convert.ToDecimal(_editMediaItem.Info.m_Height - _editMediaItem.CropY - _editMediaItem.CropH);
                _notNumValueChanged = false;

                // Effect values sit on the tracks shifted by 200; EffectValue_Track_ValueChanged
                // subtracts it again, so brightness -50 shows as 150.
                EffectBright_Track.Value = _editMediaItem.Brightness + 200;
                EffectContrast_Track.Value = _editMediaItem.Contrast + 200;
                EffectSaturation_Track.Value = _editMediaItem.Satruation + 200;

                // NoneValue in arg1 means no 3D arguments. Depth maps as (arg1 + 20) * 10, so arg1
                // 5 shows as 250; EffectDepth_Track_ValueChanged inverts this.
                if (_editMediaItem.PEffectArgs_3D.arg1 != ffPlayer.NoneValue)
                {
                    EffectDepth_Track.Value = (_editMediaItem.PEffectArgs_3D.arg1 + 20) * 10;
                }
                else
                {
                    EffectDepth_Track.Value = ffPlayer.DefaultDepthValue * 10L;
                }

                ViewTypesBox.SelectedValue = (int)_editMediaItem.ViewType;
                EffectBox.SelectedValue = (int)_editMediaItem.EffectID;
                EffectBox_3d.SelectedValue = (int)_editMediaItem.EffectID_3d;
                // Depth is editable only while a 3D effect other than 0 is chosen.
                EffectDepth_Track.Enabled = (_editMediaItem.EffectID_3d != 0);

                Transparency_Track.Value = _editMediaItem.WaterMarkInfo.transparency;
                WaterText.Text = _editMediaItem.WaterMarkInfo.waterText;
                // Stored choices 0, 1 and 2 check the none, image or text radio. The chosen radio
                // is passed as sender to the shared rbNone_Click handler so it reacts to that
                // choice. Any other value leaves the radios as they were.
                switch (_itemWaterSelect[ImgPreList.SelectedIndex + offset])
                {
                    case 0:
                        rbNone.Checked = true;
                        rbNone_Click(rbNone, EventArgs.Empty);
                        break;
                    case 1:
                        rbImageType.Checked = true;
                        rbNone_Click(rbImageType, EventArgs.Empty);
                        break;
                    case 2:
                        rbTextType.Checked = true;
                        rbNone_Click(rbTextType, EventArgs.Empty);
                        break;
                    default:
                        break;
                }

            }
        }

        private void PlayBtn_Click(object sender, EventArgs e)
        {
            // A paused preview is resumed in place without rebuilding the item list.
            if (ParamLists.playStatus == ffPlayer.Player_Status.Player_Pause)
            {
                ffPlayer.NativeMethods.ResumeVideo();
                play_Progress.Start();
                PauseBtn.Visible = true;
                PauseBtn.Enabled = true;
                PlayBtn.Visible = false;
                ParamLists.playStatus = ffPlayer.Player_Status.Player_Start;
            }
            else if (ImgPreList.SelectedIndex < _items.Count && ImgPreList.SelectedIndex >= 0)
            {
                // The bar's range is the clip length: the stored list item's end position minus
                // its start position.
                EditForm_Progress.MaxValue = (_items[ImgPreList.SelectedIndex + offset]).
                    ItemConfigInfo.MediaItemInfo.MediaEndPos -
                    (_items[ImgPreList.SelectedIndex + offset]).
                        ItemConfigInfo.MediaItemInfo.MediaStartPos;
                // Each entry built from the list item is replaced by the edited options item, but
                // keeps its own start, end and audio fade lengths. The preview therefore plays the
                // current edits over the original segments.
                List<ffPlayer.MediaItem> mediaItemList =
                    ParamLists.GetMediaItemInfoByListItem(_items[ImgPreList.SelectedIndex + offset]);

                for (int i = 0; i < mediaItemList.Count; i++)
                {
                    ffPlayer.MediaItem itemPresent = _itemOptions[ImgPreList.SelectedIndex + offset];
                    itemPresent.MediaStartPos = mediaItemList[i].MediaStartPos;
                    itemPresent.MediaEndPos = mediaItemList[i].MediaEndPos;
                    itemPresent.FadeIn_length = mediaItemList[i].FadeIn_length;
                    itemPresent.FadeOut_length = mediaItemList[i].FadeOut_length;
                    mediaItemList[i] = itemPresent;
                }

                // A nonzero result is an error code. Its message is shown only when one exists,
                // and the play status is left unchanged.
                int _result = ParamLists.PlayVideo(Handle, mediaItemList, OriginalPanel, OutputPanel);
                if (_result != 0)
                {
                    string errorInformation = ffPlayer.GetErrorString((ffPlayer.ResultCode)_result);
                    if (!string.IsNullOrEmpty(errorInformation))
                    {
                        MsgBox.Show("Information", errorInformation, MsgBtn.Confirm, MsgPicBox.Error);
                    }
                    return;
                }
                ParamLists.playStatus = ffPlayer.Player_Status.Player_Start;
            }
        }

        private void StopBtn_Click(object sender, EventArgs e)
        {
            // Stopping resets the bar to 0 of 0 and disables it; with status Stop, SaveConfigTemp
            // no longer pushes edits to the player.
            ffPlayer.NativeMethods.AbortVideo();
            play_Progress.Stop();
            PlayBtn.Visible = true;
            PlayBtn.Enabled = true;
            PauseBtn.Visible = false;
            EditForm_Progress.Value = 0;
            EditForm_Progress.MaxValue = 0;
            EditForm_Progress.Enabled = false;
            ParamLists.playStatus = ffPlayer.Player_Status.Player_Stop;
        }

        private void PlayProgress_ValueChanged(object sender, EventArgs e)
        {
            // Shows current and total time as two FormatTime strings joined by a slash.
            PlayerTimeLab.Text = ParamLists.FormatTime(EditForm_Progress.Value) + "/" +
                                    ParamLists.FormatTime(EditForm_Progress.MaxValue);
        }

        private void play_Progress_Tick(object sender, EventArgs e)
        {
            // Polls the player clock; on reaching the clip length it seeks back to 0, so the
            // preview loops.
            EditForm_Progress.Value = ParamLists.GetCurrentTime();
            if (EditForm_Progress.Value >= EditForm_Progress.MaxValue)
            {
                ffPlayer.NativeMethods.SetCurrentTime(0);
            }
        }

        private void PauseBtn_Click(object sender, EventArgs e)
        {
            // Only a running preview can pause; the progress timer is stopped so the bar freezes.
            if (ParamLists.playStatus == ffPlayer.Player_Status.Player_Start)
            {
                ffPlayer.NativeMethods.VideoPause();
                play_Progress.Stop();
                PlayBtn.Visible = true;
                PlayBtn.Enabled = true;
                PauseBtn.Visible = false;
                ParamLists.playStatus = ffPlayer.Player_Status.Player_Pause;
            }
        }

        /// <summary>
        /// Recomputes CropX and CropW from the left and right insets, saves, and applies the crop
        /// to the player directly whether or not it is playing.
        /// </summary>
        private void LeftNum_ValueChanged(object sender, EventArgs e)
        {
            if (_notNumValueChanged)
            {
                return;
            }
            ffPlayer.MediaItem _item = _itemOptions[ImgPreList.SelectedIndex + offset];
            // Left may grow until the width between the insets equals the minimum: width 640,
            // right 40 and minimum 64 give 536.
            LeftNum.Maximum = _item.Info.m_Width - RightNum.Value - cropMinWidth(_item.Info.m_Width);
            _item.CropX = Convert.ToInt32(LeftNum.Value);
            // Width is the frame width minus both insets: 640 - (40 + 40) = 560.
            _item.CropW = _item.Info.m_Width - Convert.ToInt32(RightNum.Value + LeftNum.Value);
            SaveConfigTemp(_item);
            ffPlayer.NativeMethods.SetCrop(_item.CropX,_item.CropY,_item.CropW,_item.CropH);
        }

        /// <summary>
        /// A right inset changes only the width; CropX stays because the left edge does not move.
        /// </summary>
        private void RightNum_ValueChanged(object sender, EventArgs e)
        {
            if (_notNumValueChanged)
            {
                return;
            }
            ffPlayer.MediaItem _item = _itemOptions[ImgPreList.SelectedIndex + offset];
            RightNum.Maximum = _item.Info.m_Width - LeftNum.Value - cropMinWidth(_item.Info.m_Width);
            _item.CropW = _item.Info.m_Width - Convert.ToInt32(RightNum.Value + LeftNum.Value);
            SaveConfigTemp(_item);
            ffPlayer.NativeMethods.SetCrop(_item.CropX, _item.CropY, _item.CropW, _item.CropH);
        }

        /// <summary>
        /// Top and bottom mirror left and right on the vertical axis, using CropY and CropH.
        /// </summary>
        private void TopNum_ValueChanged(object sender, EventArgs e)
        {
            if (_notNumValueChanged)
            {
                return;
            }
            ffPlayer.MediaItem _item = _itemOptions[ImgPreList.SelectedIndex + offset];
            TopNum.Maximum = _item.Info.m_Height - BottomNum.Value - cropMinHeight(_item.Info.m_Height);
            _item.CropY = Convert.ToInt32(TopNum.Value);
            _item.CropH = _item.Info.m_Height - Convert.ToInt32(TopNum.Value + BottomNum.Value);
            SaveConfigTemp(_item);
            ffPlayer.NativeMethods.SetCrop(_item.CropX, _item.CropY, _item.CropW, _item.CropH);
        }

        private void BottomNum_ValueChanged(object sender, EventArgs e)
        {
            if (_notNumValueChanged)
            {
                return;
            }
            ffPlayer.MediaItem _item = _itemOptions[ImgPreList.SelectedIndex + offset];
            BottomNum.Maximum = _item.Info.m_Height - TopNum.Value - cropMinHeight(_item.Info.m_Height);
            _item.CropH = _item.Info.m_Height - Convert.ToInt32(TopNum.Value + BottomNum.Value);
            SaveConfigTemp(_item);
            ffPlayer.NativeMethods.SetCrop(_item.CropX, _item.CropY, _item.CropW, _item.CropH);
        }

        /// <summary>
        /// Replaces the selected options item with the one ParamLists.getItem returns for the play
        /// type in lParam. Its fade lengths and start/end positions are carried over from the
        /// current entry. It is applied with SetPlayStyle, then the crop boxes are refreshed under
        /// the same suppression SetEditData uses.
        /// </summary>
        private void SetCropInfoByDll(int wParam, int lParam)
        {
            int playType = lParam;
            ffPlayer.MediaItem _item = ParamLists.getItem(playType);

            ffPlayer.MediaItem _itemOption = _itemOptions[ImgPreList.SelectedIndex + offset];
            _item.FadeIn_length = _itemOption.FadeIn_length;
            _item.FadeOut_length = _itemOption.FadeOut_length;
            _item.MediaStartPos = _itemOption.MediaStartPos;
            _item.MediaEndPos = _itemOptions[ImgPreList.SelectedIndex + offset].MediaEndPos;
            _itemOptions[ImgPreList.SelectedIndex + offset] = _item;

            ParamLists.SetPlayStyle(_item, false, playType);
            Invalidate();
            _notNumValueChanged = true;
            LeftNum.Maximum = _item.CropX + _item.CropW - cropMinWidth(_item.Info.m_Width);
            RightNum.Maximum = _item.Info.m_Width - _item.CropX - cropMinWidth(_item.Info.m_Width);
            BottomNum.Maximum = _item.Info.m_Height - _item.CropY - cropMinHeight(_item.Info.m_Height);
            TopNum.Maximum = _item.CropY + _item.CropH - cropMinHeight(_item.Info.m_Height);
            LeftNum.Value = _item.CropX;
            TopNum.Value = _item.CropY;
            RightNum.Value = _item.Info.m_Width - _item.CropX - _item.CropW;
            BottomNum.Value = _item.Info.m_Height - _item.CropY - _item.CropH;
            _notNumValueChanged = false;
        }

        /// <summary>
        /// Converts the on-panel minimum _minWidthHeight into video pixels by the ratio of video
        /// width to OriginalPanel width. Integer division truncates, and a zero-width panel throws
        /// DivideByZeroException. Example: video 1280, panel 320 and a minimum of 20 give 80.
        /// </summary>
        private int cropMinWidth(int VideoWidth)
        {
            return VideoWidth * _minWidthHeight / OriginalPanel.Width;
        }

        /// <summary>
        /// Same conversion vertically, against the OriginalPanel height.
        /// </summary>
        private int cropMinHeight(int VideoHeight)
        {
            return VideoHeight * _minWidthHeight / OriginalPanel.Height;
        }

        private void ComboBoxConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count)
            {
                return;
            }
            // A null SelectedValue, such as before the box is bound, is ignored.
            if (ViewTypesBox.SelectedValue == null)
            {
                return;
            }
            ffPlayer.MediaItem _editMediaItem = _itemOptions[ImgPreList.SelectedIndex + offset];
            _editMediaItem.ViewType = (ffPlayer.ViewTypes)ViewTypesBox.SelectedValue;
            // The watermark info is read, flagged as a view-type change and assigned back. isWater
            // is true only for this save, so SetPlayStyle receives true.
            ffPlayer.WatermarkInfo item = _editMediaItem.WaterMarkInfo;
            item.m_changed_flag = ffPlayer.WATERMARK_FLAG.WATERMARK_SET_VIEWTYPE;
            _editMediaItem.WaterMarkInfo = item;
            isWater = true;
            SaveConfigTemp(_editMediaItem);
            isWater = false;
        }

        private void EffectBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count)
            {
                return;
            }
            if (EffectBox.SelectedValue == null)
            {
                return;
            }
            ffPlayer.MediaItem _editMediaItem = _itemOptions[ImgPreList.SelectedIndex + offset];
            _editMediaItem.EffectID = (ffPlayer.Effects)EffectBox.SelectedValue;
            SaveConfigTemp(_editMediaItem);
        }

        private void EffectBox_3d_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count)
            {
                return;
            }
            if (EffectBox_3d.SelectedValue == null)
            {
                return;
            }
            ffPlayer.MediaItem _editMediaItem = _itemOptions[ImgPreList.SelectedIndex + offset];
            _editMediaItem.EffectID_3d = (ffPlayer.Effects_3D)EffectBox_3d.SelectedValue;

            // When a 3D effect is turned on and no arguments exist yet, new ones are built from
            // the current depth track with other fields at their defaults; otherwise the track is
            // moved to the stored depth. arg6 then records the effect id.
            if (_editMediaItem.EffectID_3d != ffPlayer.Effects_3D.Effect_3d_Disable)
            {
                if (_editMediaItem.PEffectArgs_3D.arg1 == ffPlayer.NoneValue)
                {
                    _editMediaItem.PEffectArgs_3D = new ffPlayer.EffectsArgs { arg1 = (int)(EffectDepth_Track.Value / 10) - 20 };
                }
                else
                {
                    EffectDepth_Track.Value = (_editMediaItem.PEffectArgs_3D.arg1 + 20) * 10;
                }
                ffPlayer.EffectsArgs arg = _editMediaItem.PEffectArgs_3D;
                arg.arg6 = (int)_editMediaItem.EffectID_3d;
                _editMediaItem.PEffectArgs_3D = arg;
                EffectDepth_Track.Enabled = true;
            }
            else
            {
                // Turning 3D off stores NoneValue in arg1, which EffectDepth_Track_ValueChanged
                // and SetEditData treat as no depth.
                ffPlayer.EffectsArgs arg = _editMediaItem.PEffectArgs_3D;
                arg.arg1 = ffPlayer.NoneValue;
                _editMediaItem.PEffectArgs_3D = arg;
                EffectDepth_Track.Enabled = false;
            }

            SaveConfigTemp(_editMediaItem);
        }

        private void EffectValue_Track_ValueChanged(object sender, EventArgs e)
        {
            // The sender's Tag must name a property of the media item; the track value minus 200
            // is saved there, so 150 saves -50.
            SaveConfigTemp((sender as Control).Tag.ToString(), (int)(sender as PlayProgressBar).Value - 200);
        }

        private void EffectDepth_Track_ValueChanged(object sender, EventArgs e)
        {
            // Depth is written only while arg1 holds a value, so moving the track with 3D off
            // changes nothing; track 250 gives arg1 5.
            if (ImgPreList.SelectedIndex > -1 && ImgPreList.SelectedIndex < _itemOptions.Count)
            {
                if (_itemOptions[ImgPreList.SelectedIndex + offset].PEffectArgs_3D.arg1 != ffPlayer.NoneValue)
                {
                    ffPlayer.MediaItem _editMediaItem = _itemOptions[ImgPreList.SelectedIndex + offset];
                    ffPlayer.EffectsArgs arg = _editMediaItem.PEffectArgs_3D;
                    arg.arg1 = (int)(EffectDepth_Track.Value / 10) - 20;
                    _editMediaItem.PEffectArgs_3D = arg;
                    SaveConfigTemp(_editMediaItem);

                }
            }
        }

        /// <summary>
        /// Setter only, and it acts just on a change: it shows the volume label and starts the
        /// timer together, or hides and stops both.
        /// </summary>
        private bool TimerRun
        {
            set
            {
                if (value != _timerRun)
                {
                    VolumeValueLab.Visible = _timerRun = value;
                    if (_timerRun)
                    {
                        _timerVolumeValue.Start();
                    }
                    else
                    {
                        _timerVolumeValue.Stop();
                    }
                }
            }
        }

        /// <summary>
        /// Remaining display time, floored at 0; any positive value keeps the timer running.
        /// </summary>
        private int ShowVolumeValueTime
        {
            get
            {
                return _showVolumeValueTime;
            }
            set
            {
                _showVolumeValueTime = value <= 0 ? 0 : value;
                TimerRun = _showVolumeValueTime > 0 ? true : false;
            }
        }

        private void timerVolumeValue_Tick(object sender, EventArgs e)
        {
            // Each tick removes 100, so 1200 keeps the label visible for 12 ticks.
            ShowVolumeValueTime -= 100;
        }

        private void Volume_Track_ValueChanged(object sender, EventArgs e)
        {
            PlayProgressBar value_track = sender as PlayProgressBar;
            if (value_track != null)
            {
                // Saves value / 100 to the property named by Tag, so 150 gives 1.5.
                SaveConfigTemp(value_track.Tag.ToString(), (int)value_track.Value / 100.0f);
                if (TabAudioEffectPanel.Visible)
                {
                    string s = value_track.Value + "%";
                    // Above 100 the label shows half the excess: 200 reads 150% and 300 reads
                    // 200%.
                    if (value_track.Value > 100) s = ((value_track.Value - 100) / 2 + 100) + "%";
                    VolumeValueLab.Text = s;
                    // Centres the label over the thumb by subtracting half the label's extra width
                    // (>> 1 halves) from the thumb's left edge.
                    VolumeValueLab.Left = value_track.Left + value_track.ValueBtnRectangle.Left - ((VolumeValueLab.Width - value_track.ValueBtnRectangle.Width) >> 1);
                    ShowVolumeValueTime = 1200;
                }
            }
        }

        /// <summary>
        /// 音量1步加
        /// </summary>
        private void btn_addVol_Click(object sender, EventArgs e)
        {
            // Ten track units, which is 0.1 of the saved volume.
            Volume_Track.Value += 10;
        }

        /// <summary>
        /// 音量1步减
        /// </summary>
        private void btn_subVol_Click(object sender, EventArgs e)
        {
            Volume_Track.Value -= 10;
        }

        /// <summary>
        /// 音频淡入加
        /// </summary>
        private void SetFadeInUpBtn_Click(object sender, EventArgs e)
        {
            // 100 track units equal one second, because the fade handlers divide by 100.
            VolumeFadeIn_Track.Value += 100;
        }

        /// <summary>
        /// 音频淡入减
        /// </summary>
        private void SetFadeInDownBtn_Click(object sender, EventArgs e)
        {
            VolumeFadeIn_Track.Value -= 100;
        }

        /// <summary>
        /// 音频淡出加
        /// </summary>
        private void SetFadeOutUpBtn_Click(object sender, EventArgs e)
        {
            VolumeFadeOut_Track.Value += 100;
        }

        /// <summary>
        /// 音频淡出减
        /// </summary>
        private void SetFadeOutDownBtn_Click(object sender, EventArgs e)
        {
            VolumeFadeOut_Track.Value -= 100;
        }

        /// <summary>
        /// 转场淡入加
        /// </summary>
        private void TranSetFadeInUpBtn_Click(object sender, EventArgs e)
        {
            TranFadeIn_Track.Value += 100;
        }

        /// <summary>
        /// 转场淡入减
        /// </summary>
        private void TranSetFadeInDownBtn_Click(object sender, EventArgs e)
        {
            TranFadeIn_Track.Value -= 100;
        }

        /// <summary>
        /// 转场淡出加
        /// </summary>
        private void TranSetFadeOutUpBtn_Click(object sender, EventArgs e)
        {
            TranFadeOut_Track.Value += 100;
        }

        /// <summary>
        ///  转场淡出减
        /// </summary>
        private void TranSetFadeOutDownBtn_Click(object sender, EventArgs e)
        {
            TranFadeOut_Track.Value -= 100;
        }

        private void VolumeFadeIn_Track_ValueChanged(object sender, EventArgs e)
        {
            // Blocks the second call raised by this handler's own clamping write-back below.
            if (_isSetValue)
            {
                return;
            }
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count)
            {
                return;
            }
            // Fades are whole seconds, and the clip length is the bar's maximum divided by
            // 1,000,000. Fade-in is capped at length minus fade-out, floored at 0. Example: max
            // 10,000,000 gives 10; with fade-out 4, a track value of 800 gives 8, which is capped
            // to 6, and the track is set back to 600. While MaxValue is 0, as StopBtn_Click leaves
            // it, every fade clamps to 0.
            int outValue = (int)(VolumeFadeOut_Track.Value / 100);
            int inValue = (int)(VolumeFadeIn_Track.Value / 100);
            int maxValue = (int)(EditForm_Progress.MaxValue / 1000000);
            int presentValue = maxValue - outValue;
            if (presentValue < 0)
            {
                presentValue = 0;
            }
            if (inValue > presentValue)
            {
                inValue = presentValue;
                _isSetValue = true;
                VolumeFadeIn_Track.Value = inValue * 100;
                _isSetValue = false;
            }
            SaveConfigTemp(VolumeFadeIn_Track.Tag.ToString(), inValue);
            ShowFadeInLab.Text = inValue + "s";
        }

        private void VolumeFadeOut_Track_ValueChanged_1(object sender, EventArgs e)
        {
            if (_isSetValue)
            {
                return;
            }
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count)
            {
                return;
            }
            // Same rule with roles swapped: fade-out is capped at length minus fade-in.
            int outValue = (int)(VolumeFadeOut_Track.Value / 100);
            int inValue = (int)(VolumeFadeIn_Track.Value / 100);
            int maxValue = (int)(EditForm_Progress.MaxValue / 1000000);
            int presentValue = maxValue - inValue;
            if (presentValue < 0)
            {
                presentValue = 0;
            }
            if (outValue > presentValue)
            {
                outValue = presentValue;
                _isSetValue = true;
                VolumeFadeOut_Track.Value = outValue * 100;
                _isSetValue = false;
            }
            SaveConfigTemp(VolumeFadeOut_Track.Tag.ToString(), outValue);
            ShowFadeOutLab.Text = outValue + "s";
        }

        /// <summary>
        /// Transition fades follow the volume fade rules but save through SaveTransitionTemp, which
        /// applies them with SetVideoTransitionStyle.
        /// </summary>
        private void TranFadeIn_Track_ValueChanged(object sender, EventArgs e)
        {
            if (_isSetValue)
            {
                return;
            }
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count)
            {
                return;
            }
            int outValue = (int)(TranFadeOut_Track.Value / 100);
            int inValue = (int)(TranFadeIn_Track.Value / 100);
            int maxValue = (int)(EditForm_Progress.MaxValue / 1000000);
            int presentValue = maxValue - outValue;
            if (presentValue < 0)
            {
                presentValue = 0;
            }
            if (inValue > presentValue)
            {
                inValue = presentValue;
                _isSetValue = true;
                TranFadeIn_Track.Value = inValue * 100;
                _isSetValue = false;
            }
            SaveTransitionTemp(TranFadeIn_Track.Tag.ToString(), inValue);
            TranShowFadeInLab.Text = inValue + "s";
        }

        private void TranFadeOut_Track_ValueChanged_1(object sender, EventArgs e)
        {
            if (_isSetValue)
            {
                return;
            }
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count)
            {
                return;
            }
            int outValue = (int)(TranFadeOut_Track.Value / 100);
            int inValue = (int)(TranFadeIn_Track.Value / 100);
            int maxValue = (int)(EditForm_Progress.MaxValue / 1000000);
            int presentValue = maxValue - inValue;
            if (presentValue < 0)
            {
                presentValue = 0;
            }
            if (outValue > presentValue)
            {
                outValue = presentValue;
                _isSetValue = true;
                TranFadeOut_Track.Value = outValue * 100;
                _isSetValue = false;
            }
            SaveTransitionTemp(TranFadeOut_Track.Tag.ToString(), outValue);
            TranShowFadeOutLab.Text = outValue + "s";
        }

        private void HorizontalVideoBtn_Click(object sender, EventArgs e)
        {
            // XOR with 1 toggles the flag between 0 and 1.
            SaveConfigTemp("RotateFlip_X", _itemOptions[ImgPreList.SelectedIndex + offset].RotateFlip_X ^ 1);
        }

        private void VerticalVideoBtn_Click(object sender, EventArgs e)
        {
            SaveConfigTemp("RotateFlip_Y", _itemOptions[ImgPreList.SelectedIndex + offset].RotateFlip_Y ^ 1);
        }

        private void ClockwiseVideoBtn_Click(object sender, EventArgs e)
        {
            // Adding 270 modulo 360 turns the angle back by 90: 0 becomes 270 and 90 becomes 0.
            SaveConfigTemp("RotateAngle", (ffPlayer.RotateAngles)(((int)_itemOptions[ImgPreList.SelectedIndex + offset].RotateAngle + 270) % 360));
        }

        private void AntiClockwiseVideoBtn_Click(object sender, EventArgs e)
        {
            // Adding 90 modulo 360: 270 becomes 0.
            SaveConfigTemp("RotateAngle", (ffPlayer.RotateAngles)(((int)_itemOptions[ImgPreList.SelectedIndex + offset].RotateAngle + 90) % 360));
        }

        /// <summary>
        /// Sets a media item property by name through reflection; an unknown name makes GetProperty
        /// return null, and SetValue then throws NullReferenceException.
        /// </summary>
        private void SaveConfigTemp(string attributeName, object attributeValue)
        {
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count)
            {
                return;
            }
            // Holding the item as object lets reflection set the property on this one instance (a
            // boxed copy if the type is a struct) before it is cast back and stored.
            object _mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex + offset];
            _mediaItemTemp.GetType().GetProperty(attributeName).SetValue(_mediaItemTemp, attributeValue, null);
            SaveConfigTemp((PublicUntility.ffPlayer.MediaItem)_mediaItemTemp);
        }

        /// <summary>
        /// Same reflection setter, but saved through SaveTransitionTemp.
        /// </summary>
        private void SaveTransitionTemp(string attributeName, object attributeValue)
        {
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count)
            {
                return;
            }
            object _mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex + offset];
            _mediaItemTemp.GetType().GetProperty(attributeName).SetValue(_mediaItemTemp, attributeValue, null);
            SaveTransitionTemp((PublicUntility.ffPlayer.MediaItem)_mediaItemTemp);
        }

        /// <summary>
        /// Every edit ends here, and callers do the index check. The item is stored, pushed to the
        /// player only when not suppressed and not stopped, and the form is repainted either way.
        /// </summary>
        private void SaveConfigTemp(PublicUntility.ffPlayer.MediaItem mediaItemTemp)
        {
            _itemOptions[ImgPreList.SelectedIndex + offset] = mediaItemTemp;
            if (!_notNumValueChanged && ParamLists.playStatus != ffPlayer.Player_Status.Player_Stop)
            {
                ParamLists.SetPlayStyle(_itemOptions[ImgPreList.SelectedIndex + offset], isWater, -1);
            }
            Invalidate();
        }

        /// <summary>
        /// Transition variant that pushes with SetVideoTransitionStyle instead of SetPlayStyle.
        /// </summary>
        private void SaveTransitionTemp(PublicUntility.ffPlayer.MediaItem mediaItemTemp)
        {
            _itemOptions[ImgPreList.SelectedIndex + offset] = mediaItemTemp;
            if (!_notNumValueChanged && ParamLists.playStatus != ffPlayer.Player_Status.Player_Stop)
            {
                ParamLists.SetVideoTransitionStyle(_itemOptions[ImgPreList.SelectedIndex + offset], isWater, -1);
            }
            Invalidate();
        }

        /// <summary>
        /// Clears flips, rotation, colour values and effect, saves, then reloads the controls so
        /// they match.
        /// </summary>
        private void EffectResetBtn_Click(object sender, EventArgs e)
        {
            ffPlayer.MediaItem _mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex + offset];
            _mediaItemTemp.RotateFlip_X = 0;
            _mediaItemTemp.RotateFlip_Y = 0;
            _mediaItemTemp.RotateAngle = 0;
            _mediaItemTemp.Brightness = 0;
            _mediaItemTemp.Satruation = 0;
            _mediaItemTemp.Contrast = 0;
            _mediaItemTemp.EffectID = 0;
            SaveConfigTemp(_mediaItemTemp);
            SetEditData();
        }

        private void CropResetBtn_Click(object sender, EventArgs e)
        {
            ffPlayer.MediaItem _mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex + offset];
            // The crop returns to the full frame taken from the list item's stored media info, and
            // the view type returns to 0.
            _mediaItemTemp.CropX = 0;
            _mediaItemTemp.CropY = 0;
            ffPlayer.MediaItem mediaItemInfo = _items[ImgPreList.SelectedIndex + offset].ItemConfigInfo.MediaItemInfo;
            _mediaItemTemp.CropW = mediaItemInfo.Info.m_Width;
            _mediaItemTemp.CropH = _items[ImgPreList.SelectedIndex + offset].ItemConfigInfo.MediaItemInfo.Info.m_Height;
            _mediaItemTemp.ViewType = 0;
            SaveConfigTemp(_mediaItemTemp);
            SetEditData();
            // Applied directly because SetEditData fills the crop boxes with their handlers
            // suppressed, so nothing else sends the reset crop to the player.
            ffPlayer.NativeMethods.SetCrop(_mediaItemTemp.CropX, _mediaItemTemp.CropY, _mediaItemTemp.CropW, _mediaItemTemp.CropH);
        }

        private void btn_effectReset3D_Click(object sender, EventArgs e)
        {
            ffPlayer.MediaItem _editMediaItem = _itemOptions[ImgPreList.SelectedIndex + offset];
            _editMediaItem.EffectID_3d = 0;
            // New arguments with arg1 NoneValue, so SetEditData disables the depth track and shows
            // the default depth.
            _editMediaItem.PEffectArgs_3D = new ffPlayer.EffectsArgs { arg1 = ffPlayer.NoneValue };
            SaveConfigTemp(_editMediaItem);
            SetEditData();
        }

        private void btn_audioReset_Click(object sender, EventArgs e)
        {
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count)
            {
                return;
            }
            ffPlayer.MediaItem _editMediaItem = _itemOptions[ImgPreList.SelectedIndex + offset];
            // Volume 1.0 reappears as 100 on the track.
            _editMediaItem.Volume = 1.0f;
            _editMediaItem.FadeIn_length = 0;
            _editMediaItem.FadeOut_length = 0;
            SaveConfigTemp(_editMediaItem);
            SetEditData();
        }

        private void btn_TranReset_Click(object sender, EventArgs e)
        {
            ffPlayer.MediaItem _editMediaItem = _itemOptions[ImgPreList.SelectedIndex + offset];
            // Zeroes both transition fades, saves, then reloads the controls.
            _editMediaItem.Video_FadeIn_len = 0;
            _editMediaItem.Video_FadeOut_len = 0;
            SaveConfigTemp(_editMediaItem);
            SetEditData();
        }
    }
}
