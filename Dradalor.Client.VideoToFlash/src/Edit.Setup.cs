using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Dradalor.Controls;
using LORMETO.FaceManager;
using PublicUntility;
using Timer = System.Windows.Forms.Timer;

namespace Dradalor.Client.VideoToFlash
{
    public partial class Edit : CustControls.FormBase
    {
        private const int WM_SIZE = 0x0005;
        private const int WM_MEDIA_PLAY_CHANGED = 1346;
        private const int WM_MEDIA_GET_CROP_INFO = 2027;
        private const int WM_MEDIA_GET_WATERMARK_INFO = 2028;
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MOVE_BY_CAPTION = 0xF012;

        private IntPtr _pMediaItemsArray = IntPtr.Zero;

        /// <summary>
        /// Form for the playback and editing audio, video and image files.
        /// </summary>
        public Edit()
        {
            InitializeComponent();
            FaceOption.LoadFaceForControl(this);
            SetControlParent();
            Icon =
                Icon.FromHandle(ParamLists.ExtractIcon(0,
                                                        Application.ExecutablePath,
                                                        0));

            ImgPreList.SelectedChanged += ImgPreList_SelectedChanged;

            TitleLab.TextChanged += TitleLab_TextChanged;
            TitleLab.ParentChanged += TitleLab_ParentChanged;
            TitleLab.Parent.SizeChanged += TitleLab_TextChanged;
            TitleLab.FontChanged += TitleLab_TextChanged;
            TitleLab.SizeChanged += TitleLab_TextChanged;

            _timerVolumeValue.Tick += timerVolumeValue_Tick;
            _timerVolumeValue.Interval = 100;
            TimerRun = false;
            VolumeValueLab.Visible = false;
        }

