/*
 * Handles the watermark controls of the edit window. Each handler reads the MediaItem for the
 * current row (ImgPreList.SelectedIndex plus offset) from _itemOptions, changes its WatermarkInfo,
 * sets m_changed_flag to mark what changed, writes the info back and passes the item to
 * SaveConfigTemp. _itemWaterSelect keeps the chosen mode per item (0 none, 1 image, 2 text), which
 * Apply to all checks and copies. The rest seeks the preview, lets a label drag the window and
 * routes bounds changes through SetWindowPos.
 */
#region Using Namespace
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

using CustControls;

using PublicUntility;
using Dradalor.Controls;
using static PublicUntility.ffPlayer;
using Dradalor.Client.VideoToFlash.Properties;
#endregion

namespace Dradalor.Client.VideoToFlash
{
    public partial class Edit : FormBase
    {
        /// <summary>
        /// Lets the base logic run first, then re-applies the same bounds through SetWindowPos,
        /// starting from the flags held in _minWidthHeight.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, height, specified);
                  
            // Before a handle exists there is no window to pass to SetWindowPos, so only the
            // cached bounds are updated.
            if (!this.IsHandleCreated)
            {
                this.UpdateBounds(x, y, width, height);
                return;
            }

            int num = _minWidthHeight;

            // 0x2 is the Win32 no-move flag and 0x1 the no-size flag, so SetWindowPos skips
            // whichever of position or size did not change.
            if (this.Location.X == x && this.Location.Y == y)
                num |= 0x2;

            if (this.Width == width && this.Height == height)
                num |= 0x1;
            NativeMethods.SetWindowPos(new HandleRef(this, this.Handle), new HandleRef(null, IntPtr.Zero), x, y, width, height, num);
        }

        private void Tab3DEffectBtn_VisibleChanged(object sender, EventArgs e)
        {
           
        }

        // Set watermark type
        private void rbNone_Click(object sender, EventArgs e)
        {
            MediaItem item = _itemOptions[ImgPreList.SelectedIndex + offset];
            WatermarkInfo watermarkInfo = item.WaterMarkInfo;
            NewRadioButton radioBtn = sender as NewRadioButton;
            if (radioBtn != null)
            {
                // Each mode falls back to it_None while it has nothing to show, e.g. choosing Text
                // with an empty text box keeps the watermark hidden.
                Water_Type type = Water_Type.it_None;
                if (radioBtn.Name == "rbNone")
                {
                    _itemWaterSelect[ImgPreList.SelectedIndex + offset] = 0;
                    ImageWaterBtn.Enabled =
                    WaterText.Enabled =
                    WaterFontBtn.Enabled = false;
                    Transparency_Track.Enabled = false;
                    type = Water_Type.it_None;
                }
                else if (radioBtn.Name == "rbImageType")
                {
                    _itemWaterSelect[ImgPreList.SelectedIndex + offset] = 1;
                    type = (watermarkInfo.imagePath == null ? Water_Type.it_None : Water_Type.it_Image);
                    ImageWaterBtn.Enabled =
                    Transparency_Track.Enabled = true;
                    WaterText.Enabled =
                    WaterFontBtn.Enabled = false;
                }
                else if (radioBtn.Name == "rbTextType")
                {
                    _itemWaterSelect[ImgPreList.SelectedIndex + offset] = 2;
                    type = (WaterText.Text == string.Empty ? Water_Type.it_None : Water_Type.it_Text);
                    ImageWaterBtn.Enabled = false;
                    WaterText.Enabled =
                    WaterFontBtn.Enabled =
                    Transparency_Track.Enabled = true;
                }
                // The flag marks which part of the watermark this change touched; rotation uses
                // wf_Rotate and rectangle or transparency edits use wf_Rect.
                watermarkInfo.watermartType = type;
                watermarkInfo.m_changed_flag = WATERMARK_FLAG.wf_Water_type;
                item.WaterMarkInfo = watermarkInfo;
                // isWater is true only while SaveConfigTemp runs for this change; every watermark
                // handler but SetWatermarkInfoByDll follows this raise-save-reset order.
                isWater = true;
                SaveConfigTemp(item);
                isWater = false;
            }
        }

        private void btnHorizontalWatermark_Click(object sender, EventArgs e)
        {
            // A zero angle leaves rotation as it is, so the button only toggles m_RotateFlip_X.
            setRotateForWatermark(0, false, true);
        }

