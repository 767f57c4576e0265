/*
 * Runs the video customization wizard form. The constructor reads every profile XML file into a
 * profile combo box and a list of profile icons with their config items, then fills the player,
 * effect and preloader picture groups. On load, the form either reuses the native option
 * structures stored in ParamLists for currVideoPath or creates new ones through
 * ffPlayer.NativeMethods. It reads each into managed fields with Marshal.PtrToStructure, sets
 * defaults, writes them back with Marshal.StructureToPtr and links them under one group option set
 * up for preview. Clicking a skin item edits the player option and refreshes the preview, and Next
 * moves through three step panels.
 */
using System;
using LORMETO.FaceManager;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Dradalor.Controls;
using System.Xml;
using System.Runtime.InteropServices;
using LORMETO.Controls;
using PublicUntility;
using CustControls;
using static PublicUntility.ffPlayer;
using Microsoft.Win32;
using System.ComponentModel;
using System.Threading;
using System.Security.Permissions;

namespace Dradalor.Client.VideoToFlash
{
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class Customize : CustControls.FormBase
    {
        /// <summary>
        /// Exposes _CusConfig; the setter replaces the list reference and does not copy items.
        /// </summary>
        public List<ProFile.Controls.ProfilesForm.TagConfigItem> CusConfig { get { return _CusConfig; } set { _CusConfig = value; } }
        /// <summary>
        /// Holds one ProfileIcon per profile XML file, added by the constructor in the order
        /// Directory.GetFiles returns the files, each carrying the items of that file's Config
        /// element.
        /// </summary>
        public List<ProFile.Controls.ProfilesForm.ProfileIcon> PorFileSubRList = new List<ProFile.Controls.ProfilesForm.ProfileIcon>();
        private List<ProFile.Controls.ProfilesForm.TagConfigItem> _CusConfig = new List<ProFile.Controls.ProfilesForm.TagConfigItem>();

        /// <summary>
        /// Replaced by a new instance before InitPlayerOption when a video is set up from scratch,
        /// and before InitSetting when moving to step 3.
        /// </summary>
        private BaseOptionProperty baseProperty = new BaseOptionProperty();
        /// <summary>
        /// Working copies of the native player, media, generate, head, tail and overlay options;
        /// Customize_Load fills each from the pointer it reuses or creates, and the skin click
        /// handler edits the player one.
        /// </summary>
        private FPMUIPlayerOption videoCurrUsedPlayOption = new FPMUIPlayerOption();
        /// <summary>
        /// Supplies the width and height copied into the overlay option, and is stored per video
        /// path in ParamLists.dicVideoConverFLVOption when the wizard moves to step 2.
        /// </summary>
        private ConvertOption videoConverOption = new ConvertOption();
        private FPMUIMediaOption videoCurrUsedMediaOption = new FPMUIMediaOption();
        private FPMUIGenerateOption videoCurrUsedGenerateOption = new FPMUIGenerateOption();
        private FPMUIInsertAdOption videoCurrUsedHeadOption = new FPMUIInsertAdOption();
        private FPMUIInsertAdOption videoCurrUsedTailOption = new FPMUIInsertAdOption();
        private FPMUIOverlayADOption videoCurrUsedDecorateOption = new FPMUIOverlayADOption();

        /// <summary>
        /// Each is assigned together with its matching videoCurrUsed field whenever Customize_Load
        /// reads or creates an option, so both start from the same value.
        /// </summary>
        private FPMUIPlayerOption TempPlayOption = new FPMUIPlayerOption();
        private FPMUIMediaOption TempMediaOption = new FPMUIMediaOption();
        private FPMUIGenerateOption TempGenerateOption = new FPMUIGenerateOption();
        private FPMUIInsertAdOption TempHeadOption = new FPMUIInsertAdOption();
        private FPMUIInsertAdOption TempTailOption = new FPMUIInsertAdOption();
        private FPMUIOverlayADOption TempDecorateOption = new FPMUIOverlayADOption();

        /// <summary>
        /// Native addresses of the head insert, tail insert and overlay options attached to the
        /// media option; IntPtr.Zero means none was found, and Load creates one.
        /// </summary>
        private IntPtr ptrInsertHead = IntPtr.Zero;
        private IntPtr ptrInsertTail = IntPtr.Zero;
        private IntPtr ptrInsertDecorate = IntPtr.Zero;

        /// <summary>
        /// Native addresses of the player and media options, which Load links into the group
        /// option's PlayerOption and MediaOptions[0] slots.
        /// </summary>
        private IntPtr PlayerOptionIntPtr = IntPtr.Zero;
        private IntPtr MediaOptionIntPtr = IntPtr.Zero;

        /// <summary>
        /// Key into the per-video dictionaries in ParamLists; Customize_Load looks it up, so it has
        /// to hold the video path before the form loads.
        /// </summary>
        public string currVideoPath = "";
        /// <summary>
        /// Native generate option address, stored in the group option's GenerateOption slot.
        /// </summary>
        private IntPtr GenerateOptionIntPtr = IntPtr.Zero;

        private string PreloaderSkinPath = "";
        private string EffectSkinPath = "";
        private string PlayerSkinPath = "";
        /// <summary>
        /// While false, picItemBackGroup_ItemClick ignores item clicks entirely.
        /// </summary>
        private bool isCanPreview = true;
        private double resolutionScale = 1d;
        private bool isGenerateFlv = true;
        private bool isGenerateSWF = true;
        private bool isOutSide = true;
        private bool isGenerateHtml = true;
        private bool isGenerateThumbail = true;
        private bool isText = true;
        private Rectangle rect = Rectangle.Empty;
        private int tickCount = 50;

        public Customize()
        {
            InitializeComponent();
            // Double buffering on the form and on each step panel reduces flicker when the panels
            // are swapped.
            DoubleBuffered = true;
            Step1_Panel.SetDoubleBuffered(true);
            Step2_Panel.SetDoubleBuffered(true);
            Step3_Panel.SetDoubleBuffered(true);
            FaceOption.LoadFaceForControl(this);
            this.SetControlParent();
            // Records the browser's designer size in ParamLists right after InitializeComponent,
            // before Load resizes the form.
            ParamLists.customFormWebBrowserWidth = webBrowser.Width;
            ParamLists.customFormWebBrowserHeight = webBrowser.Height;
            // Icon.FromHandle wraps the handle that ParamLists.ExtractIcon returns for the running
            // executable.
            this.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
            #region 获取预显界面的ProfileType数据

            List<ListItem> profileTypeList = new List<ListItem>();
            XmlDocument ProProflesDoc;
            XmlNode ProRootNode;
            XmlNodeList ProSecondChildNodes, ProMainDiaplayNameNodes;
            ProFile.Controls.ProfilesForm.ProfileIcon porFileRsubItem;
            string ProchildNodename;
            // Each file in ParamLists.ProMainXMLPath yields one combo entry and one ProfileIcon,
            // and the DisplayName with lang='en_us' under /Profiles/Main serves as key, display
            // text and icon name. For example, a file whose English DisplayName is 'Web' adds an
            // entry showing 'Web' and an icon named 'Web'.
            foreach (var xmlPath in Directory.GetFiles(ParamLists.ProMainXMLPath))
            {
                ProProflesDoc = new XmlDocument();
                ProProflesDoc.Load(xmlPath);
                ProRootNode = ProProflesDoc.SelectSingleNode("Profiles");
                ProSecondChildNodes = ProRootNode.ChildNodes;
                ProMainDiaplayNameNodes = ProProflesDoc.SelectNodes("/Profiles/Main/DisplayName[@lang='en_us']");
                profileTypeList.Add(new ListItem(ProMainDiaplayNameNodes.Item(0).InnerText, ProMainDiaplayNameNodes.Item(0).InnerText));
                porFileRsubItem = new ProFile.Controls.ProfilesForm.ProfileIcon();
                porFileRsubItem.Name = ProMainDiaplayNameNodes.Item(0).InnerText;
                // Walks the root's direct children; each Config element gets a fresh list filled
                // by GetConfig, so if a file held two Config elements, the later one would replace
                // the earlier list.
                foreach (XmlElement CusMedia1 in ProSecondChildNodes)
                {
                    ProchildNodename = (CusMedia1).LocalName;
                    if (ProchildNodename == "Config")
                    {
                        porFileRsubItem.CusConfigList = new List<ProFile.Controls.ProfilesForm.TagConfigItem>();
                        GetConfig(porFileRsubItem.CusConfigList, (CusMedia1).ChildNodes);
                    }
                }
                PorFileSubRList.Add(porFileRsubItem);
            }
            // DisplayMember and ValueMember are set before DataSource so the binding uses them as
            // soon as the list is attached; selecting index 0 requires at least one profile file.
            Profile_comboBox.DisplayMember = "Value";
            Profile_comboBox.ValueMember = "Key";
            Profile_comboBox.DataSource = profileTypeList;
            Profile_comboBox.SelectedIndex = 0;

            #endregion  获取预显界面的ProfileType数据

            #region 获取效果相关的数据
            // The last argument of each call is the same string that picItemBackGroup_ItemClick
            // compares with item.Tag; the player group is passed a .png filter and the effect and
            // preloader groups a .jpg filter.
            GetGroupItem(ParamLists.PlayerPanelResoucePath, Player_Group, 324, 42, 334, 50, 1, new string[] { ".png" }, "Player");
            GetGroupItem(ParamLists.EffectPanelResoucePath, Effect_Group, 90, 62, 103, 73, 3, new string[] { ".jpg" }, "Effect");
            GetGroupItem(ParamLists.PreloaderPanelResoucePath, Preloader_Group, 95, 57, 106, 64, 3, new string[] { ".jpg" }, "Preloader");

            #endregion 获取效果相关的数据
        }

        private void Customize_Load(object sender, EventArgs e)
        {
            // Any exception during setup is shown in a message box, the remaining setup steps are
            // skipped, and the form stays open.
            try {
                //获取已加载的flvMeida文件对应的dutation,
                defalutFlvMediaLength = (int)(ParamLists.defalutFlvMediaInfo.m_Duration / NativeConstants.AV_TIME_BASE);

                #region 初始化相关的option
                // The length computed above is in whole seconds after truncation, so a duration of
                // 2.5 × AV_TIME_BASE gives 2; it later sets the tail insert position and the
                // overlay duration. Both flags are reset to false on every load.
                isClose = false;
                isCompleted = false;
                // Reuse path: the video already has a managed group option, so its stored pointers
                // are taken over and only absent sub-options are created.
                if (ParamLists.dicVideoGroupOption.ContainsKey(currVideoPath))
                {
                    ParamLists.CurrentUsedGroupOption = ParamLists.dicVideoGroupOption[currVideoPath];
                    ParamLists.CurrUsedPtrGroupOptionPtr = ParamLists.dicVideoGroupOptionIntPtr[currVideoPath];
                    // Preview output goes to PreviewOutPutPath under the default FLV's base name,
                    // so a DefaultFlvVideo of 'clips\sample.flv' gives
                    // '<PreviewOutPutPath>\sample.swf'; isPreview and mediaNum are set to 1 for a
                    // single-media preview.
                    ParamLists.CurrentUsedGroupOption.OutputFilename = ParamLists.PreviewOutPutPath + "\\" + Path.GetFileNameWithoutExtension(ParamLists.DefaultFlvVideo) + ".swf";
                    ParamLists.CurrentUsedGroupOption.isPreview = 1;
                    ParamLists.CurrentUsedGroupOption.mediaNum = 1;

                    //generateOption
                    if (ParamLists.CurrentUsedGroupOption.GenerateOption == IntPtr.Zero)
                    {
                        // A zero GenerateOption means none exists yet, so the native option is
                        // created, read into both managed fields, linked to the group, initialised
                        // by InitGenerateOption and only then stored in the group.
                        GenerateOptionIntPtr = PublicUntility.ffPlayer.NativeMethods.createGenerateOption(ref GenerateOptionIntPtr);
                        TempGenerateOption = videoCurrUsedGenerateOption = (FPMUIGenerateOption)Marshal.PtrToStructure(GenerateOptionIntPtr, typeof(FPMUIGenerateOption));
                        TempGenerateOption.groupOption = videoCurrUsedGenerateOption.groupOption = ParamLists.CurrUsedPtrGroupOptionPtr;
                        InitGenerateOption();
                        ParamLists.CurrentUsedGroupOption.GenerateOption = GenerateOptionIntPtr;
                    }
                    else
                    {
                        // An existing generate option is only read back; InitGenerateOption is not
                        // called, so its stored settings stay as they were.
                        GenerateOptionIntPtr = ParamLists.CurrentUsedGroupOption.GenerateOption;
                        TempGenerateOption = videoCurrUsedGenerateOption = (FPMUIGenerateOption)Marshal.PtrToStructure(ParamLists.CurrentUsedGroupOption.GenerateOption, typeof(FPMUIGenerateOption));
                    }
                    if (ParamLists.CurrentUsedGroupOption.PlayerOption == IntPtr.Zero)
                    {
                        //playOption
                        PlayerOptionIntPtr = PublicUntility.ffPlayer.NativeMethods.createPlayerOption(ref PlayerOptionIntPtr);
                        // This follows the same create, read, link, initialise and store sequence
                        // as the generate option, applied to the player option.
                        TempPlayOption = videoCurrUsedPlayOption = (FPMUIPlayerOption)Marshal.PtrToStructure(PlayerOptionIntPtr, typeof(FPMUIPlayerOption));
                        TempPlayOption.GroupOption = videoCurrUsedPlayOption.GroupOption = ParamLists.CurrUsedPtrGroupOptionPtr;
                        InitPlayerOption();
                        ParamLists.CurrentUsedGroupOption.PlayerOption = PlayerOptionIntPtr;
                    }
                    else
                    {
                        // An existing player option is read back without InitPlayerOption, keeping
                        // its stored settings.
                        PlayerOptionIntPtr = ParamLists.CurrentUsedGroupOption.PlayerOption;
                        TempPlayOption = videoCurrUsedPlayOption = (FPMUIPlayerOption)Marshal.PtrToStructure(PlayerOptionIntPtr, typeof(FPMUIPlayerOption));
                    }
                    //mediaOption
                    if (ParamLists.CurrentUsedGroupOption.MediaOptions[0] == IntPtr.Zero)
                    {
                        // Only media slot 0 is used, which matches mediaNum = 1; the native media
                        // option is created against the group pointer and stored in the slot
                        // before InitMediaOption runs.
                        MediaOptionIntPtr = PublicUntility.ffPlayer.NativeMethods.createMediaOption(ParamLists.CurrUsedPtrGroupOptionPtr, ref MediaOptionIntPtr);
                        ParamLists.CurrentUsedGroupOption.MediaOptions[0] = MediaOptionIntPtr;
                        TempMediaOption = videoCurrUsedMediaOption = (FPMUIMediaOption)Marshal.PtrToStructure(MediaOptionIntPtr, typeof(FPMUIMediaOption));
                        InitMediaOption();
                    }
                    else
                    {
                        MediaOptionIntPtr = ParamLists.CurrentUsedGroupOption.MediaOptions[0];
                        TempMediaOption = videoCurrUsedMediaOption = (FPMUIMediaOption)Marshal.PtrToStructure(MediaOptionIntPtr, typeof(FPMUIMediaOption));
                    }

                    //insertOption
                    ParamLists.GetInsertOptionList(videoCurrUsedMediaOption.InsertAdOptions, out ptrInsertHead, out ptrInsertTail);
                    // GetInsertOptionList takes the head and tail pointers from the media option's
                    // InsertAdOptions; one that comes back as IntPtr.Zero is created here with a
                    // black background and font colour 245, 255, 255, then written to native
                    // memory.
                    if (ptrInsertHead == IntPtr.Zero)
                    {
                        ptrInsertHead = PublicUntility.ffPlayer.NativeMethods.CreateInsertADOption(MediaOptionIntPtr, ref ptrInsertHead);
                        TempHeadOption = videoCurrUsedHeadOption = (FPMUIInsertAdOption)Marshal.PtrToStructure(ptrInsertHead, typeof(FPMUIInsertAdOption));
                        TempHeadOption.MediaOption = videoCurrUsedHeadOption.MediaOption = MediaOptionIntPtr;
                        TempHeadOption.BackgroundR = videoCurrUsedHeadOption.BackgroundR = 0;
                        TempHeadOption.BackgroundG = videoCurrUsedHeadOption.BackgroundG = 0;
                        TempHeadOption.BackgroundB = videoCurrUsedHeadOption.BackgroundB = 0;
                        TempHeadOption.FontR = videoCurrUsedHeadOption.FontR = 245;
                        TempHeadOption.FontG = videoCurrUsedHeadOption.FontG = 255;
                        TempHeadOption.FontB = videoCurrUsedHeadOption.FontB = 255;
                        TempHeadOption.Caption = videoCurrUsedHeadOption.Caption = "Head";
                        // StructureToPtr with fDeleteOld false overwrites the native block without
                        // freeing anything the old field values referenced.
                        Marshal.StructureToPtr(videoCurrUsedHeadOption, ptrInsertHead, false);
                    }
                    if (ptrInsertTail == IntPtr.Zero)
                    {
                        ptrInsertTail = PublicUntility.ffPlayer.NativeMethods.CreateInsertADOption(MediaOptionIntPtr, ref ptrInsertTail);
                        TempTailOption = videoCurrUsedTailOption = (FPMUIInsertAdOption)Marshal.PtrToStructure(ptrInsertTail, typeof(FPMUIInsertAdOption));
                        TempTailOption.MediaOption = videoCurrUsedTailOption.MediaOption = MediaOptionIntPtr;
                        TempTailOption.BackgroundR = videoCurrUsedTailOption.BackgroundR = 0;
                        TempTailOption.BackgroundG = videoCurrUsedTailOption.BackgroundG = 0;
                        TempTailOption.BackgroundB = videoCurrUsedTailOption.BackgroundB = 0;
                        TempTailOption.FontR = videoCurrUsedTailOption.FontR = 245;
                        TempTailOption.FontG = videoCurrUsedTailOption.FontG = 255;
                        TempTailOption.FontB = videoCurrUsedTailOption.FontB = 255;
                        // The tail insert sits at the end of the default FLV, so a 90-second clip
                        // puts it at Position 90.
                        TempTailOption.Position = videoCurrUsedTailOption.Position = defalutFlvMediaLength;
                        TempTailOption.Caption = videoCurrUsedTailOption.Caption = "Tail";
                        Marshal.StructureToPtr(videoCurrUsedTailOption, ptrInsertTail, false);
                    }
                    //Decorate Option
                    ParamLists.GetOverlayAdOptionDic(videoCurrUsedMediaOption.OverlayAdOptions, out ptrInsertDecorate);
                    // GetOverlayAdOptionDic yields the media option's overlay pointer. When there
                    // is none, one is created, linked to both the group and media options,
                    // captioned with the video's file name only if isAddDecorate is set, and sized
                    // from videoConverOption.
                    if (ptrInsertDecorate == IntPtr.Zero)
                    {
                        ptrInsertDecorate = PublicUntility.ffPlayer.NativeMethods.CreateMediaOverlayADOption(MediaOptionIntPtr, ref ptrInsertDecorate);
                        TempDecorateOption = videoCurrUsedDecorateOption = (FPMUIOverlayADOption)Marshal.PtrToStructure(ptrInsertDecorate, typeof(FPMUIOverlayADOption));
                        TempDecorateOption.GroupOption = videoCurrUsedDecorateOption.GroupOption = ParamLists.CurrUsedPtrGroupOptionPtr;
                        TempDecorateOption.MediaOption = videoCurrUsedDecorateOption.MediaOption = MediaOptionIntPtr;
                        TempDecorateOption.Caption = videoCurrUsedDecorateOption.Caption = this.isAddDecorate ? Path.GetFileName(currVideoPath) : "";
                        // The chained assignment copies videoConverOption.Width into FlvWidth,
                        // then into Swfwidth of the working copy, then into
                        // TempDecorateOption.Swfwidth; the height line works the same way.
                        TempDecorateOption.Swfwidth = videoCurrUsedDecorateOption.Swfwidth = videoCurrUsedDecorateOption.FlvWidth = videoConverOption.Width;
                        TempDecorateOption.Swfheight = videoCurrUsedDecorateOption.Swfheight = videoCurrUsedDecorateOption.FlvHeight = videoConverOption.Height;
                        TempDecorateOption.ClickTarget = videoCurrUsedDecorateOption.ClickTarget = "_blank";
                        Marshal.StructureToPtr(videoCurrUsedDecorateOption, ptrInsertDecorate, false);
                    }

                }
                else//如果不包含则做全新的初始化
                {
                    // Fresh path: a group option pointer may exist for this path without a managed
                    // entry, in which case it is reused; otherwise one is created and registered
                    // under currVideoPath.
                    if (ParamLists.dicVideoGroupOptionIntPtr.ContainsKey(currVideoPath))
                    {
                        ParamLists.CurrUsedPtrGroupOptionPtr = ParamLists.dicVideoGroupOptionIntPtr[currVideoPath];
                    }
                    else
                    {
                        ParamLists.CurrUsedPtrGroupOptionPtr = PublicUntility.ffPlayer.NativeMethods.createGroupOption(ref ParamLists.CurrUsedPtrGroupOptionPtr);
                        ParamLists.dicVideoGroupOptionIntPtr.Add(currVideoPath, ParamLists.CurrUsedPtrGroupOptionPtr);
                    }
                    // The group option is read through the dictionary pointer, which equals
                    // CurrUsedPtrGroupOptionPtr in both cases above.
                    ParamLists.CurrentUsedGroupOption = (FPMUIGroupOption)Marshal.PtrToStructure(ParamLists.dicVideoGroupOptionIntPtr[currVideoPath], typeof(FPMUIGroupOption));
                    ParamLists.CurrentUsedGroupOption.RegisterType = ParamLists.IsRegist;//将Regist状态赋值给groupoption

                    //generateOption
                    GenerateOptionIntPtr = PublicUntility.ffPlayer.NativeMethods.createGenerateOption(ref GenerateOptionIntPtr);
                    // Unlike the reuse path, the generate and player options are not read from
                    // native memory here; the current managed fields are linked to the group and
                    // passed to their Init methods.
                    TempGenerateOption.groupOption = videoCurrUsedGenerateOption.groupOption = ParamLists.CurrUsedPtrGroupOptionPtr;
                    InitGenerateOption();

                    //playOption
                    PlayerOptionIntPtr = PublicUntility.ffPlayer.NativeMethods.createPlayerOption(ref PlayerOptionIntPtr);
                    TempPlayOption.GroupOption = videoCurrUsedPlayOption.GroupOption = ParamLists.CurrUsedPtrGroupOptionPtr;
                    // baseProperty is replaced before InitPlayerOption so that player setup starts
                    // from a new BaseOptionProperty.
                    baseProperty = new BaseOptionProperty();
                    InitPlayerOption();

                    //mediaOption
                    MediaOptionIntPtr = PublicUntility.ffPlayer.NativeMethods.createMediaOption(ParamLists.CurrUsedPtrGroupOptionPtr, ref MediaOptionIntPtr);
                    TempMediaOption = videoCurrUsedMediaOption = (FPMUIMediaOption)Marshal.PtrToStructure(MediaOptionIntPtr, typeof(FPMUIMediaOption));
                    InitMediaOption();

                    //insertOption
                    ptrInsertHead = PublicUntility.ffPlayer.NativeMethods.CreateInsertADOption(MediaOptionIntPtr, ref ptrInsertHead);
                    TempHeadOption = videoCurrUsedHeadOption = (FPMUIInsertAdOption)Marshal.PtrToStructure(ptrInsertHead, typeof(FPMUIInsertAdOption));
                    TempHeadOption.MediaOption = videoCurrUsedHeadOption.MediaOption = MediaOptionIntPtr;
                    ptrInsertTail = PublicUntility.ffPlayer.NativeMethods.CreateInsertADOption(MediaOptionIntPtr, ref ptrInsertTail);
                    TempTailOption = videoCurrUsedTailOption = (FPMUIInsertAdOption)Marshal.PtrToStructure(ptrInsertTail, typeof(FPMUIInsertAdOption));
                    TempTailOption.MediaOption = videoCurrUsedTailOption.MediaOption = MediaOptionIntPtr;
                    TempTailOption.Position = videoCurrUsedTailOption.Position = defalutFlvMediaLength;

                    TempHeadOption.BackgroundR = TempTailOption.BackgroundR = videoCurrUsedHeadOption.BackgroundR = videoCurrUsedTailOption.BackgroundR = 0;
                    TempHeadOption.BackgroundG = TempTailOption.BackgroundG = videoCurrUsedHeadOption.BackgroundG = videoCurrUsedTailOption.BackgroundG = 0;
                    TempHeadOption.BackgroundB = TempTailOption.BackgroundB = videoCurrUsedHeadOption.BackgroundB = videoCurrUsedTailOption.BackgroundB = 0;
                    TempHeadOption.FontR = TempTailOption.FontR = videoCurrUsedHeadOption.FontR = videoCurrUsedTailOption.FontR = 245;
                    TempHeadOption.FontG = TempTailOption.FontG = videoCurrUsedHeadOption.FontG = videoCurrUsedTailOption.FontG = 255;
                    TempHeadOption.FontB = TempTailOption.FontB = videoCurrUsedHeadOption.FontB = videoCurrUsedTailOption.FontB = 255;
                    TempHeadOption.FontSize = TempTailOption.FontSize = videoCurrUsedHeadOption.FontSize = videoCurrUsedTailOption.FontSize = 18;
                    TempHeadOption.FontName = TempTailOption.FontName = videoCurrUsedHeadOption.FontName = videoCurrUsedTailOption.FontName = "Arial";
                    TempTailOption.Position = videoCurrUsedTailOption.Position = defalutFlvMediaLength;
                    TempTailOption.Caption = videoCurrUsedTailOption.Caption = "Tail";
                    TempHeadOption.Caption = videoCurrUsedHeadOption.Caption = "Head";
                    Marshal.StructureToPtr(videoCurrUsedHeadOption, ptrInsertHead, false);
                    Marshal.StructureToPtr(videoCurrUsedTailOption, ptrInsertTail, false);

                    //Decorate Option
                    ptrInsertDecorate = PublicUntility.ffPlayer.NativeMethods.CreateMediaOverlayADOption(MediaOptionIntPtr, ref ptrInsertDecorate);
                    TempDecorateOption = videoCurrUsedDecorateOption = (FPMUIOverlayADOption)Marshal.PtrToStructure(ptrInsertDecorate, typeof(FPMUIOverlayADOption));
                    // The overlay covers the whole default FLV length and is linked to both the
                    // media and group options before it is written back.
                    TempDecorateOption.Duration = videoCurrUsedDecorateOption.Duration = defalutFlvMediaLength;
                    TempDecorateOption.MediaOption = videoCurrUsedDecorateOption.MediaOption = MediaOptionIntPtr;
                    TempDecorateOption.GroupOption = videoCurrUsedDecorateOption.GroupOption = ParamLists.CurrUsedPtrGroupOptionPtr;
                    TempDecorateOption.Swfwidth = videoCurrUsedDecorateOption.Swfwidth = videoCurrUsedDecorateOption.FlvWidth = videoConverOption.Width;
                    TempDecorateOption.Swfheight = videoCurrUsedDecorateOption.Swfheight = videoCurrUsedDecorateOption.FlvHeight = videoConverOption.Height;
                    TempDecorateOption.ClickTarget = videoCurrUsedDecorateOption.ClickTarget = "_blank";
                    Marshal.StructureToPtr(videoCurrUsedDecorateOption, ptrInsertDecorate, false);

                    //特殊设置
                    FPMUIGroupOption sstemp = (FPMUIGroupOption)Marshal.PtrToStructure(
                        ParamLists.CurrUsedPtrGroupOptionPtr, typeof(FPMUIGroupOption));

                    // The group option is re-read from native memory and given the generate, media
                    // slot 0 and player pointers, the preview output name, isPreview and mediaNum.
                    // It is then stored in ParamLists and written back, so the native block holds
                    // the same links as ParamLists.CurrentUsedGroupOption.
                    sstemp.GenerateOption = GenerateOptionIntPtr;
                    sstemp.MediaOptions[0] = MediaOptionIntPtr;
                    sstemp.PlayerOption = PlayerOptionIntPtr;
                    sstemp.OutputFilename = ParamLists.PreviewOutPutPath + "\\" + Path.GetFileNameWithoutExtension(ParamLists.DefaultFlvVideo) + ".swf";
                    sstemp.isPreview = 1;
                    sstemp.mediaNum = 1;

                    ParamLists.CurrentUsedGroupOption = sstemp;
                    Marshal.StructureToPtr(ParamLists.CurrentUsedGroupOption, ParamLists.CurrUsedPtrGroupOptionPtr, false);
                }

                #endregion 初始化相关的options

                //初始设置面板
                Customize_SettingIB_Click(this.PlayerSetting_IB, null);

                // Just before this, the settings area is first shown for PlayerSetting_IB by
                // calling its click handler directly with null event args. The form then opens on
                // step 1, using elements 2 and 3 of step1and2FormSize as width and height, and
                // Back is disabled because there is no earlier step.
                Size = new Size(ParamLists.step1and2FormSize[2], ParamLists.step1and2FormSize[3]);
                SetPubControlLoactionAndParent(Step1_Panel, 1);
                Step1_Panel.Visible = true;
                Step1_Panel.Dock = DockStyle.Fill;
                Step2_Panel.Visible = false;
                Step3_Panel.Visible = false;
                Back_IB.Enabled = false;
                Step = 1;
                InitSetting(Step);

                // DocumentCompleted is attached on every load, after all the options have been set
                // up.
                webBrowser.DocumentCompleted += browser_DocumentCompleted;
                this.Refresh();
            }
            catch (Exception ex)
            {
                // ex.ToString() shows the exception type, message and stack trace.
                MessageBox.Show(ex.ToString());
            }
        }



        private void picItemBackGroup_ItemClick(object itemType)
        {
            // Clicks are ignored while isCanPreview is false.
            if (!this.isCanPreview)
                return;


            // itemType is treated as a PicGroupItem, and its Tag tells which of the three groups
            // it came from.
            PicGroupItem item = (itemType as PicGroupItem);
            #region 判断是点击了哪个Item

            if (item.Tag.ToString() == "Effect")
            {
                // Clicking the effect that is already selected returns early, so no new preview is
                // generated.
                if (Effect_Group.SelectSubItem == item)
                {
                    return;
                }
                else
                {
                    videoCurrUsedPlayOption.EffectSkinPath = item.FilePath;
                    Effect_Group.SelectSubItem = item;
                }
            }
            else if (item.Tag.ToString() == "Player")
            {
                if (Player_Group.SelectSubItem == item)
                    return;
                else
                {
                    this.videoCurrUsedPlayOption.PlayerSkinPath = item.FilePath;
                    Player_Group.SelectSubItem = item;
                    // A player skin path containing 'None' (case-sensitive) hides the player by
                    // setting isShowPlayer to 0; for example, 'skins\None.png' gives 0 and
                    // 'skins\Blue.png' gives 1.
                    if (item.FilePath.Contains("None"))
                    {
                        videoCurrUsedPlayOption.isShowPlayer = 0;
                    }
                    else
                    {
                        videoCurrUsedPlayOption.isShowPlayer = 1;
                    }
                }
            }
            else if (item.Tag.ToString() == "Preloader")
            {
                if (Preloader_Group.SelectSubItem == item)
                    return;
                else
                {
                    this.videoCurrUsedPlayOption.PreloaderSkinPath = item.FilePath;
                    Preloader_Group.SelectSubItem = item;


                    // A preloader click shows the preloader's SWF over the browser for five
                    // seconds instead of rebuilding the preview; the earlier timer is stopped
                    // first so it cannot hide this new showing early.
                    if (_timerFlashClose != null)
                    {
                        _timerFlashClose.Stop();
                    }
                    // The flash control is created once, then reused, and is placed at the
                    // browser's location and size.
                    if (_shockwaveFlash == null)
                    {
                        _shockwaveFlash = new AxShockwaveFlashObjects.AxShockwaveFlash();
                        _shockwaveFlash.Parent = this;
                        _shockwaveFlash.Location = webBrowser.Location;
                        _shockwaveFlash.Size = webBrowser.Size;
                    }
                    string movieFlashPath = item.FileThumbPath;
                    // The SWF path is the thumbnail path with its last three characters replaced,
                    // so 'pre\a.jpg' becomes 'pre\a.swf'; this relies on a three-letter extension.
                    movieFlashPath = movieFlashPath.Remove(movieFlashPath.Length - 3);
                    movieFlashPath += "swf";
                    _shockwaveFlash.Movie = movieFlashPath;
                    _shockwaveFlash.Play();
                    _shockwaveFlash.BackgroundColor = Background_IB.SetColor.ToArgb();
                    _shockwaveFlash.BringToFront();
                    _shockwaveFlash.Visible = true;

                    // Each preloader click makes a new timer; after 5000 ms, timer_Tick hides the
                    // flash control and stops that timer.
                    _timerFlashClose = new System.Windows.Forms.Timer();
                    _timerFlashClose.Interval = 5000;
                    _timerFlashClose.Tick += new EventHandler(timer_Tick);
                    _timerFlashClose.Start();

                    // Returning here skips ResetPlayOption and PreviewSWFMedia for preloader
                    // changes.
                    return;
                }
            }
            // Effect and player changes, and any unmatched tag, reach this point; the SWF preview
            // is rebuilt only when ResetPlayOption returns 0.
            if (ResetPlayOption() == 0)
                PreviewSWFMedia();
            #endregion  判断是点击了哪个Item
        }

        /// <summary>
        /// Hides the preloader flash and stops the timer that raised the tick, so each preloader
        /// click produces a single tick.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            _shockwaveFlash.Visible = false;
            (sender as System.Windows.Forms.Timer).Stop();
        }
        private void Next_IB_Click(object sender, EventArgs e)
        {
            // When StepChanged returns false, the wizard stays on the current step and Step is not
            // incremented.
            if (StepChanged() == false)
                return;
            Step++;

            if (Step == 2)
            {

                // Removing and then adding replaces any earlier conversion option for this video,
                // because Add alone would throw on a duplicate key; the stored value is
                // videoConverOption itself.
                if (ParamLists.dicVideoConverFLVOption.ContainsKey(currVideoPath))
                {
                    ParamLists.dicVideoConverFLVOption.Remove(currVideoPath);
                }
                ParamLists.dicVideoConverFLVOption.Add(currVideoPath, videoConverOption);


                // InitSetting for step 2 runs before the panel is sized and shown.
                InitSetting(this.Step);
                Size = new Size(ParamLists.step1and2FormSize[2], ParamLists.step1and2FormSize[3]);
                SetPubControlLoactionAndParent(Step2_Panel, Step);
                Step2_Panel.Visible = true;
                Step2_Panel.Dock = DockStyle.Fill;
                Step1_Panel.Visible = false;
                Step3_Panel.Visible = false;
                Back_IB.Enabled = true;
                OK_IB.Enabled = true;
            }
            else if (Step == 3)
            {
                try
                {
                    // Step 3 uses elements 2 and 3 of step3FormSize and disables Next because it
                    // is the last step; baseProperty is reset before InitSetting(3), and any error
                    // is shown in a message box.
                    Size = new Size(ParamLists.step3FormSize[2], ParamLists.step3FormSize[3]);
                    SetPubControlLoactionAndParent(Step3_Panel, Step);
                    Step3_Panel.Visible = true;
                    Step3_Panel.Dock = DockStyle.Fill;
                    Step1_Panel.Visible = false;
                    Step2_Panel.Visible = false;
                    Back_IB.Enabled = true;
                    Next_IB.Enabled = false;
                    OK_IB.Enabled = true;
                    baseProperty = new BaseOptionProperty();
                    InitSetting(this.Step);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

            }

        }
    }
}
