/*
 * Builds the Customize dialog's audio/video encoding, output-format, player, credits and watermark
 * panels, and wires each control's events to a handler.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Dradalor.Controls;
using System.Threading;
using CustControls;
using Microsoft.Win32;
using System.Security.Permissions;   //用于加载flash3
using System.Runtime.InteropServices;//用于加载flash3

namespace Dradalor.Client.VideoToFlash
{
	/// <summary>
	/// 视频编码自定义设置类
	/// </summary>
    public partial class Customize : CustControls.FormBase
    {
        /// <summary>
        /// Layout and ISupportInitialize are suspended before any property is set and resumed at
        /// the end, so layout runs once on the finished settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Dradalor.Controls.NewImageButton.ImageType imageType1 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType2 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType3 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType4 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType5 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType6 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType7 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType8 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType9 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType10 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType11 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType12 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType13 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType14 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType15 = new Dradalor.Controls.NewImageButton.ImageType();
            Dradalor.Controls.NewImageButton.ImageType imageType16 = new Dradalor.Controls.NewImageButton.ImageType();
            this.VideoResolution_Combox = new System.Windows.Forms.ComboBox();
            this.VideoFrameRate_Label = new System.Windows.Forms.Label();
            this.VideoFrameRate_Combox = new System.Windows.Forms.ComboBox();
            this.VideoResolution_Label = new System.Windows.Forms.Label();
            this.VideoEncoder_Combox = new System.Windows.Forms.ComboBox();
            this.VideoBitRate_Label = new System.Windows.Forms.Label();
            this.VideoBitRate_Combox = new System.Windows.Forms.ComboBox();
            this.VideoEncoder_Label = new System.Windows.Forms.Label();
            this.AudioSamleRate_Combox = new System.Windows.Forms.ComboBox();
            this.AudioChannel_Combox = new System.Windows.Forms.ComboBox();
            this.AudioEncoder_Label = new System.Windows.Forms.Label();
            this.AudioEncoder_Combox = new System.Windows.Forms.ComboBox();
            this.AudioBitRate_Combox = new System.Windows.Forms.ComboBox();
            this.AudioSampleRate_Label = new System.Windows.Forms.Label();
            this.AudioChanner_Label = new System.Windows.Forms.Label();
            this.AudioBitRate_Label = new System.Windows.Forms.Label();
            this.Step1_Panel = new System.Windows.Forms.Panel();
            this.Proportional_CheckBox = new Dradalor.Controls.NewCheckButton(this.components);
            this.Height_NumUpDown = new System.Windows.Forms.NumericUpDown();
            this.Width_NumeUpDown = new System.Windows.Forms.NumericUpDown();
            this.Height_Label = new System.Windows.Forms.Label();
            this.Width_Label = new System.Windows.Forms.Label();
            this.VideoSetting_Label = new System.Windows.Forms.Label();
            this.AudioSetting_Label = new System.Windows.Forms.Label();
            this.Profile_comboBox = new System.Windows.Forms.ComboBox();
            this.Profile_Label = new System.Windows.Forms.Label();
            this.Step2_Panel = new System.Windows.Forms.Panel();
            this.GenerateThumbnail_CheckBox = new Dradalor.Controls.NewCheckButton(this.components);
            this.GenerateHTML_CheckBox = new Dradalor.Controls.NewCheckButton(this.components);
            this.Inside_RadioButton = new Dradalor.Controls.NewRadioButton();
            this.OutSide_RadioButton = new Dradalor.Controls.NewRadioButton();
            this.GenerateSWF_Check = new Dradalor.Controls.NewCheckButton(this.components);
            this.GenerateFLV_CheckBox = new Dradalor.Controls.NewCheckButton(this.components);
            this.Step3_Panel = new System.Windows.Forms.Panel();
            this.BackWait_Picture = new System.Windows.Forms.PictureBox();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.Background_IB = new Dradalor.Controls.ColorCustomice();
            this.Preloader_Panel = new System.Windows.Forms.Panel();
            this.Preloader_Group = new Dradalor.Controls.PicGroup();
            this.Preloader_IB = new CustControls.ImageButton();
            this.OptionSetting_IB = new CustControls.ImageButton();
            this.HeadSetting_Panel = new System.Windows.Forms.Panel();
            this.lbl_HeadVisile = new System.Windows.Forms.Label();
            this.Head_ContectChanged_Color_IB = new Dradalor.Controls.ColorCustomice();
            this.Head_ContectChanged_IB = new Dradalor.Controls.NewImageButton();
            this.Head_Image_Delete_IB = new Dradalor.Controls.NewImageButton();
            this.Head_Image_Add_IB = new Dradalor.Controls.NewImageButton();
            this.Head_Duration_Down_IB = new Dradalor.Controls.NewImageButton();
            this.Head_Duration_Up_IB = new Dradalor.Controls.NewImageButton();
            this.Head_BackGroundColor_IB = new Dradalor.Controls.ColorCustomice();
            this.Head_Add_CheckBox = new Dradalor.Controls.NewCheckButton(this.components);
            this.Head_Describevt_TextBox = new System.Windows.Forms.TextBox();
            this.Head_Describevt_Label = new System.Windows.Forms.Label();
            this.Head_Content_Label = new System.Windows.Forms.Label();
            this.Head_Image_TextBox = new System.Windows.Forms.TextBox();
            this.Head_Image_Label = new System.Windows.Forms.Label();
            this.Head_Sec_Label = new System.Windows.Forms.Label();
            this.Head_Duration_TextBox = new System.Windows.Forms.TextBox();
            this.Head_Duration_Label = new System.Windows.Forms.Label();
            this.Head_BackGroundColor_Label = new System.Windows.Forms.Label();
            this.EffectSetting_IB = new CustControls.ImageButton();
            this.DecorateSetting_IB = new CustControls.ImageButton();
            this.HeadSetting_IB = new CustControls.ImageButton();
            this.TailSetting_IB = new CustControls.ImageButton();
            this.PlayerSetting_IB = new CustControls.ImageButton();
            this.DecorateSetting_Panel = new System.Windows.Forms.Panel();
            this.lbl_DecorateVisible = new System.Windows.Forms.Label();
            this.Decorate_Text_ColorIB = new Dradalor.Controls.ColorCustomice();
            this.Decorate_ImageCheck_RadioButton = new Dradalor.Controls.NewRadioButton();
            this.Decorate_TextCheck_RadioButton = new Dradalor.Controls.NewRadioButton();
            this.Decorate_Add_CheckBox = new Dradalor.Controls.NewCheckButton(this.components);
            this.Decorate_TextChange_IB = new Dradalor.Controls.NewImageButton();
            this.Decorate_ImageChange_IB = new Dradalor.Controls.NewImageButton();
            this.Decorate_Url_TextBox = new System.Windows.Forms.TextBox();
            this.Decorate_Url_Label = new System.Windows.Forms.Label();
            this.Decorate_Image_TextBox = new System.Windows.Forms.TextBox();
            this.Decorate_Text_TextBox = new System.Windows.Forms.TextBox();
            this.Background_Label = new System.Windows.Forms.Label();
            this.EffectSetting_Panel = new System.Windows.Forms.Panel();
            this.Effect_Group = new Dradalor.Controls.PicGroup();
            this.OptionSetting_Panel = new System.Windows.Forms.Panel();
            this.Option_Grid = new System.Windows.Forms.PropertyGrid();
            this.PlayerSetting_Panel = new System.Windows.Forms.Panel();
            this.Player_Group = new Dradalor.Controls.PicGroup();
            this.TailSetting_Panel = new System.Windows.Forms.Panel();
            this.lbl_TailVisile = new System.Windows.Forms.Label();
            this.Tail_Content_Color_IB = new Dradalor.Controls.ColorCustomice();
            this.Tail_BackGroundColor_IB = new Dradalor.Controls.ColorCustomice();
            this.Tail_AddCredits_CheckBox = new Dradalor.Controls.NewCheckButton(this.components);
            this.Tail_Content_IB = new Dradalor.Controls.NewImageButton();
            this.Tail_Duration_Up_IB = new Dradalor.Controls.NewImageButton();
            this.Tail_Duration_Down_IB = new Dradalor.Controls.NewImageButton();
            this.Tail_Image_Down_IB = new Dradalor.Controls.NewImageButton();
            this.Tail_Image_Up_IB = new Dradalor.Controls.NewImageButton();
            this.Tail_Describevt_TextBox = new System.Windows.Forms.TextBox();
            this.Tail_Describevt_Label = new System.Windows.Forms.Label();
            this.Tail_Contect_Label = new System.Windows.Forms.Label();
            this.Tail_Image_TextBox = new System.Windows.Forms.TextBox();
            this.Tail_Image_Label = new System.Windows.Forms.Label();
            this.Tail_Sec_Label = new System.Windows.Forms.Label();
            this.Tail_Duration_TextBox = new System.Windows.Forms.TextBox();
            this.Tail_Duration_Label = new System.Windows.Forms.Label();
            this.Tail_BackGroundColor_Label = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SaveAsDefault_Check = new Dradalor.Controls.NewCheckButton(this.components);
            this.OK_IB = new Dradalor.Controls.NewImageButton();
            this.Next_IB = new Dradalor.Controls.NewImageButton();
            this.Back_IB = new Dradalor.Controls.NewImageButton();
            this.Close_IB = new Dradalor.Controls.NewImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            this.Step1_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Height_NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Width_NumeUpDown)).BeginInit();
            this.Step2_Panel.SuspendLayout();
            this.Step3_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackWait_Picture)).BeginInit();
            this.Preloader_Panel.SuspendLayout();
            this.HeadSetting_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Head_ContectChanged_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Head_Image_Delete_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Head_Image_Add_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Head_Duration_Down_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Head_Duration_Up_IB)).BeginInit();
            this.DecorateSetting_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Decorate_TextChange_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Decorate_ImageChange_IB)).BeginInit();
            this.EffectSetting_Panel.SuspendLayout();
            this.OptionSetting_Panel.SuspendLayout();
            this.PlayerSetting_Panel.SuspendLayout();
            this.TailSetting_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tail_Content_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tail_Duration_Up_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tail_Duration_Down_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tail_Image_Down_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tail_Image_Up_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Next_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Back_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_IB)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_min
            // 
            this.btn_min.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Visible = false;
            // 
            // VideoResolution_Combox
            // 
            this.VideoResolution_Combox.BackColor = System.Drawing.Color.White;
            this.VideoResolution_Combox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VideoResolution_Combox.Enabled = false;
            this.VideoResolution_Combox.FormattingEnabled = true;
            this.VideoResolution_Combox.Location = new System.Drawing.Point(314, 287);
            this.VideoResolution_Combox.Name = "VideoResolution_Combox";
            this.VideoResolution_Combox.Size = new System.Drawing.Size(128, 20);
            this.VideoResolution_Combox.TabIndex = 29;
            this.VideoResolution_Combox.Visible = false;
            // 
            // VideoFrameRate_Label
            // 
            this.VideoFrameRate_Label.AutoSize = true;
            this.VideoFrameRate_Label.BackColor = System.Drawing.Color.Transparent;
            this.VideoFrameRate_Label.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VideoFrameRate_Label.ForeColor = System.Drawing.Color.Black;
            this.VideoFrameRate_Label.Location = new System.Drawing.Point(376, 212);
            this.VideoFrameRate_Label.Name = "VideoFrameRate_Label";
            this.VideoFrameRate_Label.Size = new System.Drawing.Size(78, 17);
            this.VideoFrameRate_Label.TabIndex = 25;
            this.VideoFrameRate_Label.Text = "Frame Rate:";
            // 
            // VideoFrameRate_Combox
            // 
            this.VideoFrameRate_Combox.BackColor = System.Drawing.Color.White;
            this.VideoFrameRate_Combox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VideoFrameRate_Combox.FormattingEnabled = true;
            this.VideoFrameRate_Combox.Location = new System.Drawing.Point(460, 206);
            this.VideoFrameRate_Combox.Name = "VideoFrameRate_Combox";
            this.VideoFrameRate_Combox.Size = new System.Drawing.Size(128, 20);
            this.VideoFrameRate_Combox.TabIndex = 11;
            this.VideoFrameRate_Combox.SelectedIndexChanged += new System.EventHandler(this.VideoFrameRate_Combox_SelectedIndexChanged);
            // 
            // VideoResolution_Label
            // 
            this.VideoResolution_Label.AutoSize = true;
            this.VideoResolution_Label.BackColor = System.Drawing.Color.Transparent;
            this.VideoResolution_Label.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VideoResolution_Label.ForeColor = System.Drawing.Color.Black;
            this.VideoResolution_Label.Location = new System.Drawing.Point(248, 293);
            this.VideoResolution_Label.Name = "VideoResolution_Label";
            this.VideoResolution_Label.Size = new System.Drawing.Size(71, 17);
            this.VideoResolution_Label.TabIndex = 26;
            this.VideoResolution_Label.Text = "Resolution:";
            this.VideoResolution_Label.Visible = false;
            // 
            // VideoEncoder_Combox
            // 
            this.VideoEncoder_Combox.BackColor = System.Drawing.Color.White;
            this.VideoEncoder_Combox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VideoEncoder_Combox.FormattingEnabled = true;
            this.VideoEncoder_Combox.Location = new System.Drawing.Point(460, 167);
            this.VideoEncoder_Combox.Name = "VideoEncoder_Combox";
            this.VideoEncoder_Combox.Size = new System.Drawing.Size(128, 20);
            this.VideoEncoder_Combox.TabIndex = 9;
            this.VideoEncoder_Combox.SelectedIndexChanged += new System.EventHandler(this.VideoEncoder_Combox_SelectedIndexChanged);
            // 
            // VideoBitRate_Label
            // 
            this.VideoBitRate_Label.AutoSize = true;
            this.VideoBitRate_Label.BackColor = System.Drawing.Color.Transparent;
            this.VideoBitRate_Label.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VideoBitRate_Label.ForeColor = System.Drawing.Color.Black;
            this.VideoBitRate_Label.Location = new System.Drawing.Point(391, 252);
            this.VideoBitRate_Label.Name = "VideoBitRate_Label";
            this.VideoBitRate_Label.Size = new System.Drawing.Size(58, 17);
            this.VideoBitRate_Label.TabIndex = 24;
            this.VideoBitRate_Label.Text = "Bit Rate:";
            // 
            // VideoBitRate_Combox
            // 
            this.VideoBitRate_Combox.BackColor = System.Drawing.Color.White;
            this.VideoBitRate_Combox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VideoBitRate_Combox.FormattingEnabled = true;
            this.VideoBitRate_Combox.Location = new System.Drawing.Point(460, 249);
            this.VideoBitRate_Combox.Name = "VideoBitRate_Combox";
            this.VideoBitRate_Combox.Size = new System.Drawing.Size(128, 20);
            this.VideoBitRate_Combox.TabIndex = 10;
            this.VideoBitRate_Combox.SelectedIndexChanged += new System.EventHandler(this.VideoBitRate_Combox_SelectedIndexChanged);
            // 
            // VideoEncoder_Label
            // 
            this.VideoEncoder_Label.AutoSize = true;
            this.VideoEncoder_Label.BackColor = System.Drawing.Color.Transparent;
            this.VideoEncoder_Label.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VideoEncoder_Label.ForeColor = System.Drawing.Color.Black;
            this.VideoEncoder_Label.Location = new System.Drawing.Point(376, 173);
            this.VideoEncoder_Label.Name = "VideoEncoder_Label";
            this.VideoEncoder_Label.Size = new System.Drawing.Size(58, 17);
            this.VideoEncoder_Label.TabIndex = 27;
            this.VideoEncoder_Label.Text = "Encoder:";
            // 
            // AudioSamleRate_Combox
            // 
            this.AudioSamleRate_Combox.BackColor = System.Drawing.Color.White;
            this.AudioSamleRate_Combox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AudioSamleRate_Combox.FormattingEnabled = true;
            this.AudioSamleRate_Combox.Location = new System.Drawing.Point(141, 149);
            this.AudioSamleRate_Combox.Name = "AudioSamleRate_Combox";
            this.AudioSamleRate_Combox.Size = new System.Drawing.Size(128, 20);
            this.AudioSamleRate_Combox.TabIndex = 2;
            this.AudioSamleRate_Combox.SelectedIndexChanged += new System.EventHandler(this.AudioSamleRate_Combox_SelectedIndexChanged);
            // 
            // AudioChannel_Combox
            // 
            this.AudioChannel_Combox.BackColor = System.Drawing.Color.White;
            this.AudioChannel_Combox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AudioChannel_Combox.FormattingEnabled = true;
            this.AudioChannel_Combox.Location = new System.Drawing.Point(141, 189);
            this.AudioChannel_Combox.Name = "AudioChannel_Combox";
            this.AudioChannel_Combox.Size = new System.Drawing.Size(128, 20);
            this.AudioChannel_Combox.TabIndex = 3;
            this.AudioChannel_Combox.SelectedIndexChanged += new System.EventHandler(this.AudioChannel_Combox_SelectedIndexChanged);
            // 
            // AudioEncoder_Label
            // 
            this.AudioEncoder_Label.AutoSize = true;
            this.AudioEncoder_Label.BackColor = System.Drawing.Color.Transparent;
            this.AudioEncoder_Label.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.AudioEncoder_Label.ForeColor = System.Drawing.Color.Black;
            this.AudioEncoder_Label.Location = new System.Drawing.Point(82, 108);
            this.AudioEncoder_Label.Name = "AudioEncoder_Label";
            this.AudioEncoder_Label.Size = new System.Drawing.Size(58, 17);
            this.AudioEncoder_Label.TabIndex = 32;
            this.AudioEncoder_Label.Text = "Encoder:";
            // 
            // AudioEncoder_Combox
            // 
            this.AudioEncoder_Combox.BackColor = System.Drawing.Color.White;
            this.AudioEncoder_Combox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AudioEncoder_Combox.FormattingEnabled = true;
            this.AudioEncoder_Combox.Location = new System.Drawing.Point(141, 110);
            this.AudioEncoder_Combox.Name = "AudioEncoder_Combox";
            this.AudioEncoder_Combox.Size = new System.Drawing.Size(128, 20);
            this.AudioEncoder_Combox.TabIndex = 4;
            this.AudioEncoder_Combox.SelectedIndexChanged += new System.EventHandler(this.AudioEncoder_Combox_SelectedIndexChanged);
            // 
            // AudioBitRate_Combox
            // 
            this.AudioBitRate_Combox.BackColor = System.Drawing.Color.White;
            this.AudioBitRate_Combox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AudioBitRate_Combox.FormattingEnabled = true;
            this.AudioBitRate_Combox.Location = new System.Drawing.Point(141, 231);
            this.AudioBitRate_Combox.Name = "AudioBitRate_Combox";
            this.AudioBitRate_Combox.Size = new System.Drawing.Size(128, 20);
            this.AudioBitRate_Combox.TabIndex = 5;
            this.AudioBitRate_Combox.SelectedIndexChanged += new System.EventHandler(this.AudioBitRate_Combox_SelectedIndexChanged);
            // 
            // AudioSampleRate_Label
            // 
            this.AudioSampleRate_Label.AutoSize = true;
            this.AudioSampleRate_Label.BackColor = System.Drawing.Color.Transparent;
            this.AudioSampleRate_Label.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AudioSampleRate_Label.ForeColor = System.Drawing.Color.Black;
            this.AudioSampleRate_Label.Location = new System.Drawing.Point(57, 149);
            this.AudioSampleRate_Label.Name = "AudioSampleRate_Label";
            this.AudioSampleRate_Label.Size = new System.Drawing.Size(83, 17);
            this.AudioSampleRate_Label.TabIndex = 33;
            this.AudioSampleRate_Label.Text = "Sample Rate:";
            // 
            // AudioChanner_Label
            // 
            this.AudioChanner_Label.AutoSize = true;
            this.AudioChanner_Label.BackColor = System.Drawing.Color.Transparent;
            this.AudioChanner_Label.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AudioChanner_Label.ForeColor = System.Drawing.Color.Black;
            this.AudioChanner_Label.Location = new System.Drawing.Point(83, 190);
            this.AudioChanner_Label.Name = "AudioChanner_Label";
            this.AudioChanner_Label.Size = new System.Drawing.Size(57, 17);
            this.AudioChanner_Label.TabIndex = 35;
            this.AudioChanner_Label.Text = "Channel:";
            // 
            // AudioBitRate_Label
            // 
            this.AudioBitRate_Label.AutoSize = true;
            this.AudioBitRate_Label.BackColor = System.Drawing.Color.Transparent;
            this.AudioBitRate_Label.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AudioBitRate_Label.ForeColor = System.Drawing.Color.Black;
            this.AudioBitRate_Label.Location = new System.Drawing.Point(82, 231);
            this.AudioBitRate_Label.Name = "AudioBitRate_Label";
            this.AudioBitRate_Label.Size = new System.Drawing.Size(58, 17);
            this.AudioBitRate_Label.TabIndex = 34;
            this.AudioBitRate_Label.Text = "Bit Rate:";
            // 
            // Step1_Panel
            // 
            this.Step1_Panel.BackColor = System.Drawing.Color.Transparent;
            this.Step1_Panel.Controls.Add(this.Proportional_CheckBox);
            this.Step1_Panel.Controls.Add(this.Height_NumUpDown);
            this.Step1_Panel.Controls.Add(this.Width_NumeUpDown);
            this.Step1_Panel.Controls.Add(this.Height_Label);
            this.Step1_Panel.Controls.Add(this.Width_Label);
            this.Step1_Panel.Controls.Add(this.VideoSetting_Label);
            this.Step1_Panel.Controls.Add(this.AudioSetting_Label);
            this.Step1_Panel.Controls.Add(this.Profile_comboBox);
            this.Step1_Panel.Controls.Add(this.Profile_Label);
            this.Step1_Panel.Controls.Add(this.AudioEncoder_Combox);
            this.Step1_Panel.Controls.Add(this.VideoResolution_Combox);
            this.Step1_Panel.Controls.Add(this.AudioSamleRate_Combox);
            this.Step1_Panel.Controls.Add(this.VideoFrameRate_Label);
            this.Step1_Panel.Controls.Add(this.AudioBitRate_Label);
            this.Step1_Panel.Controls.Add(this.VideoFrameRate_Combox);
            this.Step1_Panel.Controls.Add(this.VideoResolution_Label);
            this.Step1_Panel.Controls.Add(this.AudioChannel_Combox);
            this.Step1_Panel.Controls.Add(this.VideoEncoder_Combox);
            this.Step1_Panel.Controls.Add(this.AudioChanner_Label);
            this.Step1_Panel.Controls.Add(this.VideoBitRate_Label);
            this.Step1_Panel.Controls.Add(this.AudioEncoder_Label);
            this.Step1_Panel.Controls.Add(this.VideoBitRate_Combox);
            this.Step1_Panel.Controls.Add(this.AudioSampleRate_Label);
            this.Step1_Panel.Controls.Add(this.VideoEncoder_Label);
            this.Step1_Panel.Controls.Add(this.AudioBitRate_Combox);
            this.Step1_Panel.Location = new System.Drawing.Point(28, 16);
            this.Step1_Panel.Name = "Step1_Panel";
            this.Step1_Panel.Size = new System.Drawing.Size(613, 313);
            this.Step1_Panel.TabIndex = 40;
            this.Step1_Panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDown);
            // 
            // Proportional_CheckBox
            // 
            this.Proportional_CheckBox.AutoSize = true;
            this.Proportional_CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Proportional_CheckBox.Location = new System.Drawing.Point(428, 116);
            this.Proportional_CheckBox.Name = "Proportional_CheckBox";
            this.Proportional_CheckBox.NoBtnDisabled = null;
            this.Proportional_CheckBox.NoBtnMouseDown = null;
            this.Proportional_CheckBox.NoBtnMouseOn = null;
            this.Proportional_CheckBox.NoBtnNormal = null;
            this.Proportional_CheckBox.Size = new System.Drawing.Size(93, 16);
            this.Proportional_CheckBox.TabIndex = 7;
            this.Proportional_CheckBox.Text = "Proportional";
            this.Proportional_CheckBox.UseVisualStyleBackColor = true;
            this.Proportional_CheckBox.YesBtnDisabled = null;
            this.Proportional_CheckBox.YesBtnMouseDown = null;
            this.Proportional_CheckBox.YesBtnMouseOn = null;
            this.Proportional_CheckBox.YesBtnNormal = null;
            this.Proportional_CheckBox.CheckedChanged += new System.EventHandler(this.Proportional_CheckBox_CheckedChanged);
            // 
            // Height_NumUpDown
            // 
            this.Height_NumUpDown.Location = new System.Drawing.Point(428, 138);
            this.Height_NumUpDown.Maximum = new decimal(new int[] {
            1080,
            0,
            0,
            0});
            this.Height_NumUpDown.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.Height_NumUpDown.Name = "Height_NumUpDown";
            this.Height_NumUpDown.Size = new System.Drawing.Size(120, 21);
            this.Height_NumUpDown.TabIndex = 8;
            this.Height_NumUpDown.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.Height_NumUpDown.ValueChanged += new System.EventHandler(this.Height_NumUpDown_ValueChanged);
            // 
            // Width_NumeUpDown
            // 
            this.Width_NumeUpDown.Location = new System.Drawing.Point(428, 88);
            this.Width_NumeUpDown.Maximum = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.Width_NumeUpDown.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.Width_NumeUpDown.Name = "Width_NumeUpDown";
            this.Width_NumeUpDown.Size = new System.Drawing.Size(120, 21);
            this.Width_NumeUpDown.TabIndex = 6;
            this.Width_NumeUpDown.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.Width_NumeUpDown.ValueChanged += new System.EventHandler(this.Width_NumeUpDown_ValueChanged);
            // 
            // Height_Label
            // 
            this.Height_Label.AutoSize = true;
            this.Height_Label.BackColor = System.Drawing.Color.Transparent;
            this.Height_Label.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Height_Label.ForeColor = System.Drawing.Color.Black;
            this.Height_Label.Location = new System.Drawing.Point(376, 138);
            this.Height_Label.Name = "Height_Label";
            this.Height_Label.Size = new System.Drawing.Size(50, 17);
            this.Height_Label.TabIndex = 45;
            this.Height_Label.Text = "Height:";
            // 
            // Width_Label
            // 
            this.Width_Label.AutoSize = true;
            this.Width_Label.BackColor = System.Drawing.Color.Transparent;
            this.Width_Label.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Width_Label.ForeColor = System.Drawing.Color.Black;
            this.Width_Label.Location = new System.Drawing.Point(376, 87);
            this.Width_Label.Name = "Width_Label";
            this.Width_Label.Size = new System.Drawing.Size(46, 17);
            this.Width_Label.TabIndex = 44;
            this.Width_Label.Text = "Width:";
            // 
            // VideoSetting_Label
            // 
            this.VideoSetting_Label.AutoSize = true;
            this.VideoSetting_Label.BackColor = System.Drawing.Color.Transparent;
            this.VideoSetting_Label.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VideoSetting_Label.ForeColor = System.Drawing.Color.Black;
            this.VideoSetting_Label.Location = new System.Drawing.Point(391, 70);
            this.VideoSetting_Label.Name = "VideoSetting_Label";
            this.VideoSetting_Label.Size = new System.Drawing.Size(82, 17);
            this.VideoSetting_Label.TabIndex = 43;
            this.VideoSetting_Label.Text = "Video Setting";
            // 
            // AudioSetting_Label
            // 
            this.AudioSetting_Label.AutoSize = true;
            this.AudioSetting_Label.BackColor = System.Drawing.Color.Transparent;
            this.AudioSetting_Label.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AudioSetting_Label.ForeColor = System.Drawing.Color.Black;
            this.AudioSetting_Label.Location = new System.Drawing.Point(38, 70);
            this.AudioSetting_Label.Name = "AudioSetting_Label";
            this.AudioSetting_Label.Size = new System.Drawing.Size(82, 17);
            this.AudioSetting_Label.TabIndex = 42;
            this.AudioSetting_Label.Text = "Auido Setting";
            // 
            // Profile_comboBox
            // 
            this.Profile_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Profile_comboBox.FormattingEnabled = true;
            this.Profile_comboBox.Location = new System.Drawing.Point(235, 23);
            this.Profile_comboBox.Name = "Profile_comboBox";
            this.Profile_comboBox.Size = new System.Drawing.Size(207, 20);
            this.Profile_comboBox.TabIndex = 1;
            this.Profile_comboBox.SelectedValueChanged += new System.EventHandler(this.Profile_comboBox_SelectedValueChanged);
            // 
            // Profile_Label
            // 
            this.Profile_Label.AutoSize = true;
            this.Profile_Label.BackColor = System.Drawing.Color.Transparent;
            this.Profile_Label.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Profile_Label.ForeColor = System.Drawing.Color.Black;
            this.Profile_Label.Location = new System.Drawing.Point(176, 24);
            this.Profile_Label.Name = "Profile_Label";
            this.Profile_Label.Size = new System.Drawing.Size(48, 17);
            this.Profile_Label.TabIndex = 40;
            this.Profile_Label.Text = "Profile:";
            // 
            // Step2_Panel
            // 
            this.Step2_Panel.BackColor = System.Drawing.Color.Transparent;
            this.Step2_Panel.Controls.Add(this.GenerateThumbnail_CheckBox);
            this.Step2_Panel.Controls.Add(this.GenerateHTML_CheckBox);
            this.Step2_Panel.Controls.Add(this.Inside_RadioButton);
            this.Step2_Panel.Controls.Add(this.OutSide_RadioButton);
            this.Step2_Panel.Controls.Add(this.GenerateSWF_Check);
            this.Step2_Panel.Controls.Add(this.GenerateFLV_CheckBox);
            this.Step2_Panel.Location = new System.Drawing.Point(5, 70);
            this.Step2_Panel.Name = "Step2_Panel";
            this.Step2_Panel.Size = new System.Drawing.Size(246, 282);
            this.Step2_Panel.TabIndex = 46;
            this.Step2_Panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDown);
            // 
            // GenerateThumbnail_CheckBox
            // 
            this.GenerateThumbnail_CheckBox.AutoSize = true;
            this.GenerateThumbnail_CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GenerateThumbnail_CheckBox.Location = new System.Drawing.Point(81, 238);
            this.GenerateThumbnail_CheckBox.Name = "GenerateThumbnail_CheckBox";
            this.GenerateThumbnail_CheckBox.NoBtnDisabled = null;
            this.GenerateThumbnail_CheckBox.NoBtnMouseDown = null;
            this.GenerateThumbnail_CheckBox.NoBtnMouseOn = null;
            this.GenerateThumbnail_CheckBox.NoBtnNormal = null;
            this.GenerateThumbnail_CheckBox.Size = new System.Drawing.Size(129, 16);
            this.GenerateThumbnail_CheckBox.TabIndex = 60;
            this.GenerateThumbnail_CheckBox.Text = "Generate Thumbnail";
            this.GenerateThumbnail_CheckBox.UseVisualStyleBackColor = true;
            this.GenerateThumbnail_CheckBox.YesBtnDisabled = null;
            this.GenerateThumbnail_CheckBox.YesBtnMouseDown = null;
            this.GenerateThumbnail_CheckBox.YesBtnMouseOn = null;
            this.GenerateThumbnail_CheckBox.YesBtnNormal = null;
            this.GenerateThumbnail_CheckBox.Click += new System.EventHandler(this.GenerateThumbnail_CheckBox_Click);
            // 
            // GenerateHTML_CheckBox
            // 
            this.GenerateHTML_CheckBox.AutoSize = true;
            this.GenerateHTML_CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GenerateHTML_CheckBox.Location = new System.Drawing.Point(81, 187);
            this.GenerateHTML_CheckBox.Name = "GenerateHTML_CheckBox";
            this.GenerateHTML_CheckBox.NoBtnDisabled = null;
            this.GenerateHTML_CheckBox.NoBtnMouseDown = null;
            this.GenerateHTML_CheckBox.NoBtnMouseOn = null;
            this.GenerateHTML_CheckBox.NoBtnNormal = null;
            this.GenerateHTML_CheckBox.Size = new System.Drawing.Size(99, 16);
            this.GenerateHTML_CheckBox.TabIndex = 59;
            this.GenerateHTML_CheckBox.Text = "Generate HTML";
            this.GenerateHTML_CheckBox.UseVisualStyleBackColor = true;
            this.GenerateHTML_CheckBox.YesBtnDisabled = null;
            this.GenerateHTML_CheckBox.YesBtnMouseDown = null;
            this.GenerateHTML_CheckBox.YesBtnMouseOn = null;
            this.GenerateHTML_CheckBox.YesBtnNormal = null;
            this.GenerateHTML_CheckBox.Click += new System.EventHandler(this.GenerateHTML_CheckBox_Click);
            // 
            // Inside_RadioButton
            // 
            this.Inside_RadioButton.AutoSize = true;
            this.Inside_RadioButton.Location = new System.Drawing.Point(111, 105);
            this.Inside_RadioButton.Name = "Inside_RadioButton";
            this.Inside_RadioButton.NoBtnDisabled = null;
            this.Inside_RadioButton.NoBtnMouseDown = null;
            this.Inside_RadioButton.NoBtnMouseOn = null;
            this.Inside_RadioButton.NoBtnNormal = null;
            this.Inside_RadioButton.Size = new System.Drawing.Size(281, 16);
            this.Inside_RadioButton.TabIndex = 58;
            this.Inside_RadioButton.TabStop = true;
            this.Inside_RadioButton.Text = "Embed the video in SWF and play in timeline";
            this.Inside_RadioButton.UseVisualStyleBackColor = true;
            this.Inside_RadioButton.YesBtnDisabled = null;
            this.Inside_RadioButton.YesBtnMouseDown = null;
            this.Inside_RadioButton.YesBtnMouseOn = null;
            this.Inside_RadioButton.YesBtnNormal = null;
            this.Inside_RadioButton.Click += new System.EventHandler(this.Inside_RadioButton_Click);
            // 
            // OutSide_RadioButton
            // 
            this.OutSide_RadioButton.AutoSize = true;
            this.OutSide_RadioButton.Location = new System.Drawing.Point(115, 144);
            this.OutSide_RadioButton.Name = "OutSide_RadioButton";
            this.OutSide_RadioButton.NoBtnDisabled = null;
            this.OutSide_RadioButton.NoBtnMouseDown = null;
            this.OutSide_RadioButton.NoBtnMouseOn = null;
            this.OutSide_RadioButton.NoBtnNormal = null;
            this.OutSide_RadioButton.Size = new System.Drawing.Size(311, 16);
            this.OutSide_RadioButton.TabIndex = 57;
            this.OutSide_RadioButton.TabStop = true;
            this.OutSide_RadioButton.Text = "Play the created external FLV file progressively";
            this.OutSide_RadioButton.UseVisualStyleBackColor = true;
            this.OutSide_RadioButton.YesBtnDisabled = null;
            this.OutSide_RadioButton.YesBtnMouseDown = null;
            this.OutSide_RadioButton.YesBtnMouseOn = null;
            this.OutSide_RadioButton.YesBtnNormal = null;
            this.OutSide_RadioButton.Click += new System.EventHandler(this.OutSide_RadioButton_Click);
            // 
            // GenerateSWF_Check
            // 
            this.GenerateSWF_Check.AutoSize = true;
            this.GenerateSWF_Check.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GenerateSWF_Check.Location = new System.Drawing.Point(80, 63);
            this.GenerateSWF_Check.Name = "GenerateSWF_Check";
            this.GenerateSWF_Check.NoBtnDisabled = null;
            this.GenerateSWF_Check.NoBtnMouseDown = null;
            this.GenerateSWF_Check.NoBtnMouseOn = null;
            this.GenerateSWF_Check.NoBtnNormal = null;
            this.GenerateSWF_Check.Size = new System.Drawing.Size(93, 16);
            this.GenerateSWF_Check.TabIndex = 56;
            this.GenerateSWF_Check.Text = "Generate SWF";
            this.GenerateSWF_Check.UseVisualStyleBackColor = true;
            this.GenerateSWF_Check.YesBtnDisabled = null;
            this.GenerateSWF_Check.YesBtnMouseDown = null;
            this.GenerateSWF_Check.YesBtnMouseOn = null;
            this.GenerateSWF_Check.YesBtnNormal = null;
            this.GenerateSWF_Check.Click += new System.EventHandler(this.GenerateSWF_Check_Click);
            // 
            // GenerateFLV_CheckBox
            // 
            this.GenerateFLV_CheckBox.AutoSize = true;
            this.GenerateFLV_CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GenerateFLV_CheckBox.Location = new System.Drawing.Point(80, 25);
            this.GenerateFLV_CheckBox.Name = "GenerateFLV_CheckBox";
            this.GenerateFLV_CheckBox.NoBtnDisabled = null;
            this.GenerateFLV_CheckBox.NoBtnMouseDown = null;
            this.GenerateFLV_CheckBox.NoBtnMouseOn = null;
            this.GenerateFLV_CheckBox.NoBtnNormal = null;
            this.GenerateFLV_CheckBox.Size = new System.Drawing.Size(93, 16);
            this.GenerateFLV_CheckBox.TabIndex = 55;
            this.GenerateFLV_CheckBox.Text = "Generate FLV";
            this.GenerateFLV_CheckBox.UseVisualStyleBackColor = true;
            this.GenerateFLV_CheckBox.YesBtnDisabled = null;
            this.GenerateFLV_CheckBox.YesBtnMouseDown = null;
            this.GenerateFLV_CheckBox.YesBtnMouseOn = null;
            this.GenerateFLV_CheckBox.YesBtnNormal = null;
            this.GenerateFLV_CheckBox.Click += new System.EventHandler(this.GenerateFLV_CheckBox_Click);
            // 
            // Step3_Panel
            // 
            this.Step3_Panel.Controls.Add(this.Step1_Panel);
            this.Step3_Panel.Controls.Add(this.BackWait_Picture);
            this.Step3_Panel.Controls.Add(this.webBrowser);
            this.Step3_Panel.Controls.Add(this.Background_IB);
            this.Step3_Panel.Controls.Add(this.Preloader_Panel);
            this.Step3_Panel.Controls.Add(this.Preloader_IB);
            this.Step3_Panel.Controls.Add(this.OptionSetting_IB);
            this.Step3_Panel.Controls.Add(this.HeadSetting_Panel);
            this.Step3_Panel.Controls.Add(this.EffectSetting_IB);
            this.Step3_Panel.Controls.Add(this.DecorateSetting_IB);
            this.Step3_Panel.Controls.Add(this.HeadSetting_IB);
            this.Step3_Panel.Controls.Add(this.TailSetting_IB);
            this.Step3_Panel.Controls.Add(this.PlayerSetting_IB);
            this.Step3_Panel.Controls.Add(this.DecorateSetting_Panel);
            this.Step3_Panel.Controls.Add(this.Background_Label);
            this.Step3_Panel.Controls.Add(this.EffectSetting_Panel);
            this.Step3_Panel.Controls.Add(this.OptionSetting_Panel);
            this.Step3_Panel.Controls.Add(this.PlayerSetting_Panel);
            this.Step3_Panel.Location = new System.Drawing.Point(201, 41);
            this.Step3_Panel.Name = "Step3_Panel";
            this.Step3_Panel.Size = new System.Drawing.Size(786, 471);
            this.Step3_Panel.TabIndex = 47;
            this.Step3_Panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDown);
            // 
            // BackWait_Picture
            // 
            this.BackWait_Picture.Location = new System.Drawing.Point(19, 365);
            this.BackWait_Picture.Name = "BackWait_Picture";
            this.BackWait_Picture.Size = new System.Drawing.Size(100, 50);
            this.BackWait_Picture.TabIndex = 109;
            this.BackWait_Picture.TabStop = false;
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new System.Drawing.Point(19, 317);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(67, 33);
            this.webBrowser.TabIndex = 108;
            this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
            // 
            // Background_IB
            // 
            this.Background_IB.Location = new System.Drawing.Point(19, 158);
            this.Background_IB.Name = "Background_IB";
            this.Background_IB.SetColor = System.Drawing.Color.Black;
            this.Background_IB.Size = new System.Drawing.Size(49, 18);
            this.Background_IB.TabIndex = 106;
            this.Background_IB.Text = "colorCustomice1";
            this.Background_IB.UseVisualStyleBackColor = true;
            this.Background_IB.ChangColor += new System.EventHandler(this.Background_IB_ChangColor);
            // 
            // Preloader_Panel
            // 
            this.Preloader_Panel.Controls.Add(this.Preloader_Group);
            this.Preloader_Panel.Location = new System.Drawing.Point(13, 95);
            this.Preloader_Panel.Name = "Preloader_Panel";
            this.Preloader_Panel.Size = new System.Drawing.Size(116, 81);
            this.Preloader_Panel.TabIndex = 85;
            // 
            // Preloader_Group
            // 
            this.Preloader_Group.AllowDrop = true;
            this.Preloader_Group.AutoScroll = true;
            this.Preloader_Group.BackColor = System.Drawing.Color.White;
            this.Preloader_Group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Preloader_Group.HeightGap = 0;
            this.Preloader_Group.HeightInterval = 0;
            this.Preloader_Group.ListSubItem = null;
            this.Preloader_Group.Location = new System.Drawing.Point(0, 0);
            this.Preloader_Group.Name = "Preloader_Group";
            this.Preloader_Group.SelectSubItem = null;
            this.Preloader_Group.Size = new System.Drawing.Size(116, 81);
            this.Preloader_Group.SubItemCount = 0;
            this.Preloader_Group.TabIndex = 0;
            this.Preloader_Group.WithGap = 0;
            this.Preloader_Group.WithInterval = 0;
            // 
            // Preloader_IB
            // 
            this.Preloader_IB.BackColor = System.Drawing.Color.Transparent;
            this.Preloader_IB.Location = new System.Drawing.Point(546, 14);
            this.Preloader_IB.Name = "Preloader_IB";
            this.Preloader_IB.Size = new System.Drawing.Size(60, 23);
            this.Preloader_IB.TabIndex = 104;
            this.Preloader_IB.Click += new System.EventHandler(this.Customize_SettingIB_Click);
            // 
            // OptionSetting_IB
            // 
            this.OptionSetting_IB.BackColor = System.Drawing.Color.Transparent;
            this.OptionSetting_IB.Location = new System.Drawing.Point(248, 14);
            this.OptionSetting_IB.Name = "OptionSetting_IB";
            this.OptionSetting_IB.Size = new System.Drawing.Size(60, 23);
            this.OptionSetting_IB.TabIndex = 103;
            this.OptionSetting_IB.Click += new System.EventHandler(this.Customize_SettingIB_Click);
            // 
            // HeadSetting_Panel
            // 
            this.HeadSetting_Panel.BackColor = System.Drawing.Color.Transparent;
            this.HeadSetting_Panel.Controls.Add(this.lbl_HeadVisile);
            this.HeadSetting_Panel.Controls.Add(this.Head_ContectChanged_Color_IB);
            this.HeadSetting_Panel.Controls.Add(this.Head_ContectChanged_IB);
            this.HeadSetting_Panel.Controls.Add(this.Head_Image_Delete_IB);
            this.HeadSetting_Panel.Controls.Add(this.Head_Image_Add_IB);
            this.HeadSetting_Panel.Controls.Add(this.Head_Duration_Down_IB);
            this.HeadSetting_Panel.Controls.Add(this.Head_Duration_Up_IB);
            this.HeadSetting_Panel.Controls.Add(this.Head_BackGroundColor_IB);
            this.HeadSetting_Panel.Controls.Add(this.Head_Add_CheckBox);
            this.HeadSetting_Panel.Controls.Add(this.Head_Describevt_TextBox);
            this.HeadSetting_Panel.Controls.Add(this.Head_Describevt_Label);
            this.HeadSetting_Panel.Controls.Add(this.Head_Content_Label);
            this.HeadSetting_Panel.Controls.Add(this.Head_Image_TextBox);
            this.HeadSetting_Panel.Controls.Add(this.Head_Image_Label);
            this.HeadSetting_Panel.Controls.Add(this.Head_Sec_Label);
            this.HeadSetting_Panel.Controls.Add(this.Head_Duration_TextBox);
            this.HeadSetting_Panel.Controls.Add(this.Head_Duration_Label);
            this.HeadSetting_Panel.Controls.Add(this.Head_BackGroundColor_Label);
            this.HeadSetting_Panel.Location = new System.Drawing.Point(422, 6);
            this.HeadSetting_Panel.Name = "HeadSetting_Panel";
            this.HeadSetting_Panel.Size = new System.Drawing.Size(356, 263);
            this.HeadSetting_Panel.TabIndex = 88;
            // 
            // lbl_HeadVisile
            // 
            this.lbl_HeadVisile.AutoSize = true;
            this.lbl_HeadVisile.Location = new System.Drawing.Point(259, 210);
            this.lbl_HeadVisile.Name = "lbl_HeadVisile";
            this.lbl_HeadVisile.Size = new System.Drawing.Size(41, 12);
            this.lbl_HeadVisile.TabIndex = 109;
            this.lbl_HeadVisile.Text = "label1";
            this.lbl_HeadVisile.Visible = false;
            // 
            // Head_ContectChanged_Color_IB
            // 
            this.Head_ContectChanged_Color_IB.Location = new System.Drawing.Point(151, 171);
            this.Head_ContectChanged_Color_IB.Name = "Head_ContectChanged_Color_IB";
            this.Head_ContectChanged_Color_IB.SetColor = System.Drawing.Color.Black;
            this.Head_ContectChanged_Color_IB.Size = new System.Drawing.Size(32, 24);
            this.Head_ContectChanged_Color_IB.TabIndex = 108;
            this.Head_ContectChanged_Color_IB.Text = "colorCustomice1";
            this.Head_ContectChanged_Color_IB.UseVisualStyleBackColor = true;
            this.Head_ContectChanged_Color_IB.ChangColor += new System.EventHandler(this.Head_ContectChanged_Color_IB_ChangColor);
            // 
            // Head_ContectChanged_IB
            // 
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.Head_ContectChanged_IB.BackControlImage = imageType1;
            this.Head_ContectChanged_IB.ButtonState = null;
            this.Head_ContectChanged_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Head_ContectChanged_IB.DisabledImage = null;
            this.Head_ContectChanged_IB.DownImage = null;
            this.Head_ContectChanged_IB.HoverImage = null;
            this.Head_ContectChanged_IB.Location = new System.Drawing.Point(115, 173);
            this.Head_ContectChanged_IB.Name = "Head_ContectChanged_IB";
            this.Head_ContectChanged_IB.NormalImage = null;
            this.Head_ContectChanged_IB.SelectedImage = null;
            this.Head_ContectChanged_IB.Size = new System.Drawing.Size(30, 20);
            this.Head_ContectChanged_IB.TabIndex = 102;
            this.Head_ContectChanged_IB.TabStop = false;
            this.Head_ContectChanged_IB.UpImage = null;
            this.Head_ContectChanged_IB.Click += new System.EventHandler(this.Head_ContectChanged_IB_Click);
            // 
            // Head_Image_Delete_IB
            // 
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Head_Image_Delete_IB.BackControlImage = imageType2;
            this.Head_Image_Delete_IB.ButtonState = null;
            this.Head_Image_Delete_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Head_Image_Delete_IB.DisabledImage = null;
            this.Head_Image_Delete_IB.DownImage = null;
            this.Head_Image_Delete_IB.HoverImage = null;
            this.Head_Image_Delete_IB.Location = new System.Drawing.Point(255, 141);
            this.Head_Image_Delete_IB.Name = "Head_Image_Delete_IB";
            this.Head_Image_Delete_IB.NormalImage = null;
            this.Head_Image_Delete_IB.SelectedImage = null;
            this.Head_Image_Delete_IB.Size = new System.Drawing.Size(32, 20);
            this.Head_Image_Delete_IB.TabIndex = 99;
            this.Head_Image_Delete_IB.TabStop = false;
            this.Head_Image_Delete_IB.UpImage = null;
            this.Head_Image_Delete_IB.Click += new System.EventHandler(this.Head_Image_Down_IB_Click);
            // 
            // Head_Image_Add_IB
            // 
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.Head_Image_Add_IB.BackControlImage = imageType3;
            this.Head_Image_Add_IB.ButtonState = null;
            this.Head_Image_Add_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Head_Image_Add_IB.DisabledImage = null;
            this.Head_Image_Add_IB.DownImage = null;
            this.Head_Image_Add_IB.HoverImage = null;
            this.Head_Image_Add_IB.Location = new System.Drawing.Point(221, 141);
            this.Head_Image_Add_IB.Name = "Head_Image_Add_IB";
            this.Head_Image_Add_IB.NormalImage = null;
            this.Head_Image_Add_IB.SelectedImage = null;
            this.Head_Image_Add_IB.Size = new System.Drawing.Size(30, 20);
            this.Head_Image_Add_IB.TabIndex = 98;
            this.Head_Image_Add_IB.TabStop = false;
            this.Head_Image_Add_IB.UpImage = null;
            this.Head_Image_Add_IB.Click += new System.EventHandler(this.Head_Image_Up_IB_Click);
            // 
            // Head_Duration_Down_IB
            // 
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.Head_Duration_Down_IB.BackControlImage = imageType4;
            this.Head_Duration_Down_IB.ButtonState = null;
            this.Head_Duration_Down_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Head_Duration_Down_IB.DisabledImage = null;
            this.Head_Duration_Down_IB.DownImage = null;
            this.Head_Duration_Down_IB.HoverImage = null;
            this.Head_Duration_Down_IB.Location = new System.Drawing.Point(221, 114);
            this.Head_Duration_Down_IB.Name = "Head_Duration_Down_IB";
            this.Head_Duration_Down_IB.NormalImage = null;
            this.Head_Duration_Down_IB.SelectedImage = null;
            this.Head_Duration_Down_IB.Size = new System.Drawing.Size(35, 10);
            this.Head_Duration_Down_IB.TabIndex = 97;
            this.Head_Duration_Down_IB.TabStop = false;
            this.Head_Duration_Down_IB.UpImage = null;
            this.Head_Duration_Down_IB.Click += new System.EventHandler(this.Head_Duration_Down_IB_Click);
            // 
            // Head_Duration_Up_IB
            // 
            imageType5.DisableImage = null;
            imageType5.DownImage = null;
            imageType5.HoverImage = null;
            imageType5.NormalImage = null;
            imageType5.UpImage = null;
            this.Head_Duration_Up_IB.BackControlImage = imageType5;
            this.Head_Duration_Up_IB.ButtonState = null;
            this.Head_Duration_Up_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Head_Duration_Up_IB.DisabledImage = null;
            this.Head_Duration_Up_IB.DownImage = null;
            this.Head_Duration_Up_IB.HoverImage = null;
            this.Head_Duration_Up_IB.Location = new System.Drawing.Point(221, 101);
            this.Head_Duration_Up_IB.Name = "Head_Duration_Up_IB";
            this.Head_Duration_Up_IB.NormalImage = null;
            this.Head_Duration_Up_IB.SelectedImage = null;
            this.Head_Duration_Up_IB.Size = new System.Drawing.Size(35, 10);
            this.Head_Duration_Up_IB.TabIndex = 96;
            this.Head_Duration_Up_IB.TabStop = false;
            this.Head_Duration_Up_IB.UpImage = null;
            this.Head_Duration_Up_IB.Click += new System.EventHandler(this.Head_Duration_Up_IB_Click);
            // 
            // Head_BackGroundColor_IB
            // 
            this.Head_BackGroundColor_IB.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Head_BackGroundColor_IB.Location = new System.Drawing.Point(131, 67);
            this.Head_BackGroundColor_IB.Name = "Head_BackGroundColor_IB";
            this.Head_BackGroundColor_IB.SetColor = System.Drawing.Color.MintCream;
            this.Head_BackGroundColor_IB.Size = new System.Drawing.Size(75, 23);
            this.Head_BackGroundColor_IB.TabIndex = 95;
            this.Head_BackGroundColor_IB.Text = "colorCustomice1";
            this.Head_BackGroundColor_IB.UseVisualStyleBackColor = true;
            this.Head_BackGroundColor_IB.ChangColor += new System.EventHandler(this.Head_BackGroundColor_IB_ChangColor);
            // 
            // Head_Add_CheckBox
            // 
            this.Head_Add_CheckBox.AutoSize = true;
            this.Head_Add_CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Head_Add_CheckBox.Location = new System.Drawing.Point(27, 20);
            this.Head_Add_CheckBox.Name = "Head_Add_CheckBox";
            this.Head_Add_CheckBox.NoBtnDisabled = null;
            this.Head_Add_CheckBox.NoBtnMouseDown = null;
            this.Head_Add_CheckBox.NoBtnMouseOn = null;
            this.Head_Add_CheckBox.NoBtnNormal = null;
            this.Head_Add_CheckBox.Size = new System.Drawing.Size(87, 16);
            this.Head_Add_CheckBox.TabIndex = 94;
            this.Head_Add_CheckBox.Text = "Add Credits";
            this.Head_Add_CheckBox.UseVisualStyleBackColor = true;
            this.Head_Add_CheckBox.YesBtnDisabled = null;
            this.Head_Add_CheckBox.YesBtnMouseDown = null;
            this.Head_Add_CheckBox.YesBtnMouseOn = null;
            this.Head_Add_CheckBox.YesBtnNormal = null;
            this.Head_Add_CheckBox.Click += new System.EventHandler(this.Head_Add_CheckBox_Click);
            // 
            // Head_Describevt_TextBox
            // 
            this.Head_Describevt_TextBox.BackColor = System.Drawing.Color.MintCream;
            this.Head_Describevt_TextBox.ForeColor = System.Drawing.SystemColors.MenuText;
            this.Head_Describevt_TextBox.Location = new System.Drawing.Point(27, 229);
            this.Head_Describevt_TextBox.MaxLength = 250;
            this.Head_Describevt_TextBox.Multiline = true;
            this.Head_Describevt_TextBox.Name = "Head_Describevt_TextBox";
            this.Head_Describevt_TextBox.Size = new System.Drawing.Size(311, 40);
            this.Head_Describevt_TextBox.TabIndex = 75;
            this.Head_Describevt_TextBox.TextChanged += new System.EventHandler(this.Head_Describevt_TextBox_TextChanged);
            this.Head_Describevt_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tail_Describevt_TextBox_KeyPress);
            this.Head_Describevt_TextBox.Leave += new System.EventHandler(this.Head_Describevt_TextBox_Leave);
            // 
            // Head_Describevt_Label
            // 
            this.Head_Describevt_Label.AutoSize = true;
            this.Head_Describevt_Label.Location = new System.Drawing.Point(25, 212);
            this.Head_Describevt_Label.Name = "Head_Describevt_Label";
            this.Head_Describevt_Label.Size = new System.Drawing.Size(221, 12);
            this.Head_Describevt_Label.TabIndex = 74;
            this.Head_Describevt_Label.Text = "(Maxinum number of characters : 250)";
            // 
            // Head_Content_Label
            // 
            this.Head_Content_Label.AutoSize = true;
            this.Head_Content_Label.Location = new System.Drawing.Point(62, 181);
            this.Head_Content_Label.Name = "Head_Content_Label";
            this.Head_Content_Label.Size = new System.Drawing.Size(53, 12);
            this.Head_Content_Label.TabIndex = 72;
            this.Head_Content_Label.Text = "Content:";
            // 
            // Head_Image_TextBox
            // 
            this.Head_Image_TextBox.Location = new System.Drawing.Point(119, 140);
            this.Head_Image_TextBox.Name = "Head_Image_TextBox";
            this.Head_Image_TextBox.ReadOnly = true;
            this.Head_Image_TextBox.Size = new System.Drawing.Size(100, 21);
            this.Head_Image_TextBox.TabIndex = 69;
            this.Head_Image_TextBox.TextChanged += new System.EventHandler(this.Head_Image_TextBox_TextChanged);
            // 
            // Head_Image_Label
            // 
            this.Head_Image_Label.AutoSize = true;
            this.Head_Image_Label.Location = new System.Drawing.Point(74, 143);
            this.Head_Image_Label.Name = "Head_Image_Label";
            this.Head_Image_Label.Size = new System.Drawing.Size(41, 12);
            this.Head_Image_Label.TabIndex = 68;
            this.Head_Image_Label.Text = "Image:";
            // 
            // Head_Sec_Label
            // 
            this.Head_Sec_Label.AutoSize = true;
            this.Head_Sec_Label.Location = new System.Drawing.Point(259, 106);
            this.Head_Sec_Label.Name = "Head_Sec_Label";
            this.Head_Sec_Label.Size = new System.Drawing.Size(65, 12);
            this.Head_Sec_Label.TabIndex = 67;
            this.Head_Sec_Label.Text = "Sec(1~300)";
            // 
            // Head_Duration_TextBox
            // 
            this.Head_Duration_TextBox.Location = new System.Drawing.Point(119, 103);
            this.Head_Duration_TextBox.MaxLength = 300;
            this.Head_Duration_TextBox.Name = "Head_Duration_TextBox";
            this.Head_Duration_TextBox.Size = new System.Drawing.Size(100, 21);
            this.Head_Duration_TextBox.TabIndex = 64;
            this.Head_Duration_TextBox.Text = "1";
            this.Head_Duration_TextBox.TextChanged += new System.EventHandler(this.Head_Duration_TextBox_TextChanged);
            this.Head_Duration_TextBox.Leave += new System.EventHandler(this.Head_Duration_TextBox_Leave);
            // 
            // Head_Duration_Label
            // 
            this.Head_Duration_Label.AutoSize = true;
            this.Head_Duration_Label.Location = new System.Drawing.Point(56, 106);
            this.Head_Duration_Label.Name = "Head_Duration_Label";
            this.Head_Duration_Label.Size = new System.Drawing.Size(59, 12);
            this.Head_Duration_Label.TabIndex = 63;
            this.Head_Duration_Label.Text = "Duration:";
            // 
            // Head_BackGroundColor_Label
            // 
            this.Head_BackGroundColor_Label.AutoSize = true;
            this.Head_BackGroundColor_Label.Location = new System.Drawing.Point(25, 72);
            this.Head_BackGroundColor_Label.Name = "Head_BackGroundColor_Label";
            this.Head_BackGroundColor_Label.Size = new System.Drawing.Size(101, 12);
            this.Head_BackGroundColor_Label.TabIndex = 62;
            this.Head_BackGroundColor_Label.Text = "BackGroundColor:";
            // 
            // EffectSetting_IB
            // 
            this.EffectSetting_IB.BackColor = System.Drawing.Color.Transparent;
            this.EffectSetting_IB.Location = new System.Drawing.Point(307, 14);
            this.EffectSetting_IB.Name = "EffectSetting_IB";
            this.EffectSetting_IB.Size = new System.Drawing.Size(60, 23);
            this.EffectSetting_IB.TabIndex = 102;
            this.EffectSetting_IB.Click += new System.EventHandler(this.Customize_SettingIB_Click);
            // 
            // DecorateSetting_IB
            // 
            this.DecorateSetting_IB.BackColor = System.Drawing.Color.Transparent;
            this.DecorateSetting_IB.Location = new System.Drawing.Point(367, 14);
            this.DecorateSetting_IB.Name = "DecorateSetting_IB";
            this.DecorateSetting_IB.Size = new System.Drawing.Size(60, 23);
            this.DecorateSetting_IB.TabIndex = 101;
            this.DecorateSetting_IB.Click += new System.EventHandler(this.Customize_SettingIB_Click);
            // 
            // HeadSetting_IB
            // 
            this.HeadSetting_IB.BackColor = System.Drawing.Color.Transparent;
            this.HeadSetting_IB.Location = new System.Drawing.Point(427, 14);
            this.HeadSetting_IB.Name = "HeadSetting_IB";
            this.HeadSetting_IB.Size = new System.Drawing.Size(60, 23);
            this.HeadSetting_IB.TabIndex = 100;
            this.HeadSetting_IB.Click += new System.EventHandler(this.Customize_SettingIB_Click);
            // 
            // TailSetting_IB
            // 
            this.TailSetting_IB.BackColor = System.Drawing.Color.Transparent;
            this.TailSetting_IB.Location = new System.Drawing.Point(486, 14);
            this.TailSetting_IB.Name = "TailSetting_IB";
            this.TailSetting_IB.Size = new System.Drawing.Size(60, 23);
            this.TailSetting_IB.TabIndex = 99;
            this.TailSetting_IB.Click += new System.EventHandler(this.Customize_SettingIB_Click);
            // 
            // PlayerSetting_IB
            // 
            this.PlayerSetting_IB.BackColor = System.Drawing.Color.Transparent;
            this.PlayerSetting_IB.Location = new System.Drawing.Point(188, 14);
            this.PlayerSetting_IB.Name = "PlayerSetting_IB";
            this.PlayerSetting_IB.Selected = true;
            this.PlayerSetting_IB.Size = new System.Drawing.Size(60, 23);
            this.PlayerSetting_IB.TabIndex = 98;
            this.PlayerSetting_IB.Click += new System.EventHandler(this.Customize_SettingIB_Click);
            // 
            // DecorateSetting_Panel
            // 
            this.DecorateSetting_Panel.BackColor = System.Drawing.Color.Transparent;
            this.DecorateSetting_Panel.Controls.Add(this.lbl_DecorateVisible);
            this.DecorateSetting_Panel.Controls.Add(this.Decorate_Text_ColorIB);
            this.DecorateSetting_Panel.Controls.Add(this.Decorate_ImageCheck_RadioButton);
            this.DecorateSetting_Panel.Controls.Add(this.Decorate_TextCheck_RadioButton);
            this.DecorateSetting_Panel.Controls.Add(this.Decorate_Add_CheckBox);
            this.DecorateSetting_Panel.Controls.Add(this.Decorate_TextChange_IB);
            this.DecorateSetting_Panel.Controls.Add(this.Decorate_ImageChange_IB);
            this.DecorateSetting_Panel.Controls.Add(this.Decorate_Url_TextBox);
            this.DecorateSetting_Panel.Controls.Add(this.Decorate_Url_Label);
            this.DecorateSetting_Panel.Controls.Add(this.Decorate_Image_TextBox);
            this.DecorateSetting_Panel.Controls.Add(this.Decorate_Text_TextBox);
            this.DecorateSetting_Panel.Location = new System.Drawing.Point(414, 275);
            this.DecorateSetting_Panel.Name = "DecorateSetting_Panel";
            this.DecorateSetting_Panel.Size = new System.Drawing.Size(372, 190);
            this.DecorateSetting_Panel.TabIndex = 87;
            // 
            // lbl_DecorateVisible
            // 
            this.lbl_DecorateVisible.AutoSize = true;
            this.lbl_DecorateVisible.Location = new System.Drawing.Point(291, 165);
            this.lbl_DecorateVisible.Name = "lbl_DecorateVisible";
            this.lbl_DecorateVisible.Size = new System.Drawing.Size(41, 12);
            this.lbl_DecorateVisible.TabIndex = 108;
            this.lbl_DecorateVisible.Text = "label1";
            this.lbl_DecorateVisible.Visible = false;
            // 
            // Decorate_Text_ColorIB
            // 
            this.Decorate_Text_ColorIB.Location = new System.Drawing.Point(281, 68);
            this.Decorate_Text_ColorIB.Name = "Decorate_Text_ColorIB";
            this.Decorate_Text_ColorIB.SetColor = System.Drawing.Color.White;
            this.Decorate_Text_ColorIB.Size = new System.Drawing.Size(32, 24);
            this.Decorate_Text_ColorIB.TabIndex = 107;
            this.Decorate_Text_ColorIB.Text = "colorCustomice1";
            this.Decorate_Text_ColorIB.UseVisualStyleBackColor = true;
            this.Decorate_Text_ColorIB.ChangColor += new System.EventHandler(this.Decorate_Text_ColorIB_ChangColor);
            // 
            // Decorate_ImageCheck_RadioButton
            // 
            this.Decorate_ImageCheck_RadioButton.AutoSize = true;
            this.Decorate_ImageCheck_RadioButton.Location = new System.Drawing.Point(49, 121);
            this.Decorate_ImageCheck_RadioButton.Name = "Decorate_ImageCheck_RadioButton";
            this.Decorate_ImageCheck_RadioButton.NoBtnDisabled = null;
            this.Decorate_ImageCheck_RadioButton.NoBtnMouseDown = null;
            this.Decorate_ImageCheck_RadioButton.NoBtnMouseOn = null;
            this.Decorate_ImageCheck_RadioButton.NoBtnNormal = null;
            this.Decorate_ImageCheck_RadioButton.Size = new System.Drawing.Size(53, 16);
            this.Decorate_ImageCheck_RadioButton.TabIndex = 95;
            this.Decorate_ImageCheck_RadioButton.TabStop = true;
            this.Decorate_ImageCheck_RadioButton.Text = "Image";
            this.Decorate_ImageCheck_RadioButton.UseVisualStyleBackColor = true;
            this.Decorate_ImageCheck_RadioButton.YesBtnDisabled = null;
            this.Decorate_ImageCheck_RadioButton.YesBtnMouseDown = null;
            this.Decorate_ImageCheck_RadioButton.YesBtnMouseOn = null;
            this.Decorate_ImageCheck_RadioButton.YesBtnNormal = null;
            this.Decorate_ImageCheck_RadioButton.CheckedChanged += new System.EventHandler(this.Decorate_ImageCheck_RadioButton_CheckedChanged);
            this.Decorate_ImageCheck_RadioButton.Click += new System.EventHandler(this.Decorate_TextCheck_RadioButton_CheckedChanged);
            // 
            // Decorate_TextCheck_RadioButton
            // 
            this.Decorate_TextCheck_RadioButton.AutoSize = true;
            this.Decorate_TextCheck_RadioButton.Location = new System.Drawing.Point(48, 73);
            this.Decorate_TextCheck_RadioButton.Name = "Decorate_TextCheck_RadioButton";
            this.Decorate_TextCheck_RadioButton.NoBtnDisabled = null;
            this.Decorate_TextCheck_RadioButton.NoBtnMouseDown = null;
            this.Decorate_TextCheck_RadioButton.NoBtnMouseOn = null;
            this.Decorate_TextCheck_RadioButton.NoBtnNormal = null;
            this.Decorate_TextCheck_RadioButton.Size = new System.Drawing.Size(47, 16);
            this.Decorate_TextCheck_RadioButton.TabIndex = 94;
            this.Decorate_TextCheck_RadioButton.TabStop = true;
            this.Decorate_TextCheck_RadioButton.Text = "Text";
            this.Decorate_TextCheck_RadioButton.UseVisualStyleBackColor = true;
            this.Decorate_TextCheck_RadioButton.YesBtnDisabled = null;
            this.Decorate_TextCheck_RadioButton.YesBtnMouseDown = null;
            this.Decorate_TextCheck_RadioButton.YesBtnMouseOn = null;
            this.Decorate_TextCheck_RadioButton.YesBtnNormal = null;
            this.Decorate_TextCheck_RadioButton.Click += new System.EventHandler(this.Decorate_TextCheck_RadioButton_CheckedChanged);
            // 
            // Decorate_Add_CheckBox
            // 
            this.Decorate_Add_CheckBox.AutoSize = true;
            this.Decorate_Add_CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Decorate_Add_CheckBox.Location = new System.Drawing.Point(23, 20);
            this.Decorate_Add_CheckBox.Name = "Decorate_Add_CheckBox";
            this.Decorate_Add_CheckBox.NoBtnDisabled = null;
            this.Decorate_Add_CheckBox.NoBtnMouseDown = null;
            this.Decorate_Add_CheckBox.NoBtnMouseOn = null;
            this.Decorate_Add_CheckBox.NoBtnNormal = null;
            this.Decorate_Add_CheckBox.Size = new System.Drawing.Size(99, 16);
            this.Decorate_Add_CheckBox.TabIndex = 93;
            this.Decorate_Add_CheckBox.Text = "Add Watermark";
            this.Decorate_Add_CheckBox.UseVisualStyleBackColor = true;
            this.Decorate_Add_CheckBox.YesBtnDisabled = null;
            this.Decorate_Add_CheckBox.YesBtnMouseDown = null;
            this.Decorate_Add_CheckBox.YesBtnMouseOn = null;
            this.Decorate_Add_CheckBox.YesBtnNormal = null;
            this.Decorate_Add_CheckBox.Click += new System.EventHandler(this.Decorate_Add_CheckBox_Click);
            // 
            // Decorate_TextChange_IB
            // 
            imageType6.DisableImage = null;
            imageType6.DownImage = null;
            imageType6.HoverImage = null;
            imageType6.NormalImage = null;
            imageType6.UpImage = null;
            this.Decorate_TextChange_IB.BackControlImage = imageType6;
            this.Decorate_TextChange_IB.ButtonState = null;
            this.Decorate_TextChange_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Decorate_TextChange_IB.DisabledImage = null;
            this.Decorate_TextChange_IB.DownImage = null;
            this.Decorate_TextChange_IB.HoverImage = null;
            this.Decorate_TextChange_IB.Location = new System.Drawing.Point(243, 68);
            this.Decorate_TextChange_IB.Name = "Decorate_TextChange_IB";
            this.Decorate_TextChange_IB.NormalImage = null;
            this.Decorate_TextChange_IB.SelectedImage = null;
            this.Decorate_TextChange_IB.Size = new System.Drawing.Size(32, 24);
            this.Decorate_TextChange_IB.TabIndex = 92;
            this.Decorate_TextChange_IB.TabStop = false;
            this.Decorate_TextChange_IB.UpImage = null;
            this.Decorate_TextChange_IB.Click += new System.EventHandler(this.Decorate_TextChange_IB_Click);
            // 
            // Decorate_ImageChange_IB
            // 
            imageType7.DisableImage = null;
            imageType7.DownImage = null;
            imageType7.HoverImage = null;
            imageType7.NormalImage = null;
            imageType7.UpImage = null;
            this.Decorate_ImageChange_IB.BackControlImage = imageType7;
            this.Decorate_ImageChange_IB.ButtonState = null;
            this.Decorate_ImageChange_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Decorate_ImageChange_IB.DisabledImage = null;
            this.Decorate_ImageChange_IB.DownImage = null;
            this.Decorate_ImageChange_IB.HoverImage = null;
            this.Decorate_ImageChange_IB.Location = new System.Drawing.Point(243, 119);
            this.Decorate_ImageChange_IB.Name = "Decorate_ImageChange_IB";
            this.Decorate_ImageChange_IB.NormalImage = null;
            this.Decorate_ImageChange_IB.SelectedImage = null;
            this.Decorate_ImageChange_IB.Size = new System.Drawing.Size(32, 21);
            this.Decorate_ImageChange_IB.TabIndex = 90;
            this.Decorate_ImageChange_IB.TabStop = false;
            this.Decorate_ImageChange_IB.UpImage = null;
            this.Decorate_ImageChange_IB.Click += new System.EventHandler(this.Decorate_ImageChange_IB_Click);
            // 
            // Decorate_Url_TextBox
            // 
            this.Decorate_Url_TextBox.Location = new System.Drawing.Point(119, 160);
            this.Decorate_Url_TextBox.Name = "Decorate_Url_TextBox";
            this.Decorate_Url_TextBox.Size = new System.Drawing.Size(157, 21);
            this.Decorate_Url_TextBox.TabIndex = 73;
            this.Decorate_Url_TextBox.Text = "http://";
            this.Decorate_Url_TextBox.TextChanged += new System.EventHandler(this.Decorate_Url_TextBox_TextChanged);
            // 
            // Decorate_Url_Label
            // 
            this.Decorate_Url_Label.AutoSize = true;
            this.Decorate_Url_Label.Location = new System.Drawing.Point(85, 165);
            this.Decorate_Url_Label.Name = "Decorate_Url_Label";
            this.Decorate_Url_Label.Size = new System.Drawing.Size(29, 12);
            this.Decorate_Url_Label.TabIndex = 72;
            this.Decorate_Url_Label.Text = "Url:";
            // 
            // Decorate_Image_TextBox
            // 
            this.Decorate_Image_TextBox.Location = new System.Drawing.Point(119, 119);
            this.Decorate_Image_TextBox.Name = "Decorate_Image_TextBox";
            this.Decorate_Image_TextBox.Size = new System.Drawing.Size(120, 21);
            this.Decorate_Image_TextBox.TabIndex = 70;
            // 
            // Decorate_Text_TextBox
            // 
            this.Decorate_Text_TextBox.BackColor = System.Drawing.Color.Black;
            this.Decorate_Text_TextBox.Location = new System.Drawing.Point(119, 71);
            this.Decorate_Text_TextBox.Name = "Decorate_Text_TextBox";
            this.Decorate_Text_TextBox.Size = new System.Drawing.Size(120, 21);
            this.Decorate_Text_TextBox.TabIndex = 66;
            this.Decorate_Text_TextBox.TextChanged += new System.EventHandler(this.Decorate_Text_TextBox_TextChanged);
            this.Decorate_Text_TextBox.Leave += new System.EventHandler(this.Decorate_Text_TextBox_Leave);
            // 
            // Background_Label
            // 
            this.Background_Label.AutoSize = true;
            this.Background_Label.BackColor = System.Drawing.Color.Transparent;
            this.Background_Label.ForeColor = System.Drawing.Color.Black;
            this.Background_Label.Location = new System.Drawing.Point(15, 143);
            this.Background_Label.Name = "Background_Label";
            this.Background_Label.Size = new System.Drawing.Size(71, 12);
            this.Background_Label.TabIndex = 77;
            this.Background_Label.Text = "Background:";
            // 
            // EffectSetting_Panel
            // 
            this.EffectSetting_Panel.Controls.Add(this.Effect_Group);
            this.EffectSetting_Panel.Location = new System.Drawing.Point(13, 24);
            this.EffectSetting_Panel.Name = "EffectSetting_Panel";
            this.EffectSetting_Panel.Size = new System.Drawing.Size(37, 18);
            this.EffectSetting_Panel.TabIndex = 86;
            // 
            // Effect_Group
            // 
            this.Effect_Group.AllowDrop = true;
            this.Effect_Group.AutoScroll = true;
            this.Effect_Group.BackColor = System.Drawing.Color.White;
            this.Effect_Group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Effect_Group.HeightGap = 0;
            this.Effect_Group.HeightInterval = 0;
            this.Effect_Group.ListSubItem = null;
            this.Effect_Group.Location = new System.Drawing.Point(0, 0);
            this.Effect_Group.Name = "Effect_Group";
            this.Effect_Group.SelectSubItem = null;
            this.Effect_Group.Size = new System.Drawing.Size(37, 18);
            this.Effect_Group.SubItemCount = 0;
            this.Effect_Group.TabIndex = 0;
            this.Effect_Group.WithGap = 5;
            this.Effect_Group.WithInterval = 15;
            // 
            // OptionSetting_Panel
            // 
            this.OptionSetting_Panel.Controls.Add(this.Option_Grid);
            this.OptionSetting_Panel.Location = new System.Drawing.Point(14, 249);
            this.OptionSetting_Panel.Name = "OptionSetting_Panel";
            this.OptionSetting_Panel.Size = new System.Drawing.Size(54, 37);
            this.OptionSetting_Panel.TabIndex = 85;
            // 
            // Option_Grid
            // 
            this.Option_Grid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.Option_Grid.HelpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.Option_Grid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.Option_Grid.Location = new System.Drawing.Point(5, 2);
            this.Option_Grid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Option_Grid.Name = "Option_Grid";
            this.Option_Grid.Size = new System.Drawing.Size(52, 71);
            this.Option_Grid.TabIndex = 8;
            this.Option_Grid.ToolbarVisible = false;
            this.Option_Grid.Visible = false;
            this.Option_Grid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.Option_Grid_PropertyValueChanged);
            // 
            // PlayerSetting_Panel
            // 
            this.PlayerSetting_Panel.Controls.Add(this.Player_Group);
            this.PlayerSetting_Panel.Location = new System.Drawing.Point(19, 48);
            this.PlayerSetting_Panel.Name = "PlayerSetting_Panel";
            this.PlayerSetting_Panel.Size = new System.Drawing.Size(26, 36);
            this.PlayerSetting_Panel.TabIndex = 84;
            // 
            // Player_Group
            // 
            this.Player_Group.AllowDrop = true;
            this.Player_Group.AutoScroll = true;
            this.Player_Group.BackColor = System.Drawing.Color.White;
            this.Player_Group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Player_Group.HeightGap = 0;
            this.Player_Group.HeightInterval = 0;
            this.Player_Group.ListSubItem = null;
            this.Player_Group.Location = new System.Drawing.Point(0, 0);
            this.Player_Group.Name = "Player_Group";
            this.Player_Group.SelectSubItem = null;
            this.Player_Group.Size = new System.Drawing.Size(26, 36);
            this.Player_Group.SubItemCount = 0;
            this.Player_Group.TabIndex = 0;
            this.Player_Group.WithGap = 0;
            this.Player_Group.WithInterval = 0;
            // 
            // TailSetting_Panel
            // 
            this.TailSetting_Panel.BackColor = System.Drawing.Color.Transparent;
            this.TailSetting_Panel.Controls.Add(this.lbl_TailVisile);
            this.TailSetting_Panel.Controls.Add(this.Tail_Content_Color_IB);
            this.TailSetting_Panel.Controls.Add(this.Tail_BackGroundColor_IB);
            this.TailSetting_Panel.Controls.Add(this.Tail_AddCredits_CheckBox);
            this.TailSetting_Panel.Controls.Add(this.Tail_Content_IB);
            this.TailSetting_Panel.Controls.Add(this.Tail_Duration_Up_IB);
            this.TailSetting_Panel.Controls.Add(this.Tail_Duration_Down_IB);
            this.TailSetting_Panel.Controls.Add(this.Tail_Image_Down_IB);
            this.TailSetting_Panel.Controls.Add(this.Tail_Image_Up_IB);
            this.TailSetting_Panel.Controls.Add(this.Tail_Describevt_TextBox);
            this.TailSetting_Panel.Controls.Add(this.Tail_Describevt_Label);
            this.TailSetting_Panel.Controls.Add(this.Tail_Contect_Label);
            this.TailSetting_Panel.Controls.Add(this.Tail_Image_TextBox);
            this.TailSetting_Panel.Controls.Add(this.Tail_Image_Label);
            this.TailSetting_Panel.Controls.Add(this.Tail_Sec_Label);
            this.TailSetting_Panel.Controls.Add(this.Tail_Duration_TextBox);
            this.TailSetting_Panel.Controls.Add(this.Tail_Duration_Label);
            this.TailSetting_Panel.Controls.Add(this.Tail_BackGroundColor_Label);
            this.TailSetting_Panel.Location = new System.Drawing.Point(26, 369);
            this.TailSetting_Panel.Name = "TailSetting_Panel";
            this.TailSetting_Panel.Size = new System.Drawing.Size(294, 266);
            this.TailSetting_Panel.TabIndex = 89;
            // 
            // lbl_TailVisile
            // 
            this.lbl_TailVisile.AutoSize = true;
            this.lbl_TailVisile.Location = new System.Drawing.Point(249, 210);
            this.lbl_TailVisile.Name = "lbl_TailVisile";
            this.lbl_TailVisile.Size = new System.Drawing.Size(41, 12);
            this.lbl_TailVisile.TabIndex = 110;
            this.lbl_TailVisile.Text = "label1";
            this.lbl_TailVisile.Visible = false;
            // 
            // Tail_Content_Color_IB
            // 
            this.Tail_Content_Color_IB.Location = new System.Drawing.Point(152, 176);
            this.Tail_Content_Color_IB.Name = "Tail_Content_Color_IB";
            this.Tail_Content_Color_IB.SetColor = System.Drawing.Color.Black;
            this.Tail_Content_Color_IB.Size = new System.Drawing.Size(32, 24);
            this.Tail_Content_Color_IB.TabIndex = 108;
            this.Tail_Content_Color_IB.Text = "colorCustomice1";
            this.Tail_Content_Color_IB.UseVisualStyleBackColor = true;
            this.Tail_Content_Color_IB.ChangColor += new System.EventHandler(this.Tail_Content_Color_IB_ChangColor);
            // 
            // Tail_BackGroundColor_IB
            // 
            this.Tail_BackGroundColor_IB.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.Tail_BackGroundColor_IB.Location = new System.Drawing.Point(136, 65);
            this.Tail_BackGroundColor_IB.Name = "Tail_BackGroundColor_IB";
            this.Tail_BackGroundColor_IB.SetColor = System.Drawing.Color.MintCream;
            this.Tail_BackGroundColor_IB.Size = new System.Drawing.Size(75, 23);
            this.Tail_BackGroundColor_IB.TabIndex = 69;
            this.Tail_BackGroundColor_IB.Text = "colorCustomice1";
            this.Tail_BackGroundColor_IB.UseVisualStyleBackColor = true;
            this.Tail_BackGroundColor_IB.ChangColor += new System.EventHandler(this.Tail_BackGroundColor_IB_ChangColor);
            // 
            // Tail_AddCredits_CheckBox
            // 
            this.Tail_AddCredits_CheckBox.AutoSize = true;
            this.Tail_AddCredits_CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Tail_AddCredits_CheckBox.Location = new System.Drawing.Point(24, 20);
            this.Tail_AddCredits_CheckBox.Name = "Tail_AddCredits_CheckBox";
            this.Tail_AddCredits_CheckBox.NoBtnDisabled = null;
            this.Tail_AddCredits_CheckBox.NoBtnMouseDown = null;
            this.Tail_AddCredits_CheckBox.NoBtnMouseOn = null;
            this.Tail_AddCredits_CheckBox.NoBtnNormal = null;
            this.Tail_AddCredits_CheckBox.Size = new System.Drawing.Size(87, 16);
            this.Tail_AddCredits_CheckBox.TabIndex = 68;
            this.Tail_AddCredits_CheckBox.Text = "Add Credits";
            this.Tail_AddCredits_CheckBox.UseVisualStyleBackColor = true;
            this.Tail_AddCredits_CheckBox.YesBtnDisabled = null;
            this.Tail_AddCredits_CheckBox.YesBtnMouseDown = null;
            this.Tail_AddCredits_CheckBox.YesBtnMouseOn = null;
            this.Tail_AddCredits_CheckBox.YesBtnNormal = null;
            this.Tail_AddCredits_CheckBox.Click += new System.EventHandler(this.Tail_Add_CheckBox_Click);
            // 
            // Tail_Content_IB
            // 
            imageType8.DisableImage = null;
            imageType8.DownImage = null;
            imageType8.HoverImage = null;
            imageType8.NormalImage = null;
            imageType8.UpImage = null;
            this.Tail_Content_IB.BackControlImage = imageType8;
            this.Tail_Content_IB.ButtonState = null;
            this.Tail_Content_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Tail_Content_IB.DisabledImage = null;
            this.Tail_Content_IB.DownImage = null;
            this.Tail_Content_IB.HoverImage = null;
            this.Tail_Content_IB.Location = new System.Drawing.Point(114, 177);
            this.Tail_Content_IB.Name = "Tail_Content_IB";
            this.Tail_Content_IB.NormalImage = null;
            this.Tail_Content_IB.SelectedImage = null;
            this.Tail_Content_IB.Size = new System.Drawing.Size(32, 21);
            this.Tail_Content_IB.TabIndex = 67;
            this.Tail_Content_IB.TabStop = false;
            this.Tail_Content_IB.UpImage = null;
            this.Tail_Content_IB.Click += new System.EventHandler(this.Tail_Content_IB_Click);
            // 
            // Tail_Duration_Up_IB
            // 
            imageType9.DisableImage = null;
            imageType9.DownImage = null;
            imageType9.HoverImage = null;
            imageType9.NormalImage = null;
            imageType9.UpImage = null;
            this.Tail_Duration_Up_IB.BackControlImage = imageType9;
            this.Tail_Duration_Up_IB.ButtonState = null;
            this.Tail_Duration_Up_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Tail_Duration_Up_IB.DisabledImage = null;
            this.Tail_Duration_Up_IB.DownImage = null;
            this.Tail_Duration_Up_IB.HoverImage = null;
            this.Tail_Duration_Up_IB.Location = new System.Drawing.Point(219, 99);
            this.Tail_Duration_Up_IB.Name = "Tail_Duration_Up_IB";
            this.Tail_Duration_Up_IB.NormalImage = null;
            this.Tail_Duration_Up_IB.SelectedImage = null;
            this.Tail_Duration_Up_IB.Size = new System.Drawing.Size(35, 10);
            this.Tail_Duration_Up_IB.TabIndex = 65;
            this.Tail_Duration_Up_IB.TabStop = false;
            this.Tail_Duration_Up_IB.UpImage = null;
            this.Tail_Duration_Up_IB.Click += new System.EventHandler(this.Tail_Duration_Up_IB_Click);
            // 
            // Tail_Duration_Down_IB
            // 
            imageType10.DisableImage = null;
            imageType10.DownImage = null;
            imageType10.HoverImage = null;
            imageType10.NormalImage = null;
            imageType10.UpImage = null;
            this.Tail_Duration_Down_IB.BackControlImage = imageType10;
            this.Tail_Duration_Down_IB.ButtonState = null;
            this.Tail_Duration_Down_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Tail_Duration_Down_IB.DisabledImage = null;
            this.Tail_Duration_Down_IB.DownImage = null;
            this.Tail_Duration_Down_IB.HoverImage = null;
            this.Tail_Duration_Down_IB.Location = new System.Drawing.Point(219, 111);
            this.Tail_Duration_Down_IB.Name = "Tail_Duration_Down_IB";
            this.Tail_Duration_Down_IB.NormalImage = null;
            this.Tail_Duration_Down_IB.SelectedImage = null;
            this.Tail_Duration_Down_IB.Size = new System.Drawing.Size(35, 13);
            this.Tail_Duration_Down_IB.TabIndex = 64;
            this.Tail_Duration_Down_IB.TabStop = false;
            this.Tail_Duration_Down_IB.UpImage = null;
            this.Tail_Duration_Down_IB.Click += new System.EventHandler(this.Tail_Duration_Down_IB_Click);
            // 
            // Tail_Image_Down_IB
            // 
            imageType11.DisableImage = null;
            imageType11.DownImage = null;
            imageType11.HoverImage = null;
            imageType11.NormalImage = null;
            imageType11.UpImage = null;
            this.Tail_Image_Down_IB.BackControlImage = imageType11;
            this.Tail_Image_Down_IB.ButtonState = null;
            this.Tail_Image_Down_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Tail_Image_Down_IB.DisabledImage = null;
            this.Tail_Image_Down_IB.DownImage = null;
            this.Tail_Image_Down_IB.HoverImage = null;
            this.Tail_Image_Down_IB.Location = new System.Drawing.Point(252, 136);
            this.Tail_Image_Down_IB.Name = "Tail_Image_Down_IB";
            this.Tail_Image_Down_IB.NormalImage = null;
            this.Tail_Image_Down_IB.SelectedImage = null;
            this.Tail_Image_Down_IB.Size = new System.Drawing.Size(26, 23);
            this.Tail_Image_Down_IB.TabIndex = 63;
            this.Tail_Image_Down_IB.TabStop = false;
            this.Tail_Image_Down_IB.UpImage = null;
            this.Tail_Image_Down_IB.Click += new System.EventHandler(this.Tail_Image_Down_IB_Click);
            // 
            // Tail_Image_Up_IB
            // 
            imageType12.DisableImage = null;
            imageType12.DownImage = null;
            imageType12.HoverImage = null;
            imageType12.NormalImage = null;
            imageType12.UpImage = null;
            this.Tail_Image_Up_IB.BackControlImage = imageType12;
            this.Tail_Image_Up_IB.ButtonState = null;
            this.Tail_Image_Up_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Tail_Image_Up_IB.DisabledImage = null;
            this.Tail_Image_Up_IB.DownImage = null;
            this.Tail_Image_Up_IB.HoverImage = null;
            this.Tail_Image_Up_IB.Location = new System.Drawing.Point(219, 136);
            this.Tail_Image_Up_IB.Name = "Tail_Image_Up_IB";
            this.Tail_Image_Up_IB.NormalImage = null;
            this.Tail_Image_Up_IB.SelectedImage = null;
            this.Tail_Image_Up_IB.Size = new System.Drawing.Size(29, 23);
            this.Tail_Image_Up_IB.TabIndex = 62;
            this.Tail_Image_Up_IB.TabStop = false;
            this.Tail_Image_Up_IB.UpImage = null;
            this.Tail_Image_Up_IB.Click += new System.EventHandler(this.Tail_Image_Up_IB_Click);
            // 
            // Tail_Describevt_TextBox
            // 
            this.Tail_Describevt_TextBox.BackColor = System.Drawing.Color.MintCream;
            this.Tail_Describevt_TextBox.ForeColor = System.Drawing.SystemColors.MenuText;
            this.Tail_Describevt_TextBox.Location = new System.Drawing.Point(24, 230);
            this.Tail_Describevt_TextBox.MaxLength = 250;
            this.Tail_Describevt_TextBox.Multiline = true;
            this.Tail_Describevt_TextBox.Name = "Tail_Describevt_TextBox";
            this.Tail_Describevt_TextBox.Size = new System.Drawing.Size(338, 53);
            this.Tail_Describevt_TextBox.TabIndex = 59;
            this.Tail_Describevt_TextBox.TextChanged += new System.EventHandler(this.Tail_Describevt_TextBox_TextChanged);
            this.Tail_Describevt_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tail_Describevt_TextBox_KeyPress);
            this.Tail_Describevt_TextBox.Leave += new System.EventHandler(this.Tail_Describevt_TextBox_Leave);
            // 
            // Tail_Describevt_Label
            // 
            this.Tail_Describevt_Label.AutoSize = true;
            this.Tail_Describevt_Label.Location = new System.Drawing.Point(22, 210);
            this.Tail_Describevt_Label.Name = "Tail_Describevt_Label";
            this.Tail_Describevt_Label.Size = new System.Drawing.Size(221, 12);
            this.Tail_Describevt_Label.TabIndex = 58;
            this.Tail_Describevt_Label.Text = "(Maxinum number of characters : 250)";
            // 
            // Tail_Contect_Label
            // 
            this.Tail_Contect_Label.AutoSize = true;
            this.Tail_Contect_Label.Location = new System.Drawing.Point(58, 179);
            this.Tail_Contect_Label.Name = "Tail_Contect_Label";
            this.Tail_Contect_Label.Size = new System.Drawing.Size(53, 12);
            this.Tail_Contect_Label.TabIndex = 56;
            this.Tail_Contect_Label.Text = "Content:";
            // 
            // Tail_Image_TextBox
            // 
            this.Tail_Image_TextBox.Location = new System.Drawing.Point(116, 138);
            this.Tail_Image_TextBox.Name = "Tail_Image_TextBox";
            this.Tail_Image_TextBox.Size = new System.Drawing.Size(100, 21);
            this.Tail_Image_TextBox.TabIndex = 53;
            this.Tail_Image_TextBox.TextChanged += new System.EventHandler(this.Tail_Image_TextBox_TextChanged);
            // 
            // Tail_Image_Label
            // 
            this.Tail_Image_Label.AutoSize = true;
            this.Tail_Image_Label.Location = new System.Drawing.Point(70, 141);
            this.Tail_Image_Label.Name = "Tail_Image_Label";
            this.Tail_Image_Label.Size = new System.Drawing.Size(41, 12);
            this.Tail_Image_Label.TabIndex = 52;
            this.Tail_Image_Label.Text = "Image:";
            // 
            // Tail_Sec_Label
            // 
            this.Tail_Sec_Label.AutoSize = true;
            this.Tail_Sec_Label.Location = new System.Drawing.Point(257, 104);
            this.Tail_Sec_Label.Name = "Tail_Sec_Label";
            this.Tail_Sec_Label.Size = new System.Drawing.Size(65, 12);
            this.Tail_Sec_Label.TabIndex = 51;
            this.Tail_Sec_Label.Text = "Sec(1~300)";
            // 
            // Tail_Duration_TextBox
            // 
            this.Tail_Duration_TextBox.Location = new System.Drawing.Point(116, 101);
            this.Tail_Duration_TextBox.Name = "Tail_Duration_TextBox";
            this.Tail_Duration_TextBox.Size = new System.Drawing.Size(100, 21);
            this.Tail_Duration_TextBox.TabIndex = 48;
            this.Tail_Duration_TextBox.Text = "1";
            this.Tail_Duration_TextBox.TextChanged += new System.EventHandler(this.Tail_Duration_TextBox_TextChanged);
            this.Tail_Duration_TextBox.Leave += new System.EventHandler(this.Tail_Duration_TextBox_Leave);
            // 
            // Tail_Duration_Label
            // 
            this.Tail_Duration_Label.AutoSize = true;
            this.Tail_Duration_Label.Location = new System.Drawing.Point(52, 104);
            this.Tail_Duration_Label.Name = "Tail_Duration_Label";
            this.Tail_Duration_Label.Size = new System.Drawing.Size(59, 12);
            this.Tail_Duration_Label.TabIndex = 47;
            this.Tail_Duration_Label.Text = "Duration:";
            // 
            // Tail_BackGroundColor_Label
            // 
            this.Tail_BackGroundColor_Label.AutoSize = true;
            this.Tail_BackGroundColor_Label.Location = new System.Drawing.Point(22, 70);
            this.Tail_BackGroundColor_Label.Name = "Tail_BackGroundColor_Label";
            this.Tail_BackGroundColor_Label.Size = new System.Drawing.Size(101, 12);
            this.Tail_BackGroundColor_Label.TabIndex = 46;
            this.Tail_BackGroundColor_Label.Text = "BackGroundColor:";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SaveAsDefault_Check
            // 
            this.SaveAsDefault_Check.AutoSize = true;
            this.SaveAsDefault_Check.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveAsDefault_Check.Location = new System.Drawing.Point(37, 581);
            this.SaveAsDefault_Check.Name = "SaveAsDefault_Check";
            this.SaveAsDefault_Check.NoBtnDisabled = null;
            this.SaveAsDefault_Check.NoBtnMouseDown = null;
            this.SaveAsDefault_Check.NoBtnMouseOn = null;
            this.SaveAsDefault_Check.NoBtnNormal = null;
            this.SaveAsDefault_Check.Size = new System.Drawing.Size(111, 16);
            this.SaveAsDefault_Check.TabIndex = 96;
            this.SaveAsDefault_Check.Text = "Save As Default";
            this.SaveAsDefault_Check.UseVisualStyleBackColor = true;
            this.SaveAsDefault_Check.YesBtnDisabled = null;
            this.SaveAsDefault_Check.YesBtnMouseDown = null;
            this.SaveAsDefault_Check.YesBtnMouseOn = null;
            this.SaveAsDefault_Check.YesBtnNormal = null;
            // 
            // OK_IB
            // 
            this.OK_IB.BackColor = System.Drawing.Color.Transparent;
            imageType13.DisableImage = null;
            imageType13.DownImage = null;
            imageType13.HoverImage = null;
            imageType13.NormalImage = null;
            imageType13.UpImage = null;
            this.OK_IB.BackControlImage = imageType13;
            this.OK_IB.ButtonState = null;
            this.OK_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OK_IB.DisabledImage = null;
            this.OK_IB.DownImage = null;
            this.OK_IB.HoverImage = null;
            this.OK_IB.Location = new System.Drawing.Point(858, 528);
            this.OK_IB.Name = "OK_IB";
            this.OK_IB.NormalImage = null;
            this.OK_IB.SelectedImage = null;
            this.OK_IB.Size = new System.Drawing.Size(60, 23);
            this.OK_IB.TabIndex = 95;
            this.OK_IB.TabStop = false;
            this.OK_IB.UpImage = null;
            this.OK_IB.Click += new System.EventHandler(this.OK_IB_Click);
            // 
            // Next_IB
            // 
            this.Next_IB.BackColor = System.Drawing.Color.Transparent;
            imageType14.DisableImage = null;
            imageType14.DownImage = null;
            imageType14.HoverImage = null;
            imageType14.NormalImage = null;
            imageType14.UpImage = null;
            this.Next_IB.BackControlImage = imageType14;
            this.Next_IB.ButtonState = null;
            this.Next_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Next_IB.DisabledImage = null;
            this.Next_IB.DownImage = null;
            this.Next_IB.HoverImage = null;
            this.Next_IB.Location = new System.Drawing.Point(780, 528);
            this.Next_IB.Name = "Next_IB";
            this.Next_IB.NormalImage = null;
            this.Next_IB.SelectedImage = null;
            this.Next_IB.Size = new System.Drawing.Size(60, 23);
            this.Next_IB.TabIndex = 94;
            this.Next_IB.TabStop = false;
            this.Next_IB.UpImage = null;
            this.Next_IB.Click += new System.EventHandler(this.Next_IB_Click);
            // 
            // Back_IB
            // 
            this.Back_IB.BackColor = System.Drawing.Color.Transparent;
            imageType15.DisableImage = null;
            imageType15.DownImage = null;
            imageType15.HoverImage = null;
            imageType15.NormalImage = null;
            imageType15.UpImage = null;
            this.Back_IB.BackControlImage = imageType15;
            this.Back_IB.ButtonState = null;
            this.Back_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Back_IB.DisabledImage = null;
            this.Back_IB.DownImage = null;
            this.Back_IB.HoverImage = null;
            this.Back_IB.Location = new System.Drawing.Point(670, 528);
            this.Back_IB.Name = "Back_IB";
            this.Back_IB.NormalImage = null;
            this.Back_IB.SelectedImage = null;
            this.Back_IB.Size = new System.Drawing.Size(60, 23);
            this.Back_IB.TabIndex = 93;
            this.Back_IB.TabStop = false;
            this.Back_IB.UpImage = null;
            this.Back_IB.Click += new System.EventHandler(this.Back_IB_Click);
            // 
            // Close_IB
            // 
            this.Close_IB.BackColor = System.Drawing.Color.Transparent;
            imageType16.DisableImage = null;
            imageType16.DownImage = null;
            imageType16.HoverImage = null;
            imageType16.NormalImage = null;
            imageType16.UpImage = null;
            this.Close_IB.BackControlImage = imageType16;
            this.Close_IB.ButtonState = null;
            this.Close_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_IB.DisabledImage = null;
            this.Close_IB.DownImage = null;
            this.Close_IB.HoverImage = null;
            this.Close_IB.Location = new System.Drawing.Point(798, 12);
            this.Close_IB.Name = "Close_IB";
            this.Close_IB.NormalImage = null;
            this.Close_IB.SelectedImage = null;
            this.Close_IB.Size = new System.Drawing.Size(34, 18);
            this.Close_IB.TabIndex = 76;
            this.Close_IB.TabStop = false;
            this.Close_IB.UpImage = null;
            this.Close_IB.Click += new System.EventHandler(this.Close_IB_Click);
            // 
            // Customize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 609);
            this.Controls.Add(this.Step2_Panel);
            this.Controls.Add(this.TailSetting_Panel);
            this.Controls.Add(this.Step3_Panel);
            this.Controls.Add(this.SaveAsDefault_Check);
            this.Controls.Add(this.OK_IB);
            this.Controls.Add(this.Next_IB);
            this.Controls.Add(this.Back_IB);
            this.Controls.Add(this.Close_IB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Customize";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customize";
            this.Load += new System.EventHandler(this.Customize_Load);
            this.Controls.SetChildIndex(this.Close_IB, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.Back_IB, 0);
            this.Controls.SetChildIndex(this.Next_IB, 0);
            this.Controls.SetChildIndex(this.OK_IB, 0);
            this.Controls.SetChildIndex(this.SaveAsDefault_Check, 0);
            this.Controls.SetChildIndex(this.Step3_Panel, 0);
            this.Controls.SetChildIndex(this.TailSetting_Panel, 0);
            this.Controls.SetChildIndex(this.Step2_Panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            this.Step1_Panel.ResumeLayout(false);
            this.Step1_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Height_NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Width_NumeUpDown)).EndInit();
            this.Step2_Panel.ResumeLayout(false);
            this.Step2_Panel.PerformLayout();
            this.Step3_Panel.ResumeLayout(false);
            this.Step3_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackWait_Picture)).EndInit();
            this.Preloader_Panel.ResumeLayout(false);
            this.HeadSetting_Panel.ResumeLayout(false);
            this.HeadSetting_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Head_ContectChanged_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Head_Image_Delete_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Head_Image_Add_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Head_Duration_Down_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Head_Duration_Up_IB)).EndInit();
            this.DecorateSetting_Panel.ResumeLayout(false);
            this.DecorateSetting_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Decorate_TextChange_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Decorate_ImageChange_IB)).EndInit();
            this.EffectSetting_Panel.ResumeLayout(false);
            this.OptionSetting_Panel.ResumeLayout(false);
            this.PlayerSetting_Panel.ResumeLayout(false);
            this.TailSetting_Panel.ResumeLayout(false);
            this.TailSetting_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tail_Content_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tail_Duration_Up_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tail_Duration_Down_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tail_Image_Down_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tail_Image_Up_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Next_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Back_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_IB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
