/*
 * Handles the button, tab, checkbox and mouse events of a multi-step customization form that sets
 * up video conversion, output files and a text or image overlay. Back navigation moves an integer
 * Step back through three panels. The tab buttons swap the visible settings panel and, when an
 * overlay caption exists, read its position and size from a script in the embedded web browser.
 * Combo boxes and numeric fields write directly into videoConverOption. The output checkboxes keep
 * videoCurrUsedGenerateOption consistent, for example never letting FLV and SWF both be off.
 * Option structures are copied into unmanaged memory with Marshal.StructureToPtr when the form
 * closes and after the overlay text is saved.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

using CustControls;
using AxShockwaveFlashObjects;
using ProFile.Controls;
using LORMETO.Controls;
using LORMETO.MessagePro;

namespace Dradalor.Client.VideoToFlash
{
    public partial class Customize : CustControls.FormBase
    {
        //To back ui
        private void Back_IB_Click(object sender, EventArgs e)
        {
            // Navigation stops here when StepChanged returns false, leaving Step and every panel
            // as they were.
            if (!StepChanged())
            {
                return;
            }

            // Step is decremented before the branches below, so they test the step being returned
            // to: leaving step 3 lands on step 2, and leaving step 2 lands on step 1.
            Step--;

            #region Preview

            if (Step == 2)
            {
                // Calling the tab handler with PlayerSetting_IB as sender makes the player panel
                // the visible tab; that handler never reads the null EventArgs.
                Customize_SettingIB_Click(PlayerSetting_IB, null);
                InitSetting(2);

                // Steps 1 and 2 both size the form from entries 2 and 3 of step1and2FormSize, used
                // as width and height.
                this.Size = new Size(PublicUntility.ParamLists.step1and2FormSize[2], PublicUntility.ParamLists.step1and2FormSize[3]);
                SetPubControlLoactionAndParent(Step2_Panel, 2);
                this.OK_IB.Enabled = true;
                this.Back_IB.Enabled = true;
                this.Next_IB.Enabled = true;

                Step2_Panel.Visible = true;
                Step2_Panel.Dock = DockStyle.Fill;

                Step1_Panel.Visible = false;
                Step3_Panel.Visible = false;

                // SaveDecorateOption runs last, after the step 2 panel and buttons are in place.
                SaveDecorateOption();
            }
            else if (Step == 1)
            {
                // The empty catch discards any exception from these layout calls, and the
                // remaining assignments in the block are then skipped.
                try
                {
                    InitSetting(1);
                    this.Size = new Size(PublicUntility.ParamLists.step1and2FormSize[2], PublicUntility.ParamLists.step1and2FormSize[3]);
                    SetPubControlLoactionAndParent(Step1_Panel, 1);

                    Step1_Panel.Visible = true;
                    Step1_Panel.Dock = DockStyle.Fill;

                    Step2_Panel.Visible = false;
                    Step3_Panel.Visible = false;

                    this.OK_IB.Enabled = true;
                    // Back is disabled here because step 1 is the first step.
                    this.Back_IB.Enabled = false;
                    this.Next_IB.Enabled = true;
                }
                catch
                {
                }
            }

            #endregion
        }
        //To close ui
        private void Close_IB_Click(object sender, EventArgs e)
        {

            // The panels and buttons are reset to the step 1 layout before the dialog result is
            // set, so the form is left in that layout whichever step was active.
            Step1_Panel.Visible = true;
            Step1_Panel.Dock = DockStyle.Fill;
            Step2_Panel.Visible = false;
            Step3_Panel.Visible = false;

            this.OK_IB.Enabled = true;
            this.Back_IB.Enabled = false;
            this.Next_IB.Enabled = true;

            // Setting DialogResult to Cancel ends a modal ShowDialog call with that result once
            // this handler returns.
            this.DialogResult = DialogResult.Cancel;

            // Before step 3 only the generate option is written. From step 3 on, the player, media
            // and group options are written, and the head, tail and decorate blocks are each
            // written only when their pointer is non-zero.
            if (Step < 3)
            {
                // StructureToPtr with false as its last argument copies the managed structure into
                // the existing unmanaged block without first freeing what the block held.
                Marshal.StructureToPtr(TempGenerateOption, GenerateOptionIntPtr, false);
            }
            else if (Step >= 3)
            {
                Marshal.StructureToPtr(TempPlayOption, PlayerOptionIntPtr, false);
                // A zero pointer means no unmanaged block exists for that insert, so the write is
                // skipped.
                if (ptrInsertHead != System.IntPtr.Zero)
                {
                    Marshal.StructureToPtr(TempHeadOption, ptrInsertHead, false);
                }
                if (ptrInsertTail != System.IntPtr.Zero)
                {
                    Marshal.StructureToPtr(TempTailOption, ptrInsertTail, false);
                }
                if (ptrInsertDecorate != System.IntPtr.Zero)
                {
                    Marshal.StructureToPtr(TempDecorateOption, ptrInsertDecorate, false);
                }

                Marshal.StructureToPtr(TempMediaOption, MediaOptionIntPtr, false);
                Marshal.StructureToPtr(PublicUntility.ParamLists.CurrentUsedGroupOption, PublicUntility.ParamLists.CurrUsedPtrGroupOptionPtr, false);
            }

            // isClose is set only after every structure for the current step has been written.
            isClose = true;
        } 
        //To radio button
        private void Customize_SettingIB_Click(object sender, EventArgs e)
        {
            // The tab is chosen from the sender's Name string, so each button's Name must match
            // one of the literals below exactly; a sender that is not an ImageButton makes widget
            // null.
            ImageButton widget = sender as ImageButton;

            #region Set config setting

            // Each branch shows one settings panel, hides the others and marks only the matching
            // button as Selected, so the buttons act as a radio group.
            if (widget.Name == "PlayerSetting_IB")
            {
                this.PlayerSetting_Panel.Visible = true;
                this.OptionSetting_Panel.Visible = false;
                this.EffectSetting_Panel.Visible = false;
                this.DecorateSetting_Panel.Visible = false;
                this.Preloader_Panel.Visible = false;
                this.HeadSetting_Panel.Visible = false;
                this.TailSetting_Panel.Visible = false;

                this.PlayerSetting_IB.Selected = true;
                this.OptionSetting_IB.Selected = false;
                this.EffectSetting_IB.Selected = false;
                this.DecorateSetting_IB.Selected = false;
                this.HeadSetting_IB.Selected = false;
                this.TailSetting_IB.Selected = false;
                this.Preloader_IB.Selected = false;

            }
            else if (widget.Name == "OptionSetting_IB")
            {
                this.OptionSetting_Panel.Visible = true;
                Option_Grid.Visible = true;
                this.PlayerSetting_Panel.Visible = false;
                this.EffectSetting_Panel.Visible = false;
                this.DecorateSetting_Panel.Visible = false;
                this.HeadSetting_Panel.Visible = false;
                this.TailSetting_Panel.Visible = false;
                this.Preloader_Panel.Visible = false;

                this.OptionSetting_IB.Selected = true;
                this.PlayerSetting_IB.Selected = false;
                this.EffectSetting_IB.Selected = false;
                this.DecorateSetting_IB.Selected = false;
                this.HeadSetting_IB.Selected = false;
                this.TailSetting_IB.Selected = false;
                this.Preloader_IB.Selected = false;
            }
            else if (widget.Name == "EffectSetting_IB")
            {
                this.EffectSetting_Panel.Visible = true;
                this.PlayerSetting_Panel.Visible = false;
                this.OptionSetting_Panel.Visible = false;
                this.DecorateSetting_Panel.Visible = false;
                this.HeadSetting_Panel.Visible = false;
                this.TailSetting_Panel.Visible = false;
                this.Preloader_Panel.Visible = false;

                this.Preloader_IB.Selected = false;
                this.PlayerSetting_IB.Selected = false;
                this.OptionSetting_IB.Selected = false;
                this.EffectSetting_IB.Selected = true;
                this.DecorateSetting_IB.Selected = false;
                this.HeadSetting_IB.Selected = false;
                this.TailSetting_IB.Selected = false;
            }
            else if (widget.Name == "DecorateSetting_IB")
            {
                this.DecorateSetting_Panel.Visible = true;
                this.EffectSetting_Panel.Visible = false;
                this.PlayerSetting_Panel.Visible = false;
                this.OptionSetting_Panel.Visible = false;
                this.HeadSetting_Panel.Visible = false;
                this.TailSetting_Panel.Visible = false;
                this.Preloader_Panel.Visible = false;

                this.PlayerSetting_IB.Selected = false;
                this.OptionSetting_IB.Selected = false;
                this.EffectSetting_IB.Selected = false;
                this.DecorateSetting_IB.Selected = true;
                this.HeadSetting_IB.Selected = false;
                this.TailSetting_IB.Selected = false;
                this.Preloader_IB.Selected = false;
            }
            else if (widget.Name == "HeadSetting_IB")
            {
                this.HeadSetting_Panel.Visible = true;
                this.DecorateSetting_Panel.Visible = false;
                this.EffectSetting_Panel.Visible = false;
                this.PlayerSetting_Panel.Visible = false;
                this.OptionSetting_Panel.Visible = false;
                this.TailSetting_Panel.Visible = false;
                this.Preloader_Panel.Visible = false;

                this.Preloader_IB.Selected = false;
                this.PlayerSetting_IB.Selected = false;
                this.OptionSetting_IB.Selected = false;
                this.EffectSetting_IB.Selected = false;
                this.DecorateSetting_IB.Selected = false;
                this.HeadSetting_IB.Selected = true;
                this.TailSetting_IB.Selected = false;
            }
            else if (widget.Name == "TailSetting_IB")
            {
                this.TailSetting_Panel.Visible = true;
                this.HeadSetting_Panel.Visible = false;
                this.DecorateSetting_Panel.Visible = false;
                this.EffectSetting_Panel.Visible = false;
                this.PlayerSetting_Panel.Visible = false;
                this.OptionSetting_Panel.Visible = false;
                this.Preloader_Panel.Visible = false;

                this.Preloader_IB.Selected = false;
                this.PlayerSetting_IB.Selected = false;
                this.OptionSetting_IB.Selected = false;
                this.EffectSetting_IB.Selected = false;
                this.DecorateSetting_IB.Selected = false;
                this.HeadSetting_IB.Selected = false;
                this.TailSetting_IB.Selected = true;
            }
            else if (widget.Name == "Preloader_IB")
            {
                this.DecorateSetting_Panel.Visible = false;
                this.EffectSetting_Panel.Visible = false;
                this.PlayerSetting_Panel.Visible = false;
                this.OptionSetting_Panel.Visible = false;
                this.Preloader_Panel.Visible = true;

                this.Preloader_IB.Selected = true;
                this.PlayerSetting_IB.Selected = false;
                this.OptionSetting_IB.Selected = false;
                this.EffectSetting_IB.Selected = false;
                this.DecorateSetting_IB.Selected = false;
            }

             #endregion

            // Overlay geometry is read back only when a caption exists and the browser has a
            // document to run the script in, so switching tabs refreshes
            // videoCurrUsedDecorateOption from the preview.
            if (videoCurrUsedDecorateOption.Caption != "" && null != webBrowser.Document)
            {
                if (videoCurrUsedDecorateOption.Caption != "")
                {
                    // getObjInfo returns a comma-separated list, read here as origin, left offset,
                    // top offset, width and height at indexes 0 to 4.
                    object objJS = webBrowser.Document.InvokeScript("getObjInfo", null);

                    if (null != objJS)
                    {
                        string[] sp = objJS.ToString().Split(',');
                        //check whether the overlay is text or an image.
                        if (isText)
                        {
                            // For text, FilePath holds the overlay text itself, and the font and
                            // colour come from the text box and the colour button; FontSize is
                            // truncated, so 10.5 pt is stored as 10.
                            videoCurrUsedDecorateOption.FilePath = this.Decorate_Text_TextBox.Text;
                            videoCurrUsedDecorateOption.FontName = this.Decorate_Text_TextBox.Font.Name;
                            videoCurrUsedDecorateOption.FontSize = (int)(this.Decorate_Text_TextBox.Font.Size);
                            videoCurrUsedDecorateOption.FontStyle = GetTextStr(this.Decorate_Text_TextBox.Font);
                            videoCurrUsedDecorateOption.FontG = this.Decorate_Text_ColorIB.SetColor.G;
                            videoCurrUsedDecorateOption.FontR = this.Decorate_Text_ColorIB.SetColor.R;
                            videoCurrUsedDecorateOption.FontB = this.Decorate_Text_ColorIB.SetColor.B;
                        }
                        else
                        {
                            // For an image, only the path from the image text box is stored, and
                            // the font fields keep their previous values.
                            videoCurrUsedDecorateOption.FilePath = this.Decorate_Image_TextBox.Text;
                        }
                        //save all the data.
                        videoCurrUsedDecorateOption.Offsettop = (int)double.Parse(sp[2].ToString(), CultureInfo.InvariantCulture);
                        // Each number is parsed with the invariant culture and then truncated, so
                        // "12.7" becomes 12 whatever the user's locale.
                        videoCurrUsedDecorateOption.OffsetLeft = (int)double.Parse(sp[1].ToString(), CultureInfo.InvariantCulture);
                        videoCurrUsedDecorateOption.Width = (int)double.Parse(sp[3].ToString(), CultureInfo.InvariantCulture);
                        videoCurrUsedDecorateOption.Height = (int)double.Parse(sp[4].ToString(), CultureInfo.InvariantCulture);
                        // Origin keeps the raw string of the first field, unparsed.
                        videoCurrUsedDecorateOption.Origin = sp[0];
                    }//end if(objJS != null)
                }//end if(caption)
            }//end if(web!= null)
        }//end <fun Customize_SettingIB_Click>

        #region Set mouse event
        //Set title lable can DragMove
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag, and the press point is kept in label
            // coordinates.
            if (e.Button == MouseButtons.Left)
            {
                startX = e.X;
                StartY = e.Y;
            }
        }

        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Because the label moves with the form, e.X - startX stays the offset from the
                // press point, which keeps the pressed spot under the cursor. For example, a press
                // at X 40 followed by a move to X 55 shifts the form 15 pixels right.
                this.Left += e.X - startX;
                this.Top += e.Y - StartY;
            }
        }
        #endregion

        #region Profile combox selected void

        //To sace profile config 
        private void Profile_comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // The profile is found by matching its Name against the selected value, and a null
            // selection is compared as an empty string.
            ProfilesForm.ProfileIcon profileIcon = PorFileSubRList.Find(delegate(ProfilesForm.ProfileIcon ListName)
            { return ListName.Name == (Profile_comboBox.SelectedValue == null ? "" : Profile_comboBox.SelectedValue.ToString()); });

            // Without a config list, CusConfig is left untouched and no confirmation is shown.
            if (profileIcon.CusConfigList == null)
            {
                return;
            }

            // CusConfig is cleared and refilled in place, item by item, so it ends up holding the
            // selected profile's items in their list order.
            CusConfig.Clear();
            foreach (ProfilesForm.TagConfigItem item in profileIcon.CusConfigList)
            {
                CusConfig.Add(item);
            }

            // The confirmation is shown only after CusConfig holds the new profile's items.
            ShowProfileConfirmInfo(); 
        }
        #endregion

        #region Config vedio convert option.



        private void AudioEncoder_Combox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null SelectedItem leaves the current audio codec unchanged.
            if (AudioEncoder_Combox.SelectedItem == null)
            {
                return;
            }

            PublicUntility.ListItem li = (PublicUntility.ListItem)this.AudioEncoder_Combox.SelectedItem;
            // The item's Value, not its displayed Key, is the string stored as the audio codec.
            this.videoConverOption.acodec = li.Value.ToString();
        }

        private void AudioSamleRate_Combox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AudioSamleRate_Combox.SelectedItem == null)
            {
                return;
            }

            PublicUntility.ListItem li = (PublicUntility.ListItem)AudioSamleRate_Combox.SelectedItem;

            // int.Parse throws on a Value that is not a whole number, so each sample-rate item's
            // Value must be an integer string.
            this.videoConverOption.audio_sample_rate = int.Parse(li.Value.ToString());
        }

        private void AudioChannel_Combox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AudioChannel_Combox.SelectedItem == null)
            {
                return;
            }

            PublicUntility.ListItem li = (PublicUntility.ListItem)AudioChannel_Combox.SelectedItem;

            // The channel count comes from the item's Value and is parsed the same way as the
            // sample rate.
            this.videoConverOption.audio_channels = int.Parse(li.Value.ToString());
        }

        private void AudioBitRate_Combox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AudioBitRate_Combox.SelectedItem == null)
            {
                return;
            }

            PublicUntility.ListItem li = (PublicUntility.ListItem)AudioBitRate_Combox.SelectedItem;

            // The audio bitrate is stored as the integer in the item's Value, with no unit
            // conversion.
            this.videoConverOption.audio_bitrate = int.Parse(li.Value.ToString());
        }


        private void Proportional_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The ratio is captured only when the box becomes checked; unchecking leaves
            // resolutionScale as it was.
            if (Proportional_CheckBox.Checked)
            {
                double width = System.Convert.ToInt32(Width_NumeUpDown.Value);
                double height = System.Convert.ToInt32(Height_NumUpDown.Value);

                // Convert.ToInt32 rounds the decimal values, and the ratio is width over height,
                // so 640 by 480 gives about 1.333.
                resolutionScale = width / height;

            }
        }

        private void Width_NumeUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The width is clamped to 300–1920. Assigning Value here raises ValueChanged again, so
            // both the nested call and the rest of this one see the clamped width.
            if (Width_NumeUpDown.Value < 300)
            {
                Width_NumeUpDown.Value = 300;
            }

            if (Width_NumeUpDown.Value > 1920)
            {
                Width_NumeUpDown.Value = 1920;
            }

            this.videoConverOption.Width = int.Parse(Width_NumeUpDown.Value.ToString());

            // isSetResolution keeps the two handlers from driving each other. Setting the height
            // below fires Height_NumUpDown_ValueChanged, which sees the flag and does not
            // recompute the width.
            if (Proportional_CheckBox.Checked && isSetResolution == false)
            {

                isSetResolution = true;
                // The height follows the stored ratio, is truncated, and is then clamped to
                // 300–1080; with a 640 by 480 ratio, a width of 800 gives 600.
                int height = (int)(this.videoConverOption.Width / resolutionScale);

                if (height < 300)
                {
                    height = 300;
                }

                if (height > 1080)
                {
                    height = 1080;
                }

                // The chained assignment stores the height in the option first and then shows it
                // in the control.
                Height_NumUpDown.Value = this.videoConverOption.Height = height;

                isSetResolution = false;
            }
        }

        private void Height_NumUpDown_ValueChanged(object sender, EventArgs e)
        {

            // Height is clamped to 300–1080 the same way the width handler clamps width.
            if (Height_NumUpDown.Value < 300)
            {
                Height_NumUpDown.Value = 300;
            }

            if (Height_NumUpDown.Value > 1080)
            {
                Height_NumUpDown.Value = 1080;
            }

            this.videoConverOption.Height = int.Parse(Height_NumUpDown.Value.ToString());

            if (Proportional_CheckBox.Checked && isSetResolution == false)
            {
                isSetResolution = true;

                // The width is the height times the ratio, truncated and clamped to 300–1920; with
                // a 640 by 480 ratio, a height of 720 gives 960.
                int width = (int)(this.videoConverOption.Height * resolutionScale);

                if (width < 300)
                {
                    width = 300;
                }
                if (width > 1920)
                {
                    width = 1920;
                }
                // The flag is still set while Width_NumeUpDown changes, so its handler stores the
                // width without adjusting the height again.
                Width_NumeUpDown.Value = this.videoConverOption.Width = width;

                isSetResolution = false;

            }
        }

        private void VideoEncoder_Combox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (VideoEncoder_Combox.SelectedItem == null)
            {
                return;
            }

            PublicUntility.ListItem li = (PublicUntility.ListItem)VideoEncoder_Combox.SelectedItem;
            // The video codec is taken from the item's Value string.
            this.videoConverOption.vcodec = li.Value.ToString();
        }
        //Add video frame rate 
        private void VideoFrameRate_Combox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (VideoFrameRate_Combox.SelectedItem == null)
            {
                return;
            }

            PublicUntility.ListItem li = (PublicUntility.ListItem)VideoFrameRate_Combox.SelectedItem;
            // Items are matched on their trimmed Key text. The named rates store frame_den over
            // frame_num as a ratio with 1001, so 30000/1001 is about 29.97 frames per second.
            if (li.Key.Trim() == "29.97 fps")
            {
                this.videoConverOption.frame_den = 30000;
                this.videoConverOption.frame_num = 1001;
                PublicUntility.ParamLists.Video_FrameRateType = "29.97";
            }
            else if (li.Key.Trim() == "23.97 fps")
            {
                this.videoConverOption.frame_den = 24000;
                this.videoConverOption.frame_num = 1001;

                PublicUntility.ParamLists.Video_FrameRateType = "23.97";
            }
            else if (li.Key.Trim() == "14.98 fps")
            {
                this.videoConverOption.frame_den = 15000;
                this.videoConverOption.frame_num = 1001;
                PublicUntility.ParamLists.Video_FrameRateType = "14.97";
            }
            else if (li.Key.Trim() == "Original frame rate")
            {
                // The original-rate item stores the same 24000/1001 pair as the 23.97 fps item and
                // sets Video_FrameRateType to 0.0.
                this.videoConverOption.frame_den = 24000;
                this.videoConverOption.frame_num = 1001;
                PublicUntility.ParamLists.Video_FrameRateType = "0.0";
            }
            else
            {
                // Any other item's Value is a whole frame rate scaled by 1000, so a Value of 25
                // gives 25000/1000, exactly 25 fps. Video_FrameRateType is left unchanged in this
                // case.
                this.videoConverOption.frame_den = System.Convert.ToInt32(li.Value.Trim()) * 1000;
                this.videoConverOption.frame_num = 1000;
            }

        }//end fun <VideoFrameRate_Combox_SelectedIndexChanged>

        private void VideoBitRate_Combox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (VideoBitRate_Combox.SelectedItem == null)
            {
                return;
            }

            PublicUntility.ListItem li = (PublicUntility.ListItem)VideoBitRate_Combox.SelectedItem;
            // The video bitrate is the item's Value parsed as an integer.
            this.videoConverOption.video_bitrate = int.Parse(li.Value.ToString());

        }
        #endregion


        #region Generate config setting

        //is generate .flv file.
        private void GenerateFLV_CheckBox_Click(object sender, EventArgs e)
        {
            // The flag is flipped first, and the rules below may then correct it and set the
            // checkbox back.
            isGenerateFlv = !isGenerateFlv;

            // When the source state is FFPLAYER_FLV, FLV output stays on regardless of the click.
            if (PublicUntility.ParamLists.video_State == PublicUntility.ffPlayer.Video_State.FFPLAYER_FLV)
            {
                isGenerateFlv = true;
            }

            // At least one of FLV and SWF must stay selected, so turning FLV off while SWF is off
            // re-checks the box and keeps FLV on.
            if (isGenerateFlv == false && isGenerateSWF == false)
            {
                GenerateFLV_CheckBox.Checked = true;
                isGenerateFlv = true;
                return;
            }
            else if (isGenerateFlv == false)
            {
                GenerateFLV_CheckBox.Checked = false;
                // OutSide_RadioButton_Click turns FLV on, so dropping FLV while the outside option
                // is active switches to the inside option.
                if (isOutSide)
                {
                    Inside_RadioButton_Click(null, null);
                }
            }
            else
            {
                GenerateFLV_CheckBox.Checked = true;
            }

            // The option structure stores the flag as 1 or 0.
            videoCurrUsedGenerateOption.isGenerateFLV = isGenerateFlv == true ? 1 : 0;
        }
        //is genereate .swf file
        private void GenerateSWF_Check_Click(object sender, EventArgs e)
        {
            isGenerateSWF = !isGenerateSWF;
            // The same rule as for FLV applies: SWF cannot be turned off while FLV is off.
            if (isGenerateFlv == false && isGenerateSWF == false)
            {
                GenerateSWF_Check.Checked = true;
                isGenerateSWF = true;
                return;
            }
            else
            {
                if (isGenerateSWF)
                {
                    // The inside option is enabled only when the source is not FLV, which matches
                    // Inside_RadioButton_Click refusing it for FLV sources.
                    if (PublicUntility.ParamLists.video_State != PublicUntility.ffPlayer.Video_State.FFPLAYER_FLV)
                    {
                        this.Inside_RadioButton.Enabled = true;
                    }
                    this.OutSide_RadioButton.Enabled = true;

                    // With the outside option active, enabling SWF also turns thumbnail generation
                    // on, in the flag, the option and the checkbox.
                    if (isOutSide)
                    {
                        isGenerateThumbail = true;
                        videoCurrUsedGenerateOption.isGenerateThumbnail = 1;
                        GenerateThumbnail_CheckBox.Checked = true;
                    }
                    this.Next_IB.Enabled = true;
                    this.GenerateHTML_CheckBox.Enabled = true;
                }
                else
                {
                    // With SWF off, the player radios, Next and the HTML checkbox are disabled,
                    // and HTML generation is cleared in both the flag and the option.
                    this.Inside_RadioButton.Enabled = false;
                    this.OutSide_RadioButton.Enabled = false;
                    this.Next_IB.Enabled = false;
                    isGenerateHtml = false;
                    this.GenerateHTML_CheckBox.Checked = false;
                    this.GenerateHTML_CheckBox.Enabled = false;
                    videoCurrUsedGenerateOption.isGenerateHTML = 0;

                }
            }

            videoCurrUsedGenerateOption.isGenerateSWF = isGenerateSWF ? 1 : 0;
        }

        private void Inside_RadioButton_Click(object sender, EventArgs e)
        {
            // For an FLV source, the click is refused and the outside option is re-selected;
            // swfType is not changed.
            if (PublicUntility.ParamLists.video_State == PublicUntility.ffPlayer.Video_State.FFPLAYER_FLV)
            {
                isOutSide = true;
                this.OutSide_RadioButton.Checked = true;
                return;
            }

            isOutSide = false;
            // swfType 1 records the inside choice, and OutSide_RadioButton_Click uses 2 for the
            // outside choice.
            videoCurrUsedGenerateOption.swfType = 1;
            this.Inside_RadioButton.Checked = true;
            this.OutSide_RadioButton.Checked = false;
        }

        private void OutSide_RadioButton_Click(object sender, EventArgs e)
        {
            isOutSide = true;
            // isOutSide is set before these calls because the thumbnail handler reads it. Both
            // handlers toggle their flags, so they are called only when the flag is false, which
            // turns each one on.
            if (isGenerateFlv == false)
            {
                GenerateFLV_CheckBox_Click(null, null);
            }

            if (isGenerateThumbail == false)
            {
                GenerateThumbnail_CheckBox_Click(null, null);
            }

            videoCurrUsedGenerateOption.swfType = 2;
            this.OutSide_RadioButton.Checked = true;
            this.Inside_RadioButton.Checked = false;
        }

        private void GenerateHTML_CheckBox_Click(object sender, EventArgs e)
        {
            // HTML generation simply toggles here; the SWF handler disables and clears it when SWF
            // is off.
            isGenerateHtml = !isGenerateHtml;
            videoCurrUsedGenerateOption.isGenerateHTML = isGenerateHtml ? 1 : 0;
        }

        private void GenerateThumbnail_CheckBox_Click(object sender, EventArgs e)
        {
            // Without SWF, the thumbnail toggles freely. With SWF and the outside option it is
            // forced on, so a click that would turn it off re-checks the box. With SWF and the
            // inside option it toggles.
            if (isGenerateSWF == false)
            {
                isGenerateThumbail = !isGenerateThumbail;
                videoCurrUsedGenerateOption.isGenerateThumbnail = isGenerateThumbail ? 1 : 0;
                return;
            }
            else if (isGenerateThumbail == false && isOutSide)
            {
                GenerateThumbnail_CheckBox.Checked = true;
                isGenerateThumbail = true;
            }
            else if (isOutSide)
            {
                isGenerateThumbail = true;
                GenerateThumbnail_CheckBox.Checked = true;
            }
            else
            {
                isGenerateThumbail = !isGenerateThumbail;
            }
            //save the option in thumbnail.
            videoCurrUsedGenerateOption.isGenerateThumbnail = isGenerateThumbail ? 1 : 0;
        }
        #endregion

        #region Decorate
        //to judge whether is add decorate to the flash .
        private void Decorate_Add_CheckBox_Click(object sender, EventArgs e)
        {
            // The flag is flipped first and flipped back if previewing is not possible, so a
            // refused click leaves both the flag and the checkbox unchanged.
            isAddDecorate = !isAddDecorate;

            if (!isCanPreview)
            {
                MsgBox.Show("Error", "\r\n\r\n\r\n\r\nFile is generating, please wait.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);

                isAddDecorate = !isAddDecorate;
                Decorate_Add_CheckBox.Checked = isAddDecorate;
                return;
            }
            //to config the control.
            UpdateControlForDecorate(isAddDecorate);
        }
        //to set the decorate.
        private void UpdateControlForDecorate(bool isAddDecorate)
        {

            // When enabled, the image path box stays read-only, while the URL box becomes
            // editable.
            if (isAddDecorate == true)
            {
                this.Decorate_TextCheck_RadioButton.Enabled = true;
                this.Decorate_ImageCheck_RadioButton.Enabled = true;
                this.Decorate_Text_TextBox.Enabled = true;
                this.Decorate_Image_TextBox.Enabled = true;
                this.Decorate_Image_TextBox.ReadOnly = true;
                this.Decorate_TextChange_IB.Enabled = true;
                this.Decorate_Url_TextBox.Enabled = true;
                this.Decorate_Url_TextBox.ReadOnly = false;

                // Mono's WebBrowser has no Document: the overlay is still taken, at the scripts' defaults.
                {
                    object objJS = webBrowser.Document?.InvokeScript("getObjInfo", null);
                    if (null != objJS)
                    {
                        string[] sp = objJS.ToString().Split(',');
                    }
                    // The caption is the video file name without folder or extension, so
                    // D:\video\intro.mp4 gives intro. A non-empty caption is what lets the tab
                    // handler read overlay geometry back.
                    videoCurrUsedDecorateOption.Caption = Path.GetFileNameWithoutExtension(currVideoPath);
                    //check if isTure.
                    if (isText)
                    {
                        // The radio handler is called with the text or image radio as sender, so
                        // the same code that runs on a radio change is applied to the current
                        // overlay type.
                        Decorate_TextCheck_RadioButton_CheckedChanged(this.Decorate_TextCheck_RadioButton, null);
                    }
                    else
                    {
                        Decorate_TextCheck_RadioButton_CheckedChanged(this.Decorate_ImageCheck_RadioButton, null);
                    }
                }

            }//end if (isAddDecorate == true)
            else
            {
                this.Decorate_TextCheck_RadioButton.Enabled = false;
                this.Decorate_ImageCheck_RadioButton.Enabled = false;
                this.Decorate_Text_TextBox.Enabled = false;
                this.Decorate_Image_TextBox.ReadOnly = true;
                this.Decorate_TextChange_IB.Enabled = false;

                this.Decorate_Url_TextBox.Enabled = false;
                // Clearing the caption stops Customize_SettingIB_Click from reading overlay
                // geometry back.
                videoCurrUsedDecorateOption.Caption = "";
                this.Decorate_Url_TextBox.ReadOnly = true;

                // When a document exists, the preview is given empty text or an empty image path,
                // along with the origin, offsets and size just read from getObjInfo, so its
                // placement is passed back unchanged.
                if (webBrowser.Document != null)
                {
                    object objJS = webBrowser.Document.InvokeScript("getObjInfo", null);
                    if (objJS != null)
                    {
                        string[] sp = objJS.ToString().Split(',');
                        if (isText)
                        {
                            SetText("", lbl_DecorateVisible.Font.Name, lbl_DecorateVisible.Font.Size.ToString(), Decorate_Text_ColorIB.SetColor.ToArgb().ToString(), lbl_DecorateVisible.Font.Style.ToString(), sp[0], sp[1], sp[2], sp[3], sp[4], webBrowser.Width.ToString(), webBrowser.Height.ToString());

                        }
                        else
                        {
                            SetImage("", sp[0], sp[1], sp[2], sp[3], sp[4], webBrowser.Width.ToString(), webBrowser.Height.ToString());
                        }
                    }
                }
            }

            // These two lines run in both cases and override the URL box's earlier Enabled
            // setting: the image button and URL box are usable only when the image radio is
            // selected and decorating is on.
            this.Decorate_ImageChange_IB.Enabled = (this.Decorate_ImageCheck_RadioButton.Checked && this.Decorate_Add_CheckBox.Checked);
            this.Decorate_Url_TextBox.Enabled = (this.Decorate_ImageCheck_RadioButton.Checked && this.Decorate_Add_CheckBox.Checked);
        }
        //to control the decorate check_box
        private void Decoraate_Text_Label_Click(object sender, EventArgs e)
        {
            // The label acts as part of the checkbox. It flips Checked and then runs the click
            // handler directly, because setting Checked in code does not raise Click.
            this.Decorate_Add_CheckBox.Checked = !this.Decorate_Add_CheckBox.Checked;
            Decorate_Add_CheckBox_Click(this.Decorate_Add_CheckBox, EventArgs.Empty);
        }

        private void Decorate_Text_TextBox_Leave(object sender, EventArgs e)
        { 

        }

        /// <summary>
        /// Builds a style code from the font: b for bold, i for italic and l for underline, in that
        /// order, or r when none applies; a bold italic font gives bi.
        /// </summary>
        private string GetTextStr(Font fs)
        {
            string showStr = "";

            if (fs.Bold == true)
            {
                showStr += "b";
            }

            if (fs.Italic == true)
            {
                showStr += "i";
            }

            if (fs.Underline == true)
            {
                showStr += "l";
            }

            if (showStr == "")
            {
                showStr = "r";
            }

            return showStr;
        }

        //save the text to the decrocate.
        private void SaveTextData()
        {
            // b and h hold the measured text width and height. They stay 0 if measuring fails, and
            // a 0 selects a fallback size below.
            int b = 0;
            int h = 0;

            try
            {

                // The text is measured in the font of lbl_DecorateVisible, not the text box's own
                // font, using a Graphics created from the text box's window handle.
                using (Graphics g = Graphics.FromHwnd(Decorate_Text_TextBox.Handle))
                {
                    SizeF size = g.MeasureString(Decorate_Text_TextBox.Text, lbl_DecorateVisible.Font);
                    // Adding 0.99 before truncating rounds most fractions up: a width of 87.3
                    // becomes 88, while 87.0 stays 87.
                    b = (int)(size.Width + 0.99);
                    h = (int)(size.Height + 0.99);
                }
            }
            catch (Exception)
            {

            }

            // The null-conditional call yields null when the browser has no document, which leads
            // to the default-position branch.
            object objJS = webBrowser.Document?.InvokeScript("getObjInfo", null);
            if (null != objJS)
            {
                string[] sp = objJS.ToString().Split(',');
                // Measured sizes replace the script's width and height, while the script's origin
                // and offsets are kept.
                string fontWidth = b == 0 ? sp[3] : b.ToString();
                string fontHeight = h == 0 ? sp[4] : h.ToString();

                // SetText receives, in order, the text, the font name, the size, the ARGB colour
                // as a decimal integer string, the style code, the origin, left, top, width and
                // height, and the browser's width and height.
                SetText(Decorate_Text_TextBox.Text, 
                    lbl_DecorateVisible.Font.Name,
                    lbl_DecorateVisible.Font.Size.ToString(), 
                    Decorate_Text_ColorIB.SetColor.ToArgb().ToString(), 
                    GetTextStr(lbl_DecorateVisible.Font), 
                    sp[0],
                    sp[1], 
                    sp[2], 
                    fontWidth, 
                    fontHeight, 
                    webBrowser.Width.ToString(), 
                    webBrowser.Height.ToString());

                // Each value goes to both TempDecorateOption and videoCurrUsedDecorateOption
                // through chained assignment, so the two are equal after saving; the offsets are
                // parsed with the invariant culture and truncated.
                TempDecorateOption.Offsettop = videoCurrUsedDecorateOption.Offsettop = (int)double.Parse(sp[2], CultureInfo.InvariantCulture);
                TempDecorateOption.OffsetLeft = videoCurrUsedDecorateOption.OffsetLeft = (int)double.Parse(sp[1], CultureInfo.InvariantCulture);
                TempDecorateOption.Width = videoCurrUsedDecorateOption.Width = (int)double.Parse(fontWidth, CultureInfo.InvariantCulture);
                TempDecorateOption.Height = videoCurrUsedDecorateOption.Height = (int)double.Parse(fontHeight, CultureInfo.InvariantCulture);
                TempDecorateOption.Origin = videoCurrUsedDecorateOption.Origin = sp[0];

                TempDecorateOption.FilePath = videoCurrUsedDecorateOption.FilePath = Decorate_Text_TextBox.Text;
                TempDecorateOption.FontName = videoCurrUsedDecorateOption.FontName = lbl_DecorateVisible.Font.Name;
                // The font size is converted to a string and back with double.Parse in the current
                // culture, then truncated, so 10.5 pt becomes 10.
                TempDecorateOption.FontSize = videoCurrUsedDecorateOption.FontSize = (int)double.Parse(lbl_DecorateVisible.Font.Size.ToString());
                TempDecorateOption.FontStyle = videoCurrUsedDecorateOption.FontStyle = GetTextStr(lbl_DecorateVisible.Font); 
                // Only the red, green and blue bytes are stored; the alpha channel goes to SetText
                // but is not kept in the option.
                TempDecorateOption.FontG = videoCurrUsedDecorateOption.FontG = Decorate_Text_ColorIB.SetColor.G;
                TempDecorateOption.FontR = videoCurrUsedDecorateOption.FontR = Decorate_Text_ColorIB.SetColor.R;
                TempDecorateOption.FontB = videoCurrUsedDecorateOption.FontB = Decorate_Text_ColorIB.SetColor.B;
            }
            else
            {
                // Without script data, the overlay is placed top-left at 0, 0, with a fallback
                // size of 120 by 80 when measuring failed.
                string fontWidth = b == 0 ? "120" : b.ToString();
                string fontHeight = h == 0 ? "80" : h.ToString();

                SetText(Decorate_Text_TextBox.Text, 
                    lbl_DecorateVisible.Font.Name, 
                    lbl_DecorateVisible.Font.Size.ToString(), 
                    Decorate_Text_ColorIB.SetColor.ToArgb().ToString(), 
                    GetTextStr(lbl_DecorateVisible.Font), 
                    "top-left",
                    "0", 
                    "0", 
                    fontWidth,
                    fontHeight, 
                    webBrowser.Width.ToString(), 
                    webBrowser.Height.ToString());

                TempDecorateOption.Offsettop = videoCurrUsedDecorateOption.Offsettop = 0;
                TempDecorateOption.OffsetLeft = videoCurrUsedDecorateOption.OffsetLeft = 0;
                // fontWidth and fontHeight are whole-number strings here, from int.ToString or the
                // fallback literals, so parsing yields the same integers.
                TempDecorateOption.Width = videoCurrUsedDecorateOption.Width = (int)double.Parse(fontWidth);
                TempDecorateOption.Height = videoCurrUsedDecorateOption.Height = (int)double.Parse(fontHeight);
                TempDecorateOption.Origin = videoCurrUsedDecorateOption.Origin = "top-left";

                TempDecorateOption.FilePath = videoCurrUsedDecorateOption.FilePath = Decorate_Text_TextBox.Text;
                TempDecorateOption.FontName = videoCurrUsedDecorateOption.FontName = lbl_DecorateVisible.Font.Name;
                TempDecorateOption.FontSize = videoCurrUsedDecorateOption.FontSize = (int)double.Parse(lbl_DecorateVisible.Font.Size.ToString());
                TempDecorateOption.FontStyle = videoCurrUsedDecorateOption.FontStyle = GetTextStr(lbl_DecorateVisible.Font);
                TempDecorateOption.FontG = videoCurrUsedDecorateOption.FontG = Decorate_Text_ColorIB.SetColor.G;
                TempDecorateOption.FontR = videoCurrUsedDecorateOption.FontR = Decorate_Text_ColorIB.SetColor.R;
                TempDecorateOption.FontB = videoCurrUsedDecorateOption.FontB = Decorate_Text_ColorIB.SetColor.B;
            }

            // The saved decoration is written into unmanaged memory only when a decorate block
            // exists; otherwise only the managed copies change.
            if (ptrInsertDecorate != System.IntPtr.Zero)
            {
                Marshal.StructureToPtr(videoCurrUsedDecorateOption, ptrInsertDecorate, false);
            }
        }//end function <SaveTextData>
        #endregion

    }
}