        //set the topbar as the parent to all control objects.
        //The whole area of the form is considered a topbar
        private void SetControlParent()
        {
            ImgPreList.Parent = pic_main;
            TitleLab.Parent = pic_main;
            ExitBtn.Parent = pic_main;
            MinBtn.Parent = pic_main;
            PlayBtn.Parent = pic_main;
            PauseBtn.Parent = pic_main;
            StopBtn.Parent = pic_main;
            HorizontalVideoBtn.Parent = pic_main;
            VerticalVideoBtn.Parent = pic_main;
            PlayerTimeLab.Parent = pic_main;
            EditForm_Progress.Parent = pic_main;
            TabCropBtn.Parent = pic_main;
            TabEffectBtn.Parent = pic_main;
            TabWatermarkBtn.Parent = pic_main;
            TabAudioEffectBtn.Parent = pic_main;
            TabEffectPanel.Parent = pic_main;
            TabAudioEffectPanel.Parent = pic_main;
            Tab3DEffectPanel.Parent = pic_main;
            TabCropPanel.Parent = pic_main;
            TabWatermarkPanel.Parent = pic_main;
            TabTransitionBtn.Parent = pic_main;
            TabTransitionPanel.Parent = pic_main;
            OkBtn.Parent = pic_main;
            ClockwiseVideoBtn.Parent = pic_main;
            AntiClockwiseVideoBtn.Parent = pic_main;
            OutputPanel.Parent = pic_main;
            OriginalPanel.Parent = pic_main;

            LeftLab.Parent = TabCropPanel;
            LeftNum.Parent = TabCropPanel;
            TopLab.Parent = TabCropPanel;
            TopNum.Parent = TabCropPanel;
            RightLab.Parent = TabCropPanel;
            RightNum.Parent = TabCropPanel;
            BottomLab.Parent = TabCropPanel;
            BottomNum.Parent = TabCropPanel;
            ZoomLab.Parent = TabCropPanel;
            ViewTypesBox.Parent = TabCropPanel;
            CropResetBtn.Parent = TabCropPanel;

            BrightLab.Parent = TabEffectPanel;
            ContrastLab.Parent = TabEffectPanel;
            SaturationLab.Parent = TabEffectPanel;
            EffectLab.Parent = TabEffectPanel;
            EffectBox.Parent = TabEffectPanel;
            EffectResetBtn.Parent = TabEffectPanel;
            EffectBright_Track.Parent = TabEffectPanel;
            EffectContrast_Track.Parent = TabEffectPanel;
            EffectSaturation_Track.Parent = TabEffectPanel;

            VolumeLab.Parent = TabAudioEffectPanel;
            VolumeValueLab.Parent = TabAudioEffectPanel;
            btn_subVol.Parent = TabAudioEffectPanel;
            Volume_Track.Parent = TabAudioEffectPanel;
            btn_addVol.Parent = TabAudioEffectPanel;
            VolumeFadeInLab.Parent = TabAudioEffectPanel;
            VolumeFadeIn_Track.Parent = TabAudioEffectPanel;
            ShowFadeInPic.Parent = TabAudioEffectPanel;
            ShowFadeInLab.Parent = TabAudioEffectPanel;
            SetFadeInUpBtn.Parent = TabAudioEffectPanel;
            SetFadeInDownBtn.Parent = TabAudioEffectPanel;
            VolumeFadeOutLab.Parent = TabAudioEffectPanel;
            VolumeFadeOut_Track.Parent = TabAudioEffectPanel;
            ShowFadeOutLab.Parent = TabAudioEffectPanel;
            ShowFadeOutPic.Parent = TabAudioEffectPanel;
            SetFadeOutUpBtn.Parent = TabAudioEffectPanel;
            SetFadeOutDownBtn.Parent = TabAudioEffectPanel;
            btn_audioReset.Parent = TabAudioEffectPanel;

            EffectLab_3d.Parent = Tab3DEffectPanel;
            EffectBox_3d.Parent = Tab3DEffectPanel;
            DepthLab.Parent = Tab3DEffectPanel;
            EffectDepth_Track.Parent = Tab3DEffectPanel;
            btn_effectReset3D.Parent = Tab3DEffectPanel;

            TranFadeInLab.Parent = TabTransitionPanel;
            TranFadeIn_Track.Parent = TabTransitionPanel;
            TranShowFadeInPic.Parent = TabTransitionPanel;
            TranShowFadeInLab.Parent = TabTransitionPanel;
            TranSetFadeInUpBtn.Parent = TabTransitionPanel;
            TranSetFadeInDownBtn.Parent = TabTransitionPanel;
            TranFadeOutLab.Parent = TabTransitionPanel;
            TranFadeOut_Track.Parent = TabTransitionPanel;
            TranShowFadeOutPic.Parent = TabTransitionPanel;
            TranShowFadeOutLab.Parent = TabTransitionPanel;
            TranSetFadeOutUpBtn.Parent = TabTransitionPanel;
            TranSetFadeOutDownBtn.Parent = TabTransitionPanel;
            

            EditForm_Progress.BackColor = Color.Transparent;
            EffectSaturation_Track.BackColor = Color.Transparent;
            EffectDepth_Track.BackColor = Color.Transparent;
            EffectContrast_Track.BackColor = Color.Transparent;
            EffectBright_Track.BackColor = Color.Transparent;
            Volume_Track.BackColor = Color.Transparent;
            VolumeFadeIn_Track.BackColor = Color.Transparent;
            VolumeFadeOut_Track.BackColor = Color.Transparent;
            Transparency_Track.BackColor = Color.Transparent;
            TranFadeIn_Track.BackColor = Color.Transparent;
            TranFadeOut_Track.BackColor = Color.Transparent;

            EffectSaturation_Track.ForeColor = Color.Transparent;
            EffectDepth_Track.ForeColor = Color.Transparent;
            EffectContrast_Track.ForeColor = Color.Transparent;
            EffectBright_Track.ForeColor = Color.Transparent;
            Volume_Track.ForeColor = Color.Transparent;
            VolumeFadeIn_Track.ForeColor = Color.Transparent;
            VolumeFadeOut_Track.ForeColor = Color.Transparent;
            Transparency_Track.ForeColor = Color.Transparent;
            TranFadeOut_Track.ForeColor = Color.Transparent;
            TranFadeIn_Track.ForeColor = Color.Transparent;

            VolumeValueLab.BackColor = Color.Transparent;
            PlayerTimeLab.BackColor = Color.Transparent;
            ImgPreList.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Gettings the vlume tagle in the table -vlume/or the volume label is displayed.
        /// </summary>
        private Timer _timerVolumeValue = new Timer();

        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_SIZE:
                    int index = m.WParam.ToInt32();
                    if (index == 0)
                    {
                        Opacity = 0;
                        StartTimer.Enabled = true;
                    }
                    break;

                case WM_MEDIA_PLAY_CHANGED:
                    play_Progress.Start();
                    PauseBtn.Enabled = true;
                    PauseBtn.Visible = true;
                    StopBtn.Enabled = true;
                    PlayBtn.Visible = false;
                    EditForm_Progress.Enabled = true;
                    EditForm_Progress.MaxValue = ParamLists.GetDuration();
                    EditForm_Progress.Value = ParamLists.GetCurrentTime();
                    break;

                case WM_MEDIA_GET_CROP_INFO:
                    SetCropInfoByDll((int)m.WParam, (int)m.LParam);
                    break;
                case WM_MEDIA_GET_WATERMARK_INFO:
                    SetWatermarkInfoByDll((int)m.WParam, (int)m.LParam);
                    break;
            }
            base.DefWndProc(ref m);
        }

