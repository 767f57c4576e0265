/*
 * Reads a per-form XML skin description and applies it to the controls of a Windows Forms window.
 * Assigning ActiveFrm starts ChangeFrm, which calls LoadXmlPro to find skins\default\<form
 * name>.xml under the program folder, load up to three image sheets into PicArray and keep the
 * control nodes in NodeList. ChangeFrm then walks the form's controls. For each control whose Name
 * matches a node, SetConSkinPro runs GetElementInfo to refill the shared element fields, then cuts
 * the button state images out of a sheet with GetPicBmp and KiCut. These fields and sheets are
 * instance state reused from one control to the next, so each node is parsed right before its
 * images are cut, and the sheets are disposed only after every control is done.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using Dradalor.Controls;

namespace PublicUntility
{
    /// <summary>  
    /// 界面元素  
    /// </summary>  
    public class ElementObject
    {
        /// <summary>
        /// Index of each button state within a four-part image strip; GetPicBmp multiplies it by
        /// the part size to find the offset, so Normal is the first part and Disabled the fourth.
        /// </summary>
        private const int ENormal      = 0;     //正常态
        private const int EMouseHover  = 1;     //MouseHover态
        private const int EMouseDown   = 2;     //MouseDown态
        private const int EDisabled    = 3;     //MouseDisabled态
        /// <summary>
        /// Number of state images in one strip; GetPicBmp divides the strip by this only when the
        /// strip length is an exact multiple of it.
        /// </summary>
        private const int BtnShowStatCount = 4;
        /// <summary>
        /// Prefix placed before CurrLangStr when LoadXmlPro builds the file name of the
        /// language-specific sheet for the entry with Id 2.
        /// </summary>
        private const string LangNameTital = "I18n_";

        /// <summary>
        /// Pixel rectangle read from the skin file, used both for a control's placement and for a
        /// region of an image sheet.
        /// </summary>
        private struct RElement
        {
            public Int32 left;
            public Int32 Top;
            public Int32 Width;
            public Int32 Height;
        }

        /// <summary>
        /// Rectangles filled by GetElementInfo from XML entries of the same name, each written as
        /// four comma-separated integers left,top,width,height.
        /// </summary>
        private RElement    ElementIPImgL;
        private RElement    ElementIPImgR;
        private RElement    ElementIPImgRoll;
        private RElement    ElementIPImgPan;
        private RElement    ElementIPImgSelected;
        private RElement    ElementIPL;
        private RElement    ElementIPR;
        private RElement    ElementIPRoll;
        private RElement    ElementIPPan;
        private Int32       ElementSpacing;
        /// <summary>
        /// Width and height read from an entry of two comma-separated integers.
        /// </summary>
        private Size        ElementImgSize;

        /// <summary>
        /// List-item rectangles parsed the same way; the fields ElementLIPreviewPic,
        /// ElementLIEditPic, ElementLICustomizePic, ElementLIClipPic and ElementLIAudioStreamBtn
        /// are filled from entries named without the Pic or Btn suffix.
        /// </summary>
        private RElement    ElementLIThumbnailVideo;
        private RElement    ElementLIThumbnailAudio;
        private RElement    ElementLIAudioInfo;
        private RElement    ElementLISubTitle;
        private RElement    ElementLIOutName;
        private RElement    ElementLIFileTime;
        private RElement    ElementLIViewSize;
        private RElement    ElementLIOperation;
        private RElement    ElementLIBack;
        private RElement    ElementLIProBack;
        private RElement    ElementLIProFore;
        private RElement    ElementLITypeMO;
        private RElement    ElementLITypeMD;
        private RElement    ElementLIStateSuccess;
        private RElement    ElementLIStateFailed;
        private RElement    ElementLIUp;
        private RElement    ElementLIDown;
        private RElement    ElementLIDelete;
        private RElement    ElementLIStop;
        private RElement    ElementLIStopB;
        private RElement    ElementLIAudioStreamBtn;
        private RElement    ElementLIAudioStreamPic;
        private RElement    ElementLIPreviewPic;
        private RElement    ElementLICustomizePic;
        private RElement    ElementLIEditPic;
        private RElement    ElementLIClipPic;


        /// <summary>
        /// Rectangle read from the BackgroundImage entry in the same four-integer form.
        /// </summary>
        private RElement    BackgroundImage;
        private Int32       ElementLineSpacing;                                      //行距
        private Int32       ElementColumnSpancing;                                   //列距
        

        /// <summary>
        /// Font settings for the current element; InitElFont resets them before each node is
        /// parsed, so a node overrides only what it lists.
        /// </summary>
        private struct RElementFont
        {
            public String       EFontName;
            public Single       EFontSize;
            public System.Drawing.Color EFontColor;
            public System.Drawing.Color EFrameColor;
            public System.Drawing.FontStyle EFontStyle;
        }

        /// <summary>
        /// GetPicBmp slices the strip vertically only when StyleId is exactly 1; ClearData sets 0,
        /// so a node that omits StyleId is sliced horizontally.
        /// </summary>
        private struct RElementStyle
        {
            public System.Drawing.Color BackGroundColor;                                  //背景颜色
            public System.Drawing.Color SelectColor;                                      //选择时颜色
            public System.Drawing.Color GridLineColor;                                    //表格线颜色
            public Int32    StyleId;                                                //属性ID,为1时表示垂直排布,参考DefaultSkin
        }

        /// <summary>
        /// Colour text kept as read; every ClearData call empties BackColor, while
        /// SelectedItemBackColor keeps its last value.
        /// </summary>
        private String      BackColor;                                              //背景
        private String      SelectedItemBackColor;                                  //表格选择时颜色
        /// <summary>
        /// Child nodes of /Skin/Item/FileS from the last LoadXmlPro call; GetSelXmlN searches them,
        /// so they must be loaded before any control is matched.
        /// </summary>
        private System.Xml.XmlNodeList NodeList;                                    //选择的Node

        private System.Windows.Forms.Form FCurrentFrm;                              //当前窗口
        /// <summary>
        /// Backing field for CurrLangStr, read by LoadXmlPro when it builds the Id 2 sheet path.
        /// </summary>
        private String      FCurrLangStr;                                           //当前语言

        private RElementStyle ElementStyle;                                               //界面元素样式
        private RElementFont ElementFont;                                               //界面元素字体
        private Boolean     ElementVisable;                                         //界面元素是否可见
        private Boolean     ElementEnable;                                          //界面元素是否可用
        /// <summary>
        /// A nonzero value selects vertical slicing in the two-argument GetPicBmp; zero selects
        /// horizontal.
        /// </summary>
        private Int32       PicGetTag;                                              //图片剪取标志,为0时从左开始
        /// <summary>
        /// One-based index into PicArray used by GetPicBmp; 0 makes the one-argument GetPicBmp
        /// return null.
        /// </summary>
        private Int32       ElementPicType;                                         //图片类型 默认背景为1;事件为2;鼠标为3
        private RElement    ParElementDefult;                                       //默认图片
        private Boolean     ElementShowCaption;                                     //bUtton上是否有文字
        /// <summary>
        /// Position of the element; when a strip's length is not a multiple of BtnShowStatCount,
        /// GetPicBmp uses this width or height as the size of one state image.
        /// </summary>
        private RElement    ElementPos;                                             //界面元素位置,背景为左上为000
        /// <summary>
        /// Region of the image sheet holding the button's state strip; SetConSkinPro skips image
        /// buttons whose width or height here is below 1.
        /// </summary>
        private RElement    EImage;                                                 //界面元素图片的位置
        private RElement    EImageL;                                                //左进度条界面元素图片的位置
        private RElement    EImageR;                                                //右进度条界面元素图片的位置
        /// <summary>
        /// ImageList entries are appended here; ClearData does not empty it, so it gathers entries
        /// from every node parsed.
        /// </summary>
        private List<RElement> lstIMG = new List<RElement>();                       //ImgButton图片链列表
        /// <summary>
        /// When true, assigning ActiveFrm only stores the form and skips reading the skin.
        /// </summary>
        public bool IsChange;
        private bool ElementMoveText;

        /// <summary>
        /// Field initializers run before this body, so these assignments replace the empty defaults
        /// declared below: skins are looked up in the skins folder beside the executable, under the
        /// default skin.
        /// </summary>
        public ElementObject()
        {
            XmlPath = Application.StartupPath + "\\skins\\";
            FselSkin = "default";
        }

        private String XmlPath = "";
        private String FselSkin = ""; 

        /// <summary>
        /// Paths of up to three image sheets, indexed by the position of the entry under PicPath,
        /// not by its Id.
        /// </summary>
        private String[] PicPathStr = new String[3];//图片路径
        /// <summary>
        /// Image sheets loaded from PicPathStr into the same slots; ChangeFrm disposes and clears
        /// them after skinning, so they live only for one form change.
        /// </summary>
        private Bitmap[] PicArray = new Bitmap[3];

        /// <summary>
        /// Setting a form here is what starts skinning, so CurrLangStr and IsChange must be set
        /// before the assignment to affect it.
        /// </summary>
        public System.Windows.Forms.Form ActiveFrm
        {
            get
            {
                return FCurrentFrm;
            }
            set
            {
                // A null value is ignored and keeps the form already stored.
                if (value != null)
                {
                    FCurrentFrm = value;
                    //当IsChange是False时才读取XML进行更改
                    if (!IsChange)
                    {
                        // ChangeFrm reads FCurrentFrm, which is why the field is stored first.
                        ChangeFrm();
                    }
                }
            }
        }

        /// <summary>
        ///  读取XML文件
        /// </summary>
        private Boolean LoadXmlPro()
        {

            // Example: with the executable in C:\App and a form named MainForm, the skin file is
            // C:\App\skins\default\MainForm.xml.
            String SkinPath = XmlPath + FselSkin + "\\";
            String SkinFile = SkinPath + FCurrentFrm.Name + ".xml";
            
            // A form without its own skin file is left untouched, since ChangeFrm stops when this
            // returns false.
            if (!File.Exists(SkinFile))
            {
                return false;
            }
            XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // XmlDocument.Load throws on a malformed file; nothing here catches it, so the
            // exception reaches whoever assigned ActiveFrm.
            xmlDoc.Load(SkinFile);
            System.Xml.XmlNode SelNodeX;
            // The file must contain /Skin/Item/PicPath and /Skin/Item/FileS, whose child nodes are
            // read directly.
            SelNodeX = xmlDoc.SelectSingleNode("/Skin/Item/PicPath");         //获取XML中图片的路径

            System.Xml.XmlNodeList SelListP = SelNodeX.ChildNodes;         //获取XML中路径子节点

            //将图片路径变个数组
            System.Xml.XmlElement XE;
            // At most three PicPath children are read, matching the size of PicPathStr and
            // PicArray; an entry whose Id is outside 1 to 3 leaves its slot as it was.
            for (int i = 0; i < 3 && i < SelListP.Count; i++)
            {
                XE = (XmlElement)SelListP.Item(i);     //此XML中类型为元素,所以取它的属性
                // Each entry needs a numeric Id attribute; GetAttribute gives an empty string when
                // it is missing, and Convert.ToInt32 throws FormatException on that.
                Int32 Sid = Convert.ToInt32(XE.GetAttribute("Id"));
                if (Sid < 4 && Sid > 0)
                {
                    // Sheet paths are relative to the folder of the selected skin.
                    PicPathStr[i] = SkinPath + XE.GetAttribute("path");
                    // With a language set, the Id 2 sheet becomes a language file in the skin
                    // folder: for language en and Type png the name is LangNameTital followed by
                    // en.png.
                    if (Sid==2 && CurrLangStr != "")
                    {
                        PicPathStr[i] = SkinPath + LangNameTital + CurrLangStr + "." + XE.GetAttribute("Type");
                    }
                }
            }


            SelNodeX = xmlDoc.SelectSingleNode("/Skin/Item/FileS");         //获取XML中文件,有几个文件加载几个
            // Kept for GetSelXmlN, which matches each control name against these nodes.
            NodeList = SelNodeX.ChildNodes;

            //将图片载入
            for (int i = 0; i < 3; i++)
            {
                // A missing file leaves that slot null, and KiCut then returns null for any image
                // cut from it.
                if (File.Exists(PicPathStr[i]))
                {
                    PicArray[i] = new Bitmap(new MemoryStream(File.ReadAllBytes(PicPathStr[i])));   //经流读取:Mono上GDI+不映射路径中的"\"
                }
            }
            return true;
        }

        /// <summary>
        ///  换皮肤
        /// </summary>
        private void ChangeFrm()
        {
            if (!LoadXmlPro())
            {
                return;
            }
            // Explicit loops visit the form's controls and two further levels of children; deeper
            // controls are reached only when a matched Panel passes them on inside SetConSkinPro.
            for (int i = 0; i <= FCurrentFrm.Controls.Count - 1; i++)
            {
                // A parent is skinned before its children, and each child's node is parsed
                // afterwards, overwriting the parent's values in the shared fields.
                SetConSkinPro(FCurrentFrm.Controls[i], ParElementDefult);                           //把设计器中的界面控件必须与XML中的控件名称一致
                if (FCurrentFrm.Controls[i].HasChildren)
                {
                    for (int j = 0; j < FCurrentFrm.Controls[i].Controls.Count; j++)
                    {
                        SetConSkinPro(FCurrentFrm.Controls[i].Controls[j], ParElementDefult);
                        if (FCurrentFrm.Controls[i].Controls[j].HasChildren)
                        {
                            for (int k = 0; k < FCurrentFrm.Controls[i].Controls[j].Controls.Count; k++)
                            {
                                SetConSkinPro(FCurrentFrm.Controls[i].Controls[j].Controls[k], ParElementDefult);
                            }
                        }
                    }
                }
            }
            

            // Runs after every control is skinned because each GetPicBmp call reads these sheets;
            // the pieces handed to controls are separate bitmaps drawn by KiCut, so releasing the
            // sheets does not affect them.
            for(int i=0;i<PicArray.Length ;i++)
            {
                if (PicArray[i] != null)
                {
                    PicArray[i].Dispose();
                    PicArray[i] = null;
                }

            }

        }

        /// <summary>
        /// 给控件赋值
        /// </summary>
        /// <param name="control">当前控件</param>
        /// <param name="ParElementDefult">图片默认的背景坐标</param>
        private void SetConSkinPro(Control control, RElement ParElementDefult)
        {
            // Matching uses the exact, case-sensitive control Name; an unmatched control,
            // including a Panel, is skipped together with any recursion into its children.
            System.Xml.XmlNode X = GetSelXmlN(control.Name);           //与窗口中的XML进行匹配,匹配到在进行动态设置
            if (object.Equals(X,null))
            {
                return;
            }

            // Refills the shared fields from this node, so EImage, ElementPicType and ElementStyle
            // below describe this control.
            GetElementInfo(X);     //获取当前控件对XML中的描述信息



            if (control is Dradalor.Controls.ImageButton)
            {
                // A node without a positive PicPos width and height leaves the button's images
                // unchanged.
                if (EImage.Width < 1 || EImage.Height < 1)
                {
                    return;
                }
                Dradalor.Controls.ImageButton i_CtlTmp = (Dradalor.Controls.ImageButton)control;

                // A transparent back colour lets the parent's background show around and through
                // the cut images.
                i_CtlTmp.BackColor = System.Drawing.Color.Transparent;
                // Each state is a separate cut from the strip; with ElementPicType 0 all four are
                // null.
                i_CtlTmp.MouNormal = GetPicBmp(ENormal);
                i_CtlTmp.MouMouseOn = GetPicBmp(EMouseHover);
                i_CtlTmp.MouMouseDown = GetPicBmp(EMouseDown);
                i_CtlTmp.MouDisabled = GetPicBmp(EDisabled);
            }

            if (control is Dradalor.Controls.ImageButtonS)
            {
                if (EImage.Width < 1 || EImage.Height < 1)
                {
                    return;
                }
                Dradalor.Controls.ImageButtonS i_CtlTmp = (Dradalor.Controls.ImageButtonS)control;
                i_CtlTmp.BackColor = System.Drawing.Color.Transparent;

                // ImageButtonS gets the normal cut twice, as NormalImage and as UpImage, each a
                // separate bitmap.
                i_CtlTmp.NormalImage = GetPicBmp(ENormal);
                i_CtlTmp.UpImage = GetPicBmp(ENormal);
                i_CtlTmp.HoverImage = GetPicBmp(EMouseHover);
                i_CtlTmp.DownImage = GetPicBmp(EMouseDown);
                i_CtlTmp.DisabledImage = GetPicBmp(EDisabled);
            }
            

            // Recursion into a matched Panel reaches controls at any depth, beyond the three
            // levels ChangeFrm walks itself.
            if (control is System.Windows.Forms.Panel)
            {
                System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)control;
                for (int i = 0; i <= panel.Controls.Count - 1; i++)
                {
                    SetConSkinPro(panel.Controls[i], ParElementDefult);
                }
            }
        }

        /// <summary>
        ///  取得图片,根据几种状态去的
        /// </summary>
        /// <param name="EImage"></param>
        private Image GetPicBmpT(RElement EImage)
        {

            // Cuts the rectangle as given, with no state offset, from the sheet chosen by
            // ElementPicType.
            Bitmap TempB = PicArray[ElementPicType  - 1];
            Bitmap TempC= KiCut(TempB, EImage.left, EImage.Top, EImage.Width, EImage.Height);

            return TempC;


        }

        /// <summary>
        /// Example with StyleId other than 1: EImage at left 10 with width 200 gives parts 50
        /// pixels wide, so state 2 (MouseDown) is cut from x 110, 50 wide and the full EImage
        /// height; with width 202 the part size falls back to ElementPos.Width.
        /// </summary>
        private System.Drawing.Bitmap GetPicBmp(Int32 state)//根据区块获取区块取得图片图片
        {
            // ElementPicType 0, which ClearData sets when a node omits PicName, yields no image
            // instead of indexing PicArray.
            if (ElementPicType < 1)
            {
                return null;
            }
            // PicName values 1 to 3 pick slots 0 to 2.
            System.Drawing.Bitmap TempB = PicArray[ElementPicType - 1];
            //分成4部分
            int iMove = 0;
            // Vertical example: EImage top 0 and height 120 give parts 30 pixels high, so the
            // Disabled state starts at y 90.
            if (ElementStyle.StyleId == 1)
            {
                //垂直布局，按高度分割
                if (EImage.Height % BtnShowStatCount == 0)
                {
                    iMove = EImage.Height / BtnShowStatCount;
                }
                else
                {
                    // Fallback when the height is not a multiple of four: the element's own height
                    // is the step, so a strip 90 high with ElementPos.Height 22 puts MouseHover at
                    // top plus 22.
                    iMove = ElementPos.Height;
                }

                Bitmap TempC = KiCut(TempB, EImage.left, EImage.Top + state * iMove, EImage.Width, iMove);
                return TempC;
            }
            else
            {
                //水平布局，按宽度分割
                if (EImage.Width % BtnShowStatCount == 0)
                {
                    iMove = EImage.Width / BtnShowStatCount;
                }
                else
                {
                    // Same fallback for horizontal strips, using the element's own width as the
                    // step.
                    iMove = ElementPos.Width;
                }

                Bitmap TempC = KiCut(TempB, EImage.left + state * iMove, EImage.Top, iMove, EImage.Height);
                return TempC;
            }
        }

        /// <summary>
        /// Slices like the one-argument overload, but on a rectangle the caller passes, with the
        /// direction chosen by PicGetTag instead of StyleId and the cut done by the out overload of
        /// KiCut.
        /// </summary>
        private System.Drawing.Bitmap GetPicBmp(Int32 state, RElement Eimage)//根据区块获取区块取得图片图片
        {
            System.Drawing.Bitmap TempB = PicArray[ElementPicType - 1];
            //分成4部分
            int iMove = 0;
            // Convert.ToBoolean on an integer is true for any nonzero value.
            if (Convert.ToBoolean(PicGetTag))
            {
                //垂直布局，按高度分割
                if (Eimage.Height % BtnShowStatCount == 0)
                {
                    iMove = Eimage.Height / BtnShowStatCount;
                }
                else
                {
                    iMove = ElementPos.Height;
                }
                System.Drawing.Bitmap TempC;
                
                KiCut(out TempC, TempB, Eimage.left, Eimage.Top + state * iMove, Eimage.Width, iMove);
                return TempC;
            }
            else
            {
                //水平布局，按宽度分割
                if (Eimage.Width % BtnShowStatCount == 0)
                {
                    iMove = Eimage.Width / BtnShowStatCount;
                }
                else
                {
                    iMove = ElementPos.Width;
                }
                System.Drawing.Bitmap TempC;
                
                KiCut(out TempC, TempB, Eimage.left + state * iMove, Eimage.Top, iMove, Eimage.Height);
                return TempC;
            }
        }

        /// <summary>
        /// 图片切割
        /// </summary>
        /// <param name="b"></param>
        /// <param name="StartX"></param>
        /// <param name="StartY"></param>
        /// <param name="iWidth"></param>
        /// <param name="iHeight"></param>
        /// <returns></returns>
        private System.Drawing.Bitmap KiCut(System.Drawing.Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            // Returns a new bitmap copied pixel for pixel from the source region, or null when the
            // source is missing, the start lies outside it, or drawing fails.
            if (b == null)
            {
                return null;
            }
            int w = b.Width;                // 图片宽度
            int h = b.Height;               // 图片高度
            // A start at or past the right or bottom edge gives no image rather than an empty one.
            if (StartX >= w || StartY >= h)
            {
                return null;
            }
            // Example: on a 100 by 40 sheet, StartX 80 with iWidth 50 is clamped to 20 pixels
            // wide.
            if (StartX + iWidth > w)            // 如果需要复制的宽度超出了边上
            {
                iWidth = w - StartX;            // 复制的宽度等于从开始点到图片右边界的距离
            }
            if (StartY + iHeight > h)           // 如果需要剪切的高度超出了边上
            {
                iHeight = h - StartY;           // 复制的高度等于从开始点到图片底边的距离
            }
            try
            {
                // The source's pixel format keeps alpha from a 32-bit sheet; an indexed format
                // makes Graphics.FromImage throw, as does a zero or negative size in the Bitmap
                // constructor, and both end in the catch returning null.
                Bitmap bmpOut = new Bitmap(iWidth, iHeight, b.PixelFormat);
                Graphics g = Graphics.FromImage(bmpOut);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // Source and destination rectangles are the same size, so the region is copied
                // without scaling.
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();
                return bmpOut;
            }
            catch
            {
                // Any failure during allocation or drawing reaches the caller only as a null
                // image.
                return null;
            }
        }

        /// <summary>
        /// 根据图片类型切割图片
        /// </summary>
        /// <param name="Temp">切出的指定的图片</param>
        /// <param name="b">从中切的图片</param>
        /// <param name="StartX"></param>
        /// <param name="StartY"></param>
        /// <param name="iWidth"></param>
        /// <param name="iHeight"></param>
        private void KiCut(out Bitmap Temp, System.Drawing.Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            // Fills Temp instead of returning it; callers get null when the source sheet is
            // missing or the copy throws.
            if (b == null)
            {
                Temp = null;
                return;
            }
            int w = b.Width;                // 图片宽度
            int h = b.Height;               // 图片高度
            if (StartX >= w || StartY >= h)
            {
                Temp = null;
            }
            // Clamped the same way as in the returning overload.
            if (StartX + iWidth > w)            // 如果需要复制的宽度超出了边上
            {
                iWidth = w - StartX;            // 复制的宽度等于从开始点到图片右边界的距离
            }
            if (StartY + iHeight > h)           // 如果需要剪切的高度超出了边上
            {
                iHeight = h - StartY;           // 复制的高度等于从开始点到图片底边的距离
            }
            try
            {
                // Same pixel-format rules as the other overload; any exception leaves Temp null.
                Temp = new Bitmap(iWidth, iHeight, b.PixelFormat);
                Graphics g = Graphics.FromImage(Temp);
                g.CompositingQuality = CompositingQuality.HighQuality;                  //设置高质量插值法
                g.SmoothingMode = SmoothingMode.HighQuality;                            //设置高质量,低速度呈现平滑程度
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();
            }
            catch
            {
                Temp = null;
            }
        }


        /// <summary>
        ///  设置"控件字体"
        /// </summary>
        /// <param name="control"></param>
        private void SetConFontPro(Control control)
        {
            // Only Labels are changed; font and colour come from the values GetElementInfo last
            // parsed, so it must run after that call for the same control.
            if (control is System.Windows.Forms.Label)
            {
                System.Windows.Forms.Label Label1 = (System.Windows.Forms.Label)control;
                // A new Font object is created on every call.
                Label1.Font = new Font(ElementFont.EFontName, ElementFont.EFontSize, ElementFont.EFontStyle);
                Label1.ForeColor = ElementFont.EFontColor;
            }
        }


        /// <summary>
        /// Read from the ElementTI entries; they start at -1 and ClearData does not reset them, so
        /// a value read for one control stays until another node sets it.
        /// </summary>
        private Int32 ElementTITtileL = -1;
        private Int32 ElementTIStartL = -1;
        private Int32 ElementTIEndL = -1;
        private Int32 ElementTILengthL = -1;

        /// <summary>
        /// 根据XML获取控件信息
        /// </summary>
        /// <param name="SelNodeX">当前XML中的某个控件节点</param>
        private void GetElementInfo(System.Xml.XmlNode SelNodeX)
        {
            // Font defaults and the other fields are reset first, so values from the previous
            // control carry over only in fields ClearData leaves alone.
            InitElFont();
            ClearData(true);
            // ShowCaption is reset here because ClearData does not touch it.
            ElementShowCaption = false;

            // Entries are applied in document order, so a repeated Name overwrites the earlier
            // value, except ImageList, which appends.
            foreach (System.Xml.XmlNode SelNodeXChild in SelNodeX.ChildNodes)
            {
                //取得界面元素标志
                String ELabel = SelNodeXChild.Attributes["Name"].Value;

                // Every child must carry a Name attribute; names with no case below are ignored by
                // the default branch.
                switch (ELabel)
                {
                    case "Enabled":
                        // Convert.ToBoolean accepts True or False in any letter case; other text
                        // throws FormatException.
                        ElementEnable = Convert.ToBoolean(SelNodeXChild.InnerText);
                        //取得界面元素是否可用
                        break;
                    case "ShowCaption":
                        ElementShowCaption = Convert.ToBoolean(SelNodeXChild.InnerText);
                        //bUtton上是否有文字
                        break;
                    case "Visible":
                        ElementVisable = Convert.ToBoolean(SelNodeXChild.InnerText);
                        //取得界面元素是否可见
                        break;
                    case "PicName":
                        // Selects the PicArray slot for GetPicBmp, counted from 1.
                        ElementPicType = Convert.ToInt32(SelNodeXChild.InnerText);
                        //图片类型 默认背景为1;事件为2;鼠标为3;lanBackground为4;lanEvent为5;lanMouse为6
                        break;
                    case "PicGetTag":
                        PicGetTag = Convert.ToInt32(SelNodeXChild.InnerText);
                        //图片剪取标志,为0时从左开始
                        break;
                    case "Left":
                        // Integer entries go through Convert.ToInt32 with the current culture; an
                        // empty or non-numeric value throws FormatException.
                        ElementPos.left = Convert.ToInt32(SelNodeXChild.InnerText);
                        //界面元素位置左
                        break;
                    case "Top":
                        ElementPos.Top = Convert.ToInt32(SelNodeXChild.InnerText);
                        //界面元素位置高
                        break;
                    case "Width":
                        ElementPos.Width = Convert.ToInt32(SelNodeXChild.InnerText);
                        //界面元素位置宽
                        break;
                    case "Height":
                        ElementPos.Height = Convert.ToInt32(SelNodeXChild.InnerText);
                        //界面元素位置高
                        break;
                    case "PicPosLeft":
                        // PicPos entries give the strip region that GetPicBmp slices; PicPosWidth
                        // and PicPosHeight must both be at least 1 for image buttons to be
                        // skinned.
                        EImage.left = Convert.ToInt32(SelNodeXChild.InnerText);
                        //界面元素图片的位置
                        break;
                    case "PicPosTop":
                        EImage.Top = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    case "PicPosWidth":
                        EImage.Width = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    case "PicPosHeight":
                        EImage.Height = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    case "PicBarLeftL":
                        EImageL.left = Convert.ToInt32(SelNodeXChild.InnerText);
                        //左进度条界面元素图片的位置
                        break;
                    case "PicBarTopL":
                        EImageL.Top = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    case "PicBarWidthL":
                        EImageL.Width = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    case "PicBarHeightL":
                        EImageL.Height = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    case "PicBarPosLeft":
                        EImageR.left = Convert.ToInt32(SelNodeXChild.InnerText);
                        //右进度条界面元素图片的位置
                        break;
                    case "PicBarPosTop":
                        EImageR.Top = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    case "PicBarPosWidth":
                        EImageR.Width = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    case "PicBarPosHeight":
                        EImageR.Height = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    case "MoveText":
                        ElementMoveText = Convert.ToBoolean(SelNodeXChild.InnerText);
                        break;

                    case "FontSize":
                        // The invariant culture makes 9.5 parse the same on systems that use a
                        // comma as the decimal separator.
                        ElementFont.EFontSize = Convert.ToSingle(SelNodeXChild.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                        //界面元素字体大小
                        break;
                    case "FontName":
                        ElementFont.EFontName = SelNodeXChild.InnerText;
                        //界面元素字体名称
                        break;
                    case "FontStyleBold":
                        // Bold and italic are OR-ed onto the Regular style set by InitElFont, so
                        // both can combine; a false value leaves the style as it is.
                        if (Convert.ToBoolean(SelNodeXChild.InnerText))
                        {
                            ElementFont.EFontStyle |= FontStyle.Bold;///界面元素字体风格 加粗
                        }
                        break;
                    case "FontStyleItalic":
                        if (Convert.ToBoolean(SelNodeXChild.InnerText))
                        {
                            ElementFont.EFontStyle |= FontStyle.Italic;//界面元素字体风格 斜体
                        }
                        break;
                    case "FontColor":
                        // ColorTranslator.FromHtml accepts forms such as #FF8000 or a colour name
                        // like Red.
                        ElementFont.EFontColor = ColorTranslator.FromHtml(SelNodeXChild.InnerText);
                        //界面元素颜色
                        break;
                    case "FrameColor":
                        ElementFont.EFrameColor = ColorTranslator.FromHtml(SelNodeXChild.InnerText);
                        //界面元素颜色
                        break;
                    case "BackGroundColor":
                        ElementStyle.BackGroundColor = ColorTranslator.FromHtml(SelNodeXChild.InnerText);
                        //界面元素颜色
                        break;
                    case "SelectColor":
                        ElementStyle.SelectColor = ColorTranslator.FromHtml(SelNodeXChild.InnerText);
                        //界面元素颜色
                        break;
                    case "GridLineColor":
                        ElementStyle.GridLineColor = ColorTranslator.FromHtml(SelNodeXChild.InnerText);
                        //界面元素颜色
                        break;
                    case "StyleId":
                        // 1 selects vertical slicing in GetPicBmp; any other value gives
                        // horizontal.
                        ElementStyle.StyleId = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;




                    case "ImageList":

                        // Groups are separated by semicolons, each four comma-separated integers:
                        // 0,0,16,16;16,0,16,16 adds two rectangles to lstIMG.
                        string[] image = SelNodeXChild.InnerText.Split(';');
                        for (int i = 0; i < image.Length;i++)
                        {
                            string[] strArray = image[i].Split(',');

                            RElement lstImage = new RElement();
                            lstImage.left = Convert.ToInt32(strArray[0]);
                            lstImage.Top = Convert.ToInt32(strArray[1]);
                            lstImage.Width = Convert.ToInt32(strArray[2]);
                            lstImage.Height = Convert.ToInt32(strArray[3]);
                            lstIMG.Add(lstImage);

                        }
                        break;

                    case "ElementIPImgL":
                        // Rectangle entries use left,top,width,height; fewer than four parts
                        // throws IndexOutOfRangeException, and extra parts are ignored.
                        string[] strArrayIPL= SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementIPImgL.left = Convert.ToInt32(strArrayIPL[0]);
                        ElementIPImgL.Top = Convert.ToInt32(strArrayIPL[1]);
                        ElementIPImgL.Width = Convert.ToInt32(strArrayIPL[2]);
                        ElementIPImgL.Height = Convert.ToInt32(strArrayIPL[3]);
                        break;
                    case "ElementIPImgR":
                        string[] strArrayIPR = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementIPImgR.left = Convert.ToInt32(strArrayIPR[0]);
                        ElementIPImgR.Top = Convert.ToInt32(strArrayIPR[1]);
                        ElementIPImgR.Width = Convert.ToInt32(strArrayIPR[2]);
                        ElementIPImgR.Height = Convert.ToInt32(strArrayIPR[3]);
                        break;

                    case "ElementIPImgRoll":
                        string[] strArrayIPRoll = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementIPImgRoll.left = Convert.ToInt32(strArrayIPRoll[0]);
                        ElementIPImgRoll.Top = Convert.ToInt32(strArrayIPRoll[1]);
                        ElementIPImgRoll.Width = Convert.ToInt32(strArrayIPRoll[2]);
                        ElementIPImgRoll.Height = Convert.ToInt32(strArrayIPRoll[3]);
                        break;
                    case "ElementIPImgPan":
                        string[] strArrayIPPan = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementIPImgPan.left = Convert.ToInt32(strArrayIPPan[0]);
                        ElementIPImgPan.Top = Convert.ToInt32(strArrayIPPan[1]);
                        ElementIPImgPan.Width = Convert.ToInt32(strArrayIPPan[2]);
                        ElementIPImgPan.Height = Convert.ToInt32(strArrayIPPan[3]);
                        break;
                    case "ElementIPImgSelected":
                        string[] strArraySelected = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementIPImgSelected.left = Convert.ToInt32(strArraySelected[0]);
                        ElementIPImgSelected.Top = Convert.ToInt32(strArraySelected[1]);
                        ElementIPImgSelected.Width = Convert.ToInt32(strArraySelected[2]);
                        ElementIPImgSelected.Height = Convert.ToInt32(strArraySelected[3]);
                        break;
                    case "ElementIPL":
                        string[] strArrayL = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementIPL.left = Convert.ToInt32(strArrayL[0]);
                        ElementIPL.Top = Convert.ToInt32(strArrayL[1]);
                        ElementIPL.Width = Convert.ToInt32(strArrayL[2]);
                        ElementIPL.Height = Convert.ToInt32(strArrayL[3]);
                        break;
                    case "ElementIPR":
                        string[] strArrayR = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementIPR.left = Convert.ToInt32(strArrayR[0]);
                        ElementIPR.Top = Convert.ToInt32(strArrayR[1]);
                        ElementIPR.Width = Convert.ToInt32(strArrayR[2]);
                        ElementIPR.Height = Convert.ToInt32(strArrayR[3]);
                        break;

                    case "ElementIPRoll":
                        string[] strArrayRoll = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementIPRoll.left = Convert.ToInt32(strArrayRoll[0]);
                        ElementIPRoll.Top = Convert.ToInt32(strArrayRoll[1]);
                        ElementIPRoll.Width = Convert.ToInt32(strArrayRoll[2]);
                        ElementIPRoll.Height = Convert.ToInt32(strArrayRoll[3]);
                        break;
                    case "ElementIPPan":
                        string[] strArrayPa = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementIPPan.left = Convert.ToInt32(strArrayPa[0]);
                        ElementIPPan.Top = Convert.ToInt32(strArrayPa[1]);
                        ElementIPPan.Width = Convert.ToInt32(strArrayPa[2]);
                        ElementIPPan.Height = Convert.ToInt32(strArrayPa[3]);
                        break;
                    case "ElementImgSize":
                        // Two comma-separated integers, width then height.
                        string[] strSize = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementImgSize.Width  = Convert.ToInt32(strSize[0]);
                        ElementImgSize.Height = Convert.ToInt32(strSize[1]);
                        break;
                    case "ElementSpacing":
                        ElementSpacing = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    case "ElementLIStateFailed":
                        string[] strArrayLIStateFailed = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIStateFailed.left = Convert.ToInt32(strArrayLIStateFailed[0]);
                        ElementLIStateFailed.Top = Convert.ToInt32(strArrayLIStateFailed[1]);
                        ElementLIStateFailed.Width = Convert.ToInt32(strArrayLIStateFailed[2]);
                        ElementLIStateFailed.Height = Convert.ToInt32(strArrayLIStateFailed[3]);
                        break;
                    case "ElementLIStateSuccess":
                        string[] strArrayLIStateSuccess = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIStateSuccess.left = Convert.ToInt32(strArrayLIStateSuccess[0]);
                        ElementLIStateSuccess.Top = Convert.ToInt32(strArrayLIStateSuccess[1]);
                        ElementLIStateSuccess.Width = Convert.ToInt32(strArrayLIStateSuccess[2]);
                        ElementLIStateSuccess.Height = Convert.ToInt32(strArrayLIStateSuccess[3]);
                        break;
                    case "ElementLIThumbnailVideo":
                        string[] strArrayLIThumbnailVideo = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIThumbnailVideo.left = Convert.ToInt32(strArrayLIThumbnailVideo[0]);
                        ElementLIThumbnailVideo.Top = Convert.ToInt32(strArrayLIThumbnailVideo[1]);
                        ElementLIThumbnailVideo.Width = Convert.ToInt32(strArrayLIThumbnailVideo[2]);
                        ElementLIThumbnailVideo.Height = Convert.ToInt32(strArrayLIThumbnailVideo[3]);
                        break;
                    case "ElementLIThumbnailAudio":
                        string[] strArrayLIThumbnailAudio = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIThumbnailAudio.left = Convert.ToInt32(strArrayLIThumbnailAudio[0]);
                        ElementLIThumbnailAudio.Top = Convert.ToInt32(strArrayLIThumbnailAudio[1]);
                        ElementLIThumbnailAudio.Width = Convert.ToInt32(strArrayLIThumbnailAudio[2]);
                        ElementLIThumbnailAudio.Height = Convert.ToInt32(strArrayLIThumbnailAudio[3]);
                        break;
                    case "ElementLITypeMO":
                        string[] strArrayLITypeMO = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLITypeMO.left = Convert.ToInt32(strArrayLITypeMO[0]);
                        ElementLITypeMO.Top = Convert.ToInt32(strArrayLITypeMO[1]);
                        ElementLITypeMO.Width = Convert.ToInt32(strArrayLITypeMO[2]);
                        ElementLITypeMO.Height = Convert.ToInt32(strArrayLITypeMO[3]);
                        break;
                    case "ElementLITypeMD":
                        string[] strArrayLITypeMD = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLITypeMD.left = Convert.ToInt32(strArrayLITypeMD[0]);
                        ElementLITypeMD.Top = Convert.ToInt32(strArrayLITypeMD[1]);
                        ElementLITypeMD.Width = Convert.ToInt32(strArrayLITypeMD[2]);
                        ElementLITypeMD.Height = Convert.ToInt32(strArrayLITypeMD[3]);
                        break;
                    case "ElementLIAudioStreamPic":
                        string[] strArrayLIAudioStreamPic = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIAudioStreamPic.left = Convert.ToInt32(strArrayLIAudioStreamPic[0]);
                        ElementLIAudioStreamPic.Top = Convert.ToInt32(strArrayLIAudioStreamPic[1]);
                        ElementLIAudioStreamPic.Width = Convert.ToInt32(strArrayLIAudioStreamPic[2]);
                        ElementLIAudioStreamPic.Height = Convert.ToInt32(strArrayLIAudioStreamPic[3]);
                        break;
                    case "ElementLIOutName":
                        string[] strArrayLIOutName = SelNodeXChild.InnerText.Split(',');      //坐标
                        ElementLIOutName.left = Convert.ToInt32(strArrayLIOutName[0]);
                        ElementLIOutName.Top = Convert.ToInt32(strArrayLIOutName[1]);
                        ElementLIOutName.Width = Convert.ToInt32(strArrayLIOutName[2]);
                        ElementLIOutName.Height = Convert.ToInt32(strArrayLIOutName[3]);
                        break;
                    case "ElementLIFileTime":
                        string[] strArrayLIFileTime = SelNodeXChild.InnerText.Split(',');      //坐标
                        ElementLIFileTime.left = Convert.ToInt32(strArrayLIFileTime[0]);
                        ElementLIFileTime.Top = Convert.ToInt32(strArrayLIFileTime[1]);
                        ElementLIFileTime.Width = Convert.ToInt32(strArrayLIFileTime[2]);
                        ElementLIFileTime.Height = Convert.ToInt32(strArrayLIFileTime[3]);
                        break;
                    case "ElementLIViewSize":
                        string[] strArrayLIViewSize = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIViewSize.left = Convert.ToInt32(strArrayLIViewSize[0]);
                        ElementLIViewSize.Top = Convert.ToInt32(strArrayLIViewSize[1]);
                        ElementLIViewSize.Width = Convert.ToInt32(strArrayLIViewSize[2]);
                        ElementLIViewSize.Height = Convert.ToInt32(strArrayLIViewSize[3]);
                        break;
                    case "ElementLIAudioInfo":
                        string[] strArrayLIAudioInfo = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIAudioInfo.left = Convert.ToInt32(strArrayLIAudioInfo[0]);
                        ElementLIAudioInfo.Top = Convert.ToInt32(strArrayLIAudioInfo[1]);
                        ElementLIAudioInfo.Width = Convert.ToInt32(strArrayLIAudioInfo[2]);
                        ElementLIAudioInfo.Height = Convert.ToInt32(strArrayLIAudioInfo[3]);
                        break;
                    case "ElementLISubTitle":
                        string[] strArrayLISubTitle = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLISubTitle.left = Convert.ToInt32(strArrayLISubTitle[0]);
                        ElementLISubTitle.Top = Convert.ToInt32(strArrayLISubTitle[1]);
                        ElementLISubTitle.Width = Convert.ToInt32(strArrayLISubTitle[2]);
                        ElementLISubTitle.Height = Convert.ToInt32(strArrayLISubTitle[3]);
                        break;
                    case "ElementLIOperation":
                        string[] strArrayLIOperation = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIOperation.left = Convert.ToInt32(strArrayLIOperation[0]);
                        ElementLIOperation.Top = Convert.ToInt32(strArrayLIOperation[1]);
                        ElementLIOperation.Width = Convert.ToInt32(strArrayLIOperation[2]);
                        ElementLIOperation.Height = Convert.ToInt32(strArrayLIOperation[3]);
                        break;
                    case "ElementLIBack":
                        string[] strArrayLIBack = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIBack.left = Convert.ToInt32(strArrayLIBack[0]);
                        ElementLIBack.Top = Convert.ToInt32(strArrayLIBack[1]);
                        ElementLIBack.Width = Convert.ToInt32(strArrayLIBack[2]);
                        ElementLIBack.Height = Convert.ToInt32(strArrayLIBack[3]);
                        break;
                    case "ElementLIProBack":
                        string[] strArrayLIProBack = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIProBack.left = Convert.ToInt32(strArrayLIProBack[0]);
                        ElementLIProBack.Top = Convert.ToInt32(strArrayLIProBack[1]);
                        ElementLIProBack.Width = Convert.ToInt32(strArrayLIProBack[2]);
                        ElementLIProBack.Height = Convert.ToInt32(strArrayLIProBack[3]);
                        break;
                    case "ElementLIProFore":
                        string[] strArrayLIProFore = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIProFore.left = Convert.ToInt32(strArrayLIProFore[0]);
                        ElementLIProFore.Top = Convert.ToInt32(strArrayLIProFore[1]);
                        ElementLIProFore.Width = Convert.ToInt32(strArrayLIProFore[2]);
                        ElementLIProFore.Height = Convert.ToInt32(strArrayLIProFore[3]);
                        break;
                    case "BackgroundImage":
                        string[] strArrayBackgroundImage = SelNodeXChild.InnerText.Split(',');      //坐标

                        BackgroundImage.left = Convert.ToInt32(strArrayBackgroundImage[0]);
                        BackgroundImage.Top = Convert.ToInt32(strArrayBackgroundImage[1]);
                        BackgroundImage.Width = Convert.ToInt32(strArrayBackgroundImage[2]);
                        BackgroundImage.Height = Convert.ToInt32(strArrayBackgroundImage[3]);
                        break;
                    case "ElementLineSpacing":
                        ElementLineSpacing = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    case "ElementColumnSpancing":
                        ElementColumnSpancing = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;

                    case "ElementLIUp":
                        string[] strArrayLIUp = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIUp.left = Convert.ToInt32(strArrayLIUp[0]);
                        ElementLIUp.Top = Convert.ToInt32(strArrayLIUp[1]);
                        ElementLIUp.Width = Convert.ToInt32(strArrayLIUp[2]);
                        ElementLIUp.Height = Convert.ToInt32(strArrayLIUp[3]);
                        break;
                    case "ElementLIDown":
                        string[] strArrayLIDown = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIDown.left = Convert.ToInt32(strArrayLIDown[0]);
                        ElementLIDown.Top = Convert.ToInt32(strArrayLIDown[1]);
                        ElementLIDown.Width = Convert.ToInt32(strArrayLIDown[2]);
                        ElementLIDown.Height = Convert.ToInt32(strArrayLIDown[3]);
                        break;
                    case "ElementLIDelete":
                        string[] strArrayLIDelete = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIDelete.left = Convert.ToInt32(strArrayLIDelete[0]);
                        ElementLIDelete.Top = Convert.ToInt32(strArrayLIDelete[1]);
                        ElementLIDelete.Width = Convert.ToInt32(strArrayLIDelete[2]);
                        ElementLIDelete.Height = Convert.ToInt32(strArrayLIDelete[3]);
                        break;
                    // The entry name lacks the Pic suffix of the field it fills; the same holds
                    // for the Edit, Customize and Clip entries below.
                    case "ElementLIPreview":
                        string[] strArrayLIPreview = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIPreviewPic.left = Convert.ToInt32(strArrayLIPreview[0]);
                        ElementLIPreviewPic.Top = Convert.ToInt32(strArrayLIPreview[1]);
                        ElementLIPreviewPic.Width = Convert.ToInt32(strArrayLIPreview[2]);
                        ElementLIPreviewPic.Height = Convert.ToInt32(strArrayLIPreview[3]);
                        break;
                    case "ElementLIEdit":
                        string[] strArrayLIEdit = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIEditPic.left = Convert.ToInt32(strArrayLIEdit[0]);
                        ElementLIEditPic.Top = Convert.ToInt32(strArrayLIEdit[1]);
                        ElementLIEditPic.Width = Convert.ToInt32(strArrayLIEdit[2]);
                        ElementLIEditPic.Height = Convert.ToInt32(strArrayLIEdit[3]);
                        break;
                    case "ElementLICustomize":
                        string[] strArrayLICustomize = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLICustomizePic.left = Convert.ToInt32(strArrayLICustomize[0]);
                        ElementLICustomizePic.Top = Convert.ToInt32(strArrayLICustomize[1]);
                        ElementLICustomizePic.Width = Convert.ToInt32(strArrayLICustomize[2]);
                        ElementLICustomizePic.Height = Convert.ToInt32(strArrayLICustomize[3]);
                        break;
                    case "ElementLIClip":
                        string[] strArrayLIClip = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIClipPic.left = Convert.ToInt32(strArrayLIClip[0]);
                        ElementLIClipPic.Top = Convert.ToInt32(strArrayLIClip[1]);
                        ElementLIClipPic.Width = Convert.ToInt32(strArrayLIClip[2]);
                        ElementLIClipPic.Height = Convert.ToInt32(strArrayLIClip[3]);
                        break;

                     // Fills ElementLIAudioStreamBtn, not ElementLIAudioStreamPic, which has its
                     // own entry name.
                     case "ElementLIAudioStream":
                        string[] strArrayLIAudioStream = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIAudioStreamBtn.left = Convert.ToInt32(strArrayLIAudioStream[0]);
                        ElementLIAudioStreamBtn.Top = Convert.ToInt32(strArrayLIAudioStream[1]);
                        ElementLIAudioStreamBtn.Width = Convert.ToInt32(strArrayLIAudioStream[2]);
                        ElementLIAudioStreamBtn.Height = Convert.ToInt32(strArrayLIAudioStream[3]);
                        break;
                    case "ElementLIStop":
                        string[] strArrayLIStop = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIStop.left = Convert.ToInt32(strArrayLIStop[0]);
                        ElementLIStop.Top = Convert.ToInt32(strArrayLIStop[1]);
                        ElementLIStop.Width = Convert.ToInt32(strArrayLIStop[2]);
                        ElementLIStop.Height = Convert.ToInt32(strArrayLIStop[3]);
                        break;
                    case "ElementLIStopB":
                        string[] strArrayLIStopB = SelNodeXChild.InnerText.Split(',');      //坐标

                        ElementLIStopB.left = Convert.ToInt32(strArrayLIStopB[0]);
                        ElementLIStopB.Top = Convert.ToInt32(strArrayLIStopB[1]);
                        ElementLIStopB.Width = Convert.ToInt32(strArrayLIStopB[2]);
                        ElementLIStopB.Height = Convert.ToInt32(strArrayLIStopB[3]);
                        break;


                    case "BackColor":
                        // Colour text is stored unparsed.
                        BackColor = SelNodeXChild.InnerText;

                        break;
                    case "SelectedItemBackColor":
                        SelectedItemBackColor = SelNodeXChild.InnerText;

                        break;
  
                    case "ElementTITtileL":
                        // Integers stored as read; -1 stays when the entry is absent.
                        ElementTITtileL = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    case "ElementTIStartL":
                        ElementTIStartL = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    case "ElementTIEndL":
                        ElementTIEndL = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    case "ElementTILengthL":
                        ElementTILengthL = Convert.ToInt32(SelNodeXChild.InnerText);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 清除界面元素
        /// </summary>
        private void ClearData(bool p=false)
        {
            // Full reset only when p is true; BackColor and ElementMoveText are cleared on every
            // call.
            if(p)
            {
                for (int i = 0; i < 3; i++)
                {
                    // Runs inside GetElementInfo, after LoadXmlPro has already loaded the sheets,
                    // so it does not affect the images of the current form.
                    PicPathStr[i] = "\0";
                }

                ElementPos.left = 0;
                ElementPos.Top = 0;
                ElementPos.Width = 0;
                ElementPos.Height = 0;

                EImage.left = 0;
                EImage.Top = 0;
                EImage.Width = 0;
                EImage.Height = 0;

                EImageR.left = 0;
                EImageR.Top = 0;
                EImageR.Width = 0;
                EImageR.Height = 0;

                // Black colours and StyleId 0 are what a node gets when it omits those entries.
                ElementStyle.BackGroundColor = System.Drawing.Color.Black;
                ElementStyle.SelectColor = System.Drawing.Color.Black;
                ElementStyle.GridLineColor = System.Drawing.Color.Black;
                ElementStyle.StyleId = 0;

                ElementVisable = false;
                ElementEnable = false;

                // ElementPicType 0 makes GetPicBmp return null, so a node without PicName gives
                // buttons no images; PicGetTag 0 means horizontal slicing.
                ElementPicType = 0;
                PicGetTag = 0;
            }
            BackColor = "";
            ElementMoveText = false;

        }

        /// <summary>
        /// 初始化界面元素字体
        /// </summary>
        private void InitElFont()
        {
            // Defaults a node keeps for any font entry it does not list.
            ElementFont.EFontSize = 8.26F;
            ElementFont.EFontName = "Microsoft Sans Serif";
            ElementFont.EFontColor = System.Drawing.Color.Black;
            ElementFont.EFontStyle = System.Drawing.FontStyle.Regular;
            ElementFont.EFrameColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 根据名称查找界面元素的XML节点
        /// </summary>
        private System.Xml.XmlNode GetSelXmlN(String p)
        {
            System.Xml.XmlNode X = null;

            // Linear scan in which the first node whose Name attribute equals p wins, and null
            // means no match; every node in NodeList must be an element, since each is cast to
            // XmlElement.
            foreach (System.Xml.XmlNode XX in NodeList)
            {
                System.Xml.XmlElement XE = (XmlElement)XX;                                //此XML中类型为元素,所以取它的属性
                if (XE.GetAttribute("Name") == p)
                {
                    X= XX;
                    break;
                }
            }
            return X;
        }

        /// <summary>
        /// An empty string keeps the Id 2 sheet's plain path; set it before ActiveFrm, because that
        /// assignment loads the skin at once.
        /// </summary>
        public String CurrLangStr
        {
            get
            {
                return FCurrLangStr;
            }
            set
            {
                FCurrLangStr = value;
            }
        }
    }
}
