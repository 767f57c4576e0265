namespace Dradalor.Client.VideoToFlash
{
    partial class Edit
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label TitleLab;
        private System.Windows.Forms.Panel TabCropPanel;
        private System.Windows.Forms.Panel TabEffectPanel;
        private System.Windows.Forms.Label ZoomLab;
        private System.Windows.Forms.Label BottomLab;
        private System.Windows.Forms.Label TopLab;
        private System.Windows.Forms.Label RightLab;
        private System.Windows.Forms.Label LeftLab;
        private System.Windows.Forms.NumericUpDown BottomNum;
        private System.Windows.Forms.NumericUpDown TopNum;
        private System.Windows.Forms.NumericUpDown RightNum;
        private System.Windows.Forms.NumericUpDown LeftNum;
        private System.Windows.Forms.ComboBox ViewTypesBox;
        private System.Windows.Forms.ComboBox EffectBox;
        private System.Windows.Forms.Label EffectLab;
        private System.Windows.Forms.Label SaturationLab;
        private System.Windows.Forms.Label ContrastLab;
        private System.Windows.Forms.Label BrightLab;
        private Dradalor.Controls.PlayProgressBar EditForm_Progress;
        private Dradalor.Controls.PlayProgressBar EffectSaturation_Track;
        private Dradalor.Controls.PlayProgressBar EffectContrast_Track;
        private Dradalor.Controls.PlayProgressBar EffectBright_Track;
        private PublicUntility.ImagePreviewList ImgPreList;
        private System.Windows.Forms.Panel OutputPanel;
        private Dradalor.Controls.DoubleBufferedPanel OriginalPanel;
        private System.Windows.Forms.Label PlayerTimeLab;
        private System.Windows.Forms.Timer StartTimer;
        private System.Windows.Forms.Label DepthLab;
        private Dradalor.Controls.PlayProgressBar EffectDepth_Track;
        private System.Windows.Forms.Panel Tab3DEffectPanel;
        private Dradalor.Controls.NewCombobox EffectBox_3d;
        private Dradalor.Controls.LORMETOImageList IMG_Glasses;
        private System.Windows.Forms.Label EffectLab_3d;
        private System.Windows.Forms.Panel TabAudioEffectPanel;
        private Dradalor.Controls.PlayProgressBar Volume_Track;
        private System.Windows.Forms.Label VolumeLab;
        private System.Windows.Forms.Label VolumeFadeInLab;
        private System.Windows.Forms.Label VolumeFadeOutLab;
        private Dradalor.Controls.PlayProgressBar VolumeFadeOut_Track;
        private Dradalor.Controls.PlayProgressBar VolumeFadeIn_Track;
        private System.Windows.Forms.Label ShowFadeOutLab;
        private System.Windows.Forms.Label ShowFadeInLab;
        private System.Windows.Forms.PictureBox ShowFadeOutPic;
        private System.Windows.Forms.PictureBox ShowFadeInPic;
        private System.Windows.Forms.Label VolumeValueLab;
        private System.Windows.Forms.PictureBox pic_playaudio;
        private System.Windows.Forms.Panel TabWatermarkPanel;
        private System.Windows.Forms.Label TransparencyNumLab;
        private Dradalor.Controls.NewRadioButton rbTextType;
        private Dradalor.Controls.NewRadioButton rbImageType;
        private Dradalor.Controls.NewRadioButton rbNone;
        private Dradalor.Controls.PlayProgressBar Transparency_Track;
        private System.Windows.Forms.Label TransparencyLab;
        private System.Windows.Forms.TextBox WaterText;
        private System.Windows.Forms.Timer play_Progress;
        private Dradalor.Controls.NewImageButton PauseBtn;
        private Dradalor.Controls.NewImageButton AntiClockwiseVideoBtn;
        private Dradalor.Controls.NewImageButton ClockwiseVideoBtn;
        private Dradalor.Controls.NewImageButton VerticalVideoBtn;
        private Dradalor.Controls.NewImageButton HorizontalVideoBtn;
        private Dradalor.Controls.NewImageButton StopBtn;
        private Dradalor.Controls.NewImageButton PlayBtn;
        private Dradalor.Controls.NewImageButton btn_audioReset;
        private Dradalor.Controls.NewImageButton OkBtn;
        private Dradalor.Controls.NewImageButton ExitBtn;
        private Dradalor.Controls.NewImageButton MinBtn;
        private Dradalor.Controls.NewImageButton btn_effectReset3D;
        private Dradalor.Controls.NewImageButton EffectResetBtn;
        private Dradalor.Controls.NewImageButton SetFadeOutUpBtn;
        private Dradalor.Controls.NewImageButton SetFadeOutDownBtn;
        private Dradalor.Controls.NewImageButton ApplytoallBtn;
        private Dradalor.Controls.NewImageButton SetFadeInUpBtn;
        private Dradalor.Controls.NewImageButton SetFadeInDownBtn;
        private Dradalor.Controls.NewImageButton CropResetBtn;
        private Dradalor.Controls.NewImageButton btn_subVol;
        private Dradalor.Controls.NewImageButton btn_addVol;
        private Dradalor.Controls.NewImageButton ImageWaterBtn;
        private Dradalor.Controls.NewImageButton WaterFontBtn;
        private CustControls.ImageButton TabCropBtn;
        private CustControls.ImageButton TabAudioEffectBtn;
        private CustControls.ImageButton TabWatermarkBtn;
        private CustControls.ImageButton TabEffectBtn;
        private CustControls.ImageButton Tab3DEffectBtn;
        private CustControls.ImageButton TabTransitionBtn;
        private System.Windows.Forms.Panel TabTransitionPanel;
        private Dradalor.Controls.NewImageButton TranSetFadeInUpBtn;
        private Dradalor.Controls.NewImageButton TranSetFadeInDownBtn;
        private Dradalor.Controls.NewImageButton TranSetFadeOutUpBtn;
        private Dradalor.Controls.NewImageButton TranSetFadeOutDownBtn;
        private System.Windows.Forms.Label TranShowFadeOutLab;
        private System.Windows.Forms.Label TranShowFadeInLab;
        private Dradalor.Controls.NewImageButton btn_TranReset;
        private System.Windows.Forms.PictureBox TranShowFadeOutPic;
        private System.Windows.Forms.PictureBox TranShowFadeInPic;
        private Dradalor.Controls.PlayProgressBar TranFadeOut_Track;
        private Dradalor.Controls.PlayProgressBar TranFadeIn_Track;
        private System.Windows.Forms.Label TranFadeInLab;
        private System.Windows.Forms.Label TranFadeOutLab;
        private Dradalor.Controls.NewImageButton btnHorizontalWatermark;
        private Dradalor.Controls.NewImageButton btnVerticalWatermark;
        private Dradalor.Controls.NewImageButton btnClockwiseWatermark;
        private Dradalor.Controls.NewImageButton btnAntiClockwiseWatermark;
    }
}