        /// <summary>
        /// Handles the ParentChanged event of the TitleLab control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TitleLab_ParentChanged(object sender, EventArgs e)
        {
            TitleLab.Parent.SizeChanged += TitleLab_TextChanged;

            //Name of the video;clip displaye in the topbar.
            ParamLists.SetLabelCenterInControl(TitleLab, pic_main);
        }

        /// <summary>
        /// Handles the TextChanged event of the TitleLab control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TitleLab_TextChanged(object sender, EventArgs e)
        {
            ParamLists.SetLabelCenterInControl(TitleLab, pic_main);
        }

        /// <summary>
        /// Handles the Click event of the OkBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            StopBtn_Click(StopBtn, EventArgs.Empty);
            for (int index = 0; index < _itemOptions.Count; index++)
            {
                //Only change the effect setting of Viedo file
                if (_items[index].Tag.ToString() == ffPlayer.Video_State.Video.ToString())
                {
                    //Only set even CropW & CropH to make sure the thumbnail image isn't skew
                    var newMediaItemOption = _itemOptions[index];
                    if ((_itemOptions[index].CropW >> 1 << 1) != _itemOptions[index].CropW)
                    {
                        newMediaItemOption.CropW -= 1;
                    }
                    if ((_itemOptions[index].CropH >> 1 << 1) != _itemOptions[index].CropH)
                    {
                        newMediaItemOption.CropH -= 1;
                    }

                    //Store the edited items
                    _items[index].ItemConfigInfo.MediaItemInfo = newMediaItemOption;
                    _items[index].ItemConfigInfo.WatermarkSelect = _itemWaterSelect[index];
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Handles the MouseDown event of the MainImage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UConut.ReleaseCapture();
                UConut.SendMessage(Handle, WM_SYSCOMMAND, SC_MOVE_BY_CAPTION, 0);
            }
        }

        /// <summary>
        /// Handles the Click event of the TabAudioEffectBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TabAudioEffectBtn_Click(object sender, EventArgs e)
        {
            if (TabAudioEffectBtn.Selected)
            {
                return;
            }
            SetTab(TabAudioEffectPanel, TabAudioEffectBtn);
        }

        /// <summary>
        /// Handles the Click event of the TabCropBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TabCropBtn_Click(object sender, EventArgs e)
        {
            SetTab(TabCropPanel, TabCropBtn);
        }

        /// <summary>
        /// Handles the Click event of the TabEffectBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TabEffectBtn_Click(object sender, EventArgs e)
        {
            SetTab(TabEffectPanel, TabEffectBtn);
        }

        /// <summary>
        /// Handles the Click event of the TabWatermarkBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TabWatermarkBtn_Click(object sender, EventArgs e)
        {
            SetTab(TabWatermarkPanel, TabWatermarkBtn);
        }

        private void TabTransitionBtn_Click(object sender, EventArgs e)
        {
            SetTab(TabTransitionPanel, TabTransitionBtn);
        }

        /// <summary>
        /// Handles the Click event of the Tab3DEffectBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Tab3DEffectBtn_Click(object sender, EventArgs e)
        {
            SetTab(Tab3DEffectPanel, Tab3DEffectBtn);
        }

        /// <summary>
        /// Sets the tab.
        /// </summary>
        /// <param name="pan">The pan.</param>
        /// <param name="btn">The BTN.</param>
        private void SetTab(Panel pan, CustControls.ImageButton btn)
        {
            if (btn.Selected)
            {
                return;
            }
            pan.BringToFront();
            foreach (Panel tab in new[] { TabEffectPanel, Tab3DEffectPanel, TabCropPanel, TabAudioEffectPanel, TabWatermarkPanel, TabTransitionPanel })
                tab.Visible = tab == pan;
            TabEffectBtn.Selected = false;
            Tab3DEffectBtn.Selected = false;
            TabCropBtn.Selected = false;
            TabAudioEffectBtn.Selected = false;
            TabWatermarkBtn.Selected = false;
            TabTransitionBtn.Selected = false;
            btn.Selected = true;
        }

