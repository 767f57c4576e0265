/*
 * Declares the fields and disposal of the Customize form, a partial class derived from FormBase.
 * The fields fall into a few groups. There are encoding controls for resolution, frame rate, bit
 * rate, encoder, audio channel and sample rate. There are three step panels, and setting panels
 * for player, options, effects, decoration, head and tail, each with an image button. There is
 * also a Flash ActiveX host, a web browser, two timers and plain counters and flags. The class
 * attribute demands full trust from callers under code access security, and ComVisible(true)
 * exposes the type to COM. Dispose releases the designer's component container before the base
 * form.
 */
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;


using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using PublicUntility;
using LORMETO.FaceManager;
using CustControls;
using Dradalor.Controls;


namespace Dradalor.Client.VideoToFlash
{
	/// <summary>
	/// cust form.
	/// </summary>
	[PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name="FullTrust")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public partial class Customize : FormBase
	{
		
		#region variable define...
		#region Variable Define...

		private System.Windows.Forms.NumericUpDown Height_NumUpDown;
		private System.Windows.Forms.NumericUpDown Width_NumeUpDown;
		private System.Windows.Forms.ComboBox VideoResolution_Combox;
		private System.Windows.Forms.Label VideoFrameRate_Label;
		private System.Windows.Forms.ComboBox VideoFrameRate_Combox;
		private System.Windows.Forms.Label VideoResolution_Label;
		private System.Windows.Forms.ComboBox VideoEncoder_Combox;
		private System.Windows.Forms.Label VideoBitRate_Label;
		private System.Windows.Forms.ComboBox VideoBitRate_Combox;
		private System.Windows.Forms.Label VideoEncoder_Label;
		private System.Windows.Forms.ComboBox AudioSamleRate_Combox;
		private System.Windows.Forms.ComboBox AudioChannel_Combox;
		private System.Windows.Forms.Label AudioEncoder_Label;
		private System.Windows.Forms.ComboBox AudioEncoder_Combox;
		private System.Windows.Forms.ComboBox AudioBitRate_Combox;
		private System.Windows.Forms.Label AudioSampleRate_Label;
		private System.Windows.Forms.Label AudioChanner_Label;
		private System.Windows.Forms.Label AudioBitRate_Label;
		private System.Windows.Forms.Panel Step1_Panel;
		private System.Windows.Forms.ComboBox Profile_comboBox;
		private System.Windows.Forms.Label Profile_Label;
		private System.Windows.Forms.Label AudioSetting_Label;
		private System.Windows.Forms.Label VideoSetting_Label;
		private System.Windows.Forms.Label Height_Label;
		private System.Windows.Forms.Label Width_Label;


		/// <summary>
		/// Three step panels are declared; the int field Step further down starts at 1.
		/// </summary>
		private System.Windows.Forms.Panel Step2_Panel;
		private System.Windows.Forms.Panel Step3_Panel;
		private System.Windows.Forms.Panel PlayerSetting_Panel;
		private System.Windows.Forms.Panel OptionSetting_Panel;
		private System.Windows.Forms.Panel EffectSetting_Panel;
		private System.Windows.Forms.Panel DecorateSetting_Panel;
		private System.Windows.Forms.Panel HeadSetting_Panel;
		private System.Windows.Forms.Panel TailSetting_Panel;

		#region Tail...

		private System.Windows.Forms.TextBox Tail_Duration_TextBox;
		private System.Windows.Forms.Label Tail_Duration_Label;

		private System.Windows.Forms.Label Tail_BackGroundColor_Label;

		private System.Windows.Forms.Label Tail_Sec_Label;
		private System.Windows.Forms.Label Tail_Image_Label;
		private System.Windows.Forms.TextBox Tail_Image_TextBox;

		private System.Windows.Forms.Label Tail_Contect_Label;

		private System.Windows.Forms.Label Tail_Describevt_Label;
		private System.Windows.Forms.TextBox Tail_Describevt_TextBox;

		#endregion

		#region Head

		private System.Windows.Forms.TextBox Head_Describevt_TextBox;
		private System.Windows.Forms.Label Head_Describevt_Label;
		private System.Windows.Forms.TextBox Head_Image_TextBox;
		private System.Windows.Forms.Label Head_Image_Label;			
		private System.Windows.Forms.Label Head_Sec_Label;
		private System.Windows.Forms.TextBox Head_Duration_TextBox;
		private System.Windows.Forms.Label Head_Duration_Label;
		private System.Windows.Forms.Label Head_BackGroundColor_Label;

		#endregion Head...

		#region Decorate

		private System.Windows.Forms.TextBox Decorate_Text_TextBox;
		private System.Windows.Forms.TextBox Decorate_Image_TextBox;
		private System.Windows.Forms.TextBox Decorate_Url_TextBox;
		private System.Windows.Forms.Label Decorate_Url_Label;
		private System.Windows.Forms.Label Background_Label;
		private System.Windows.Forms.Label Head_Content_Label;
		#endregion Decorate..


		/// <summary>
		/// NewImageButton, ImageButton, NewCheckButton, NewRadioButton, PicGroup and ColorCustomice
		/// come from the Dradalor.Controls and CustControls libraries rather than Windows Forms, so
		/// their events and properties are defined there.
		/// </summary>
		private Dradalor.Controls.NewImageButton Close_IB;
		private Dradalor.Controls.NewImageButton Decorate_TextChange_IB;
		private Dradalor.Controls.NewImageButton Decorate_ImageChange_IB;

		private Dradalor.Controls.NewImageButton Tail_Duration_Up_IB;
		private Dradalor.Controls.NewImageButton Tail_Duration_Down_IB;
		private Dradalor.Controls.NewImageButton Tail_Image_Down_IB;
		private Dradalor.Controls.NewImageButton Tail_Image_Up_IB;
		private Dradalor.Controls.NewImageButton Tail_Content_IB;


		private Dradalor.Controls.NewImageButton Back_IB;
		private Dradalor.Controls.NewImageButton Next_IB;
		private Dradalor.Controls.NewImageButton OK_IB;
		private CustControls.ImageButton OptionSetting_IB;
		private CustControls.ImageButton EffectSetting_IB;
		private CustControls.ImageButton DecorateSetting_IB;
		private CustControls.ImageButton HeadSetting_IB;
		private CustControls.ImageButton TailSetting_IB;
		private CustControls.ImageButton PlayerSetting_IB;
		private Dradalor.Controls.PicGroup Player_Group;
		private Dradalor.Controls.PicGroup Effect_Group;
		private System.Windows.Forms.PropertyGrid Option_Grid;
		private CustControls.ImageButton Preloader_IB;
		private System.Windows.Forms.Panel Preloader_Panel;
		private Dradalor.Controls.PicGroup Preloader_Group;
		private Dradalor.Controls.NewCheckButton Proportional_CheckBox;
		private Dradalor.Controls.NewCheckButton SaveAsDefault_Check;
		private Dradalor.Controls.NewCheckButton GenerateFLV_CheckBox;
		private Dradalor.Controls.NewCheckButton GenerateSWF_Check;
		
		/// <summary>
		/// Designer container that Dispose releases, so components created with it are freed
		/// together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Dradalor.Controls.NewRadioButton Inside_RadioButton;
		private Dradalor.Controls.NewRadioButton OutSide_RadioButton;
		private Dradalor.Controls.NewCheckButton GenerateHTML_CheckBox;
		private Dradalor.Controls.NewCheckButton GenerateThumbnail_CheckBox;
		private Dradalor.Controls.NewCheckButton Tail_AddCredits_CheckBox;

		private Dradalor.Controls.NewCheckButton Decorate_Add_CheckBox;//Decorate..
		private Dradalor.Controls.NewRadioButton Decorate_ImageCheck_RadioButton;
		private Dradalor.Controls.NewRadioButton Decorate_TextCheck_RadioButton;
		private Dradalor.Controls.NewCheckButton Head_Add_CheckBox;//Head...
		private Dradalor.Controls.ColorCustomice Tail_BackGroundColor_IB;
		private Dradalor.Controls.ColorCustomice Head_BackGroundColor_IB;

		private Dradalor.Controls.NewImageButton Head_Duration_Up_IB;
		private Dradalor.Controls.NewImageButton Head_Duration_Down_IB;
		private Dradalor.Controls.NewImageButton Head_Image_Add_IB;
		private Dradalor.Controls.NewImageButton Head_Image_Delete_IB;
		private Dradalor.Controls.NewImageButton Head_ContectChanged_IB;
		private Dradalor.Controls.ColorCustomice Background_IB;
		private System.Windows.Forms.WebBrowser webBrowser;
		private Dradalor.Controls.ColorCustomice Decorate_Text_ColorIB;
		private System.Windows.Forms.PictureBox BackWait_Picture;
		private Dradalor.Controls.ColorCustomice Head_ContectChanged_Color_IB;
		private Dradalor.Controls.ColorCustomice Tail_Content_Color_IB;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label lbl_DecorateVisible;

		private System.Windows.Forms.Label lbl_HeadVisile;
		private System.Windows.Forms.Label lbl_TailVisile;

		/// <summary>
		/// AxShockwaveFlash is the Windows Forms wrapper around the Shockwave Flash ActiveX
		/// control, so creating it needs that control registered on the machine.
		/// </summary>
		private AxShockwaveFlashObjects.AxShockwaveFlash _shockwaveFlash;


		private System.Windows.Forms.Timer _timerFlashClose;
        
		private bool isClose = false;

		#endregion

		#endregion variable define..
        /// <summary>
        /// Public, so code outside the form can assign or read the list item directly.
        /// </summary>
        public PlayListItem curListItem;
		private FileStream fs = null;
		long itemTime = 0;
		long FactItemTime = 0;
		int Step = 1;

		/// <summary>
		/// Public start values 4 and 3; being public fields, other code can overwrite them at any
		/// time.
		/// </summary>
		public int defalutWidth = 4;
        public int defalutHeight = 3;
		int defalutFlvMediaLength = 0;
		int startX = 0;
		int StartY = 0;
		bool isSetResolution = false;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on the explicit Dispose path (disposing true);
			// on the finalizer path they may already be collected and must not be touched.
			if( disposing )
			{
				// components stays null when the designer added nothing to the container, hence
				// the check.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths so the Form base still releases its window handle and child
			// controls.
			base.Dispose(disposing);
		}

		/// <summary>
		/// These four flags start false and curTickCount starts at 0; they are the form's plain
		/// mutable state beside the control fields.
		/// </summary>
		bool isAddDecorate = false;
		bool isAddHead = false;
		bool isAddTail = false;
		bool isCompleted = false;

		int curTickCount = 0;

	}
}