        private void btnVerticalWatermark_Click(object sender, EventArgs e)
        {
            setRotateForWatermark(0, true, false);
        }
        private void btnClockwiseWatermark_Click(object sender, EventArgs e)
        {
            // A clockwise quarter turn is added as 270 degrees, the same as subtracting 90, which
            // keeps the angle non-negative.
            setRotateForWatermark(270, false, false);
        }
        private void btnAntiClockwiseWatermark_Click(object sender, EventArgs e)
        {
            setRotateForWatermark(90, false, false);
        }
        /// <summary>
        /// Adds rotateAngle modulo 360 and toggles the chosen flips between 0 and 1; e.g. a stored
        /// 270 plus a clockwise 270 gives 540 % 360 = 180.
        /// </summary>
        private void setRotateForWatermark(int rotateAngle, bool changeVertical, bool changeHorizontal)
        {
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count)
                return;
            MediaItem item = _itemOptions[ImgPreList.SelectedIndex + offset];
            WatermarkInfo watermarkInfo = item.WaterMarkInfo;
            watermarkInfo.m_RotateAngle = (watermarkInfo.m_RotateAngle + rotateAngle) % 360;
            if (changeVertical)
                watermarkInfo.m_RotateFlip_Y = (watermarkInfo.m_RotateFlip_Y == 0 ? 1 : 0);
            if (changeHorizontal)
                watermarkInfo.m_RotateFlip_X = (watermarkInfo.m_RotateFlip_X == 0 ? 1 : 0);
            watermarkInfo.m_changed_flag = WATERMARK_FLAG.wf_Rotate;
            item.WaterMarkInfo = watermarkInfo;
            isWater = true;
            SaveConfigTemp(item);
            isWater = false;
        }

        private void Transparency_Track_ValueChanged(object sender, EventArgs e)
        {
            PlayProgressBar progress = sender as PlayProgressBar;
            if (progress != null)
            {
                if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count)
                    return;
                MediaItem item = _itemOptions[ImgPreList.SelectedIndex + offset];
                WatermarkInfo watermarkInfo = item.WaterMarkInfo;
                watermarkInfo.transparency = (int)Transparency_Track.Value;
                watermarkInfo.m_changed_flag = WATERMARK_FLAG.wf_Rect;
                item.WaterMarkInfo = watermarkInfo;
                isWater = true;
                SaveConfigTemp(item);
                isWater = false;
                // The label shows the value as a share of 255 with integer division, e.g. 128 *
                // 100 / 255 = 50 gives "50%" and 255 gives "100%".
                string str = (progress.Value * 100 / 255).ToString();
                TransparencyNumLab.Text = str + "%";
            }
        }

        /// <summary>
        /// Unpacks a rectangle from two packed ints: x and y are the high and low 16 bits of
        /// wParam, width and height likewise of lParam; e.g. wParam 0x00640032 gives x = 100, y =
        /// 50. The low halves always fall in 0 to 65535, while the arithmetic shift makes a high
        /// half negative when bit 31 is set.
        /// </summary>
        private void SetWatermarkInfoByDll(int wParam, int lParam)
        {
            MediaItem item = _itemOptions[ImgPreList.SelectedIndex + offset];
            int water_x = wParam >> 16;
            int water_y = wParam & 0xFFFF;
            int water_w = lParam >> 16;
            int water_h = lParam & 0xFFFF;
            WatermarkInfo watermarkInfo = item.WaterMarkInfo;
            watermarkInfo.water_X = water_x;
            watermarkInfo.water_Y = water_y;
            watermarkInfo.water_W = water_w;
            watermarkInfo.water_H = water_h;
            item.WaterMarkInfo = watermarkInfo;
            SaveConfigTemp(item);
            
        }

        // Enable to upload the file image
        private void ImageWaterBtn_Click(object sender, EventArgs e)
        {
            // Cancelling leaves the watermark untouched; picking a file sets the type to image
            // directly, without changing _itemWaterSelect.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Image Files|*.bmp;*.ico;*.jpeg;*.jpg;*.png;*.tif;*.tiff";
            if (DialogResult.OK == fileDialog.ShowDialog())
            {
                string fileName = fileDialog.FileName;
                MediaItem item = _itemOptions[ImgPreList.SelectedIndex + offset];
                WatermarkInfo watermarkInfo = item.WaterMarkInfo;
                watermarkInfo.watermartType = Water_Type.it_Image;
                watermarkInfo.imagePath = fileName;
                watermarkInfo.m_changed_flag = WATERMARK_FLAG.wf_Water_type;
                item.WaterMarkInfo = watermarkInfo;
                isWater = true;
                SaveConfigTemp(item);
                isWater = false;
            }
        }

        // Text field adjustment
        private void WaterFontBtn_Click(object sender, EventArgs e)
        {
            MediaItem item = _itemOptions[ImgPreList.SelectedIndex + offset];
            WatermarkInfo info = item.WaterMarkInfo;
            TextInfo textinfo = info.fontInfo;
            // The dialog opens on the current font and colour; fontColor is kept as an unsigned
            // ARGB value, cast to int for Color.FromArgb and back from ToArgb.
            FontDialog fd = new FontDialog();
            fd.ShowColor = true;
            fd.Font = new Font(textinfo.fontName, textinfo.fontSize, (System.Drawing.FontStyle)textinfo.fontStyle);
            fd.Color = Color.FromArgb((int)textinfo.fontColor);
            if (DialogResult.OK == fd.ShowDialog())
            {
                textinfo.fontName = fd.Font.Name;
                // The size is truncated to whole points, e.g. 10.5 becomes 10.
                textinfo.fontSize = (int)fd.Font.Size;
                textinfo.fontStyle = (PublicUntility.ffPlayer.FontStyle)fd.Font.Style;
                textinfo.fontColor = (uint)fd.Color.ToArgb();
                info.watermartType = Water_Type.it_Text;
                info.fontInfo = textinfo;
                info.m_changed_flag = WATERMARK_FLAG.wf_Water_type;
                item.WaterMarkInfo = info;
                isWater = true;
                SaveConfigTemp(item);
                isWater = false;
            }
        }

        // Add text
        private void WaterText_TextChanged(object sender, EventArgs e)
        {
            ImeMode mode = WaterText.ImeMode;
            mode.ToString();

            MediaItem item = _itemOptions[ImgPreList.SelectedIndex + offset];
            WatermarkInfo info = item.WaterMarkInfo;
            info.watermartType = Water_Type.it_Text;
            info.m_changed_flag = WATERMARK_FLAG.wf_Water_type;
            string str = WaterText.Text.Trim();
            // Text is trimmed and stored as null when empty or all spaces, so ApplytoallBtn_Click
            // then sees no text and copies nothing.
            info.waterText = (string.IsNullOrEmpty(str) ? null : str);
            item.WaterMarkInfo = info;
            isWater = true;
            SaveConfigTemp(item);
            isWater = false;
        }

        // Apply to all
        private void ApplytoallBtn_Click(object sender, EventArgs e)
        {
            // Copies the selected item's watermark and mode to every other item; the selected item
            // itself is neither changed nor flagged.
            MediaItem item = _itemOptions[ImgPreList.SelectedIndex + offset];
            WatermarkInfo info = item.WaterMarkInfo;

            // Nothing is copied while the mode is image with no file, or text with no text.
            if (_itemWaterSelect[ImgPreList.SelectedIndex + offset] == 1
                && string.IsNullOrEmpty(info.imagePath))
                return;
            if (_itemWaterSelect[ImgPreList.SelectedIndex + offset] == 2
                && string.IsNullOrEmpty(info.waterText))
                return;
            for (int i = 0; i < _itemOptions.Count; i++)
            {
                if (i != ImgPreList.SelectedIndex + offset)
                {
                    _itemWaterSelect[i] = _itemWaterSelect[ImgPreList.SelectedIndex + offset];
                    MediaItem item3 = _itemOptions[i];
                    WatermarkInfo info2 = info;
                    // Size scales by the ratio of crop sizes; position is taken relative to the
                    // source crop origin, scaled, then moved to the target crop origin, all with
                    // integer division. E.g. source crop X 0, W 640, watermark X 320, W 64, target
                    // crop X 10, W 320: W = 32 and X = 320 * 320 / 640 + 10 = 170.
                    info2.water_W = item3.CropW * info.water_W / item.CropW;
                    info2.water_H = item3.CropH * info.water_H / item.CropH;
                    info2.water_X = item3.CropW * (info.water_X - item.CropX) / item.CropW + item3.CropX;
                    info2.water_Y = item3.CropH * (info.water_Y - item.CropY) / item.CropH + item3.CropY;
                    // Copied items are marked wf_Rect and only written back into _itemOptions;
                    // SaveConfigTemp is not called for them.
                    info2.m_changed_flag = WATERMARK_FLAG.wf_Rect;
                    item3.WaterMarkInfo = info2;
                    _itemOptions[i] = item3;
                }
            }
        }

        /// <summary>
        /// When the user clears the box, its text is put back to the current Value so it never
        /// stays blank.
        /// </summary>
        private void NumericUpDownEmpty(object sender, EventArgs e)
        {
            NumericUpDown nudControl = (NumericUpDown)sender;
            if (nudControl.Text.Trim().Length == 0)
                nudControl.Text = nudControl.Value.ToString();
        }

        private void VideoTrack_TBar_DragValueChanged(object sender, PlayProgressBar.ProgressDragValueChangedEventArgs e)
        {
           
            // EditForm_Progress is switched off while seeking to e.NewValue and back on in
            // finally, whether or not SetPlayTime throws.
            EditForm_Progress.Enabled = false;
            try
            {
                ParamLists.SetPlayTime(e.NewValue);

            }
            catch (Exception ex)
            {
            }
            finally
            {
                EditForm_Progress.Enabled = true;
            }
        }

        /// <summary>
        /// Records where in the label the left button went down, for Label_MouseMove to drag from.
        /// </summary>
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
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

                  // e.X and e.Y are relative to the label, which moves with the form, so the
                  // difference from the grab point is the mouse movement; e.g. grabbing at x 10
                  // and moving to x 15 shifts the form 5 pixels right.
                  this.Left += e.X - startX;
                  this.Top += e.Y - StartY;
              }
        }
    }
}