        /// <summary>
        /// Handles the Click event of the MinBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MinBtn_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Handles the Click event of the ExitBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            //the components being disposed here, cause some bugs in the parent form.so we only close the form
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handles the FormClosed event of the AdjustmentForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void AdjustmentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopBtn_Click(null, null);
        }

        /// <summary>
        /// Handles the Tick event of the StartTimer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void StartTimer_Tick(object sender, EventArgs e)
        {
            Opacity += 0.5;
            if (Opacity >= 1)
            {
                (sender as Timer).Enabled = false;
            }
        }


        public DialogResult ShowDialog(List<PlayListItem> items, bool is3D = false)
        {
            SetTab(TabCropPanel, TabCropBtn);

            //filter the invalid items before initilize, avoid an IndexOutofRange exception
            _items = new List<PlayListItem>();
            foreach (var item in items)
            {
                if (item.Visible)
                {
                    _items.Add(item);
                }
            }

            _itemOptions = new List<ffPlayer.MediaItem>();
            _itemWaterSelect = new List<int>();
            for (int index = 0; index < _items.Count; index++)
            {
                _itemOptions.Add(_items[index].ItemConfigInfo.MediaItemInfo);
                _itemWaterSelect.Add(_items[index].ItemConfigInfo.WatermarkSelect);
            }

            var result = ShowDialog();

            //Make a new thread to destroy the image in the preview list,to release the resource
            new Thread(ImgPreList.Clear).Start();
            return result;
        }


        private void EditForm_Load(object sender, EventArgs e)
        {
            offset = 0;
            WaterText.ImeMode = ImeMode.On;
            EffectBright_Track.Tag = "Brightness";
            EffectContrast_Track.Tag = "Contrast";
            EffectSaturation_Track.Tag = "Satruation";
            EffectBright_Track.MaxValue = 400;
            EffectContrast_Track.MaxValue = 400;
            EffectSaturation_Track.MaxValue = 400;

            Volume_Track.Tag = "Volume";
            Volume_Track.MaxValue = PublicUntility.ffPlayer.MaxVolume;
            Volume_Track.Value = PublicUntility.ffPlayer.DefaultVolume;

            VolumeFadeIn_Track.Tag = "FadeIn_length";
            VolumeFadeIn_Track.MaxValue = 1000;
            VolumeFadeIn_Track.Value = 0;

            VolumeFadeOut_Track.Tag = "FadeOut_length";
            VolumeFadeOut_Track.MaxValue = 1000;
            VolumeFadeOut_Track.Value = 0;
            
            TranFadeIn_Track.Tag = "Video_FadeIn_len";
            TranFadeIn_Track.MaxValue = 1000;
            TranFadeIn_Track.Value = 0;

            TranFadeOut_Track.Tag = "Video_FadeOut_len";
            TranFadeOut_Track.MaxValue = 1000;
            TranFadeOut_Track.Value = 0;

            Transparency_Track.Value = PublicUntility.ffPlayer.DefaultTransparency;
            EffectDepth_Track.MaxValue = 400;
            EffectDepth_Track.Value = PublicUntility.ffPlayer.DefaultDepthValue*10;

            ViewTypesBox.Tag = "ViewType";
            FieldInfo[] fieldNames = typeof(ffPlayer.ViewTypes).GetFields(BindingFlags.Public | BindingFlags.Static);
            var items = new NewComboboxItem[fieldNames.Length];
            for (int index = 0; index < fieldNames.Length; index++)
            {
                var item = new NewComboboxItem {Value = Convert.ToInt32(fieldNames[index].GetValue(null))};
                item.Text = fieldNames[index].Name.Replace("__", ":").Replace("_", "");
                items[index] = item;
            }
            ViewTypesBox.DisplayMember = "Text";
            ViewTypesBox.ValueMember = "Value";
            ViewTypesBox.DataSource = items;
            ViewTypesBox.SelectedValue = (int)_itemOptions[0].ViewType;

            EffectBox.Tag = "EffectID";
            FieldInfo[] fieldNames_effect = typeof(ffPlayer.Effects).GetFields(BindingFlags.Public | BindingFlags.Static);
            var items_effect = new NewComboboxItem[fieldNames_effect.Length];
            for (int index = 0; index < fieldNames_effect.Length; index++)
            {
                var item = new NewComboboxItem {Value = Convert.ToInt32(fieldNames_effect[index].GetValue(null))};
                item.Text = fieldNames_effect[index].Name.Replace("_", " ");
                items_effect[index] = item;
            }

            EffectBox.DataSource = items_effect;
            EffectBox.DisplayMember = "Text";
            EffectBox.ValueMember = "Value";
            EffectBox.SelectedValue = (int)_itemOptions[0].EffectID;

            if (IMG_Glasses.ImageList.Count > 0)
            {
                EffectBox_3d.ShowImage = true;
            }

            EffectBox_3d.Tag = "EffectID_3d";
            FieldInfo[] fieldNames_effect3D =
                typeof(ffPlayer.Effects_3D).GetFields(BindingFlags.Public | BindingFlags.Static);
            var items_effect3D = new NewComboboxItem[fieldNames_effect3D.Length];
            //access the image collection in "IMG_Glasses",If the image list in "IMG_Glasses" is null
            if (IMG_Glasses.ImageList == null || IMG_Glasses.ImageList.Count <= 0)
            {
                IMG_Glasses.ImageList = new List<Image>();
                IMG_Glasses.ImageList.Add(EffectBox_3d.None);
                IMG_Glasses.ImageList.Add(EffectBox_3d.Redblue);
                IMG_Glasses.ImageList.Add(EffectBox_3d.Greenred);
                IMG_Glasses.ImageList.Add(EffectBox_3d.Yellowblue);
            }
            for (int index = 0; index < fieldNames_effect3D.Length; index++)
            {
                var item = new NewComboboxItem {Value = Convert.ToInt32(fieldNames_effect3D[index].GetValue(null))};
                item.Text = fieldNames_effect3D[index].Name.Replace("_", " ");
                //the index must be within the range of list length
                if (index != 0 && index < IMG_Glasses.ImageList.Count && IMG_Glasses.ImageList[index] != null)
                {
                    item.Image = IMG_Glasses.ImageList[index];
                }
                items_effect3D[index] = item;
            }
            EffectBox_3d.DataSource = items_effect3D;
            EffectBox_3d.DisplayMember = "Text";
            EffectBox_3d.ValueMember = "Value";
            EffectBox_3d.SelectedValue = (int)_itemOptions[0].EffectID_3d;

            try
            {
                for (int index = 0; index < _items.Count; index++)
                {
                    if (_items[index].Tag.ToString() != ffPlayer.Video_State.Video.ToString())
                    {
                        offset++;
                        continue; // Do not add audio files to the preview lists
                    }
                    string thumbnailPath = _items[index].ThumbnailImagePath;
                    if (File.Exists(thumbnailPath))
                    {
                        ImgPreList.AddImage(thumbnailPath);
                    }

                    if (_items[index].Selected)
                    {
                        ImgPreList.SelectedIndex = index - offset;
                    }
                }

                if (ImgPreList.SelectedIndex == -1 && _items.Count > 0)
                {
                    ImgPreList.SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }


        private void ImgPreList_SelectedChanged(object sender, EventArgs e)
        {
            if (ImgPreList.SelectedIndex < _itemOptions.Count && ImgPreList.SelectedIndex >= 0)
            {
                OriginalPanel.Visible = false;
                OutputPanel.Visible = false;
                StopBtn_Click(StopBtn, new EventArgs());
                PlayBtn_Click(PlayBtn, new EventArgs());
                OriginalPanel.Visible = true;
                OutputPanel.Visible = true;
                SetEditData();
                string temp = TitleLab.Text;
                int separatorIndex = temp.IndexOf(": ");
                if (separatorIndex == -1)
                {
                    separatorIndex = temp.Length;
                }
                TitleLab.Text = temp.Substring(0, separatorIndex) + ": " + _items[ImgPreList.SelectedIndex + offset].VideoOutName;
                Graphics gs = CreateGraphics();
                int cut = 0;
                while (gs.MeasureString(TitleLab.Text.Substring(0, TitleLab.Text.Length - cut), TitleLab.Font).Width > 130f)
                {
                    cut++;
                }
                gs.Dispose();

                TitleLab.Text = TitleLab.Text.Substring(0, TitleLab.Text.Length - cut) + (cut > 0 ? ".." : "");
            }
        }
    }
}
