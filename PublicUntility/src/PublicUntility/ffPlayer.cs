/*
 * Declares the managed side of two native libraries, a render-and-convert engine and an FLV player
 * generator, together with the enums, constants and packed structs the two exchange. Playback
 * starts by filling MediaItem structs, placing them in unmanaged memory and handing that pointer
 * and the item count to VideoPlayer or, with a ConvertOption, to StartConvert; the engine's status
 * codes map to text through GetErrorString. The pause, resume, abort, seek, volume and crop entry
 * points take no handle, so they act on whatever render the engine currently holds, and
 * SetMessageHwind names the window that gets its messages. The generator side builds a tree of
 * native option blocks through create/free pairs, links them by IntPtr fields and runs
 * generateFLVPlayer on the group block. Native code reads these structs byte for byte, so field
 * order, field types and fixed string sizes are the contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PublicUntility
{
    /// <summary>
    /// Has no instance members; it only groups nested types, constants and static helpers, and its
    /// one piece of state is the static error-text table behind GetErrorString.
    /// </summary>
    public class ffPlayer
    {
        /// <summary>
        /// The numbers, not the declaration order, are what MediaItem.m_ViewType carries to the
        /// engine: Full is 3 though declared second, 16:9 is 1 and 4:3 is 2, so reordering members
        /// is harmless but renumbering changes what the engine receives.
        /// </summary>
        public enum ViewTypes
        {
            /// <summary>
            /// 原始显示窗口大小
            /// </summary>
            Original = 0,

            /// <summary>
            /// 全屏画面显示
            /// </summary>
            Full = 3,

            /// <summary>
            /// 16:9画面比例
            /// </summary>
            _16__9 = 1,

            /// <summary>
            /// 4:3画面比例
            /// </summary>
            _4__3 = 2
        }

        /// <summary>
        /// Each mode is also read under other names (NOT_MODEL/Simple/Video, MIX_MODEL, SLIDE_MODEL/Slides and
        /// FFPLAYER_FLV/FLE/FROM_READ_SWF, the slide mode's one-FLV-per-item output). For a value with several
        /// names Mono prints the one its binary search over the names, kept in declared order, lands on: this
        /// order makes the three print Single, Merge and Slide, the names PlayListView and Converts compare.
        /// </summary>
        public enum Video_State
        {
            /// <summary>
            /// An implicit value follows the member just above it, so the aliases fix the
            /// numbering: Video is 0, hence MIX_MODEL becomes 1, Merge repeats 1, and SLIDE_MODEL
            /// becomes 2. Inserting a member without an initializer between these shifts every
            /// later value.
            /// </summary>
            NOT_MODEL,
            Simple = NOT_MODEL,
            Single = NOT_MODEL,   //视频播放单个模式
            Video = NOT_MODEL,
            MIX_MODEL,
            Merge = MIX_MODEL,  //视频播放合并模式
            SLIDE_MODEL,
            Slides = SLIDE_MODEL,
            Slide = SLIDE_MODEL, //视频滑梯模式
            FFPLAYER_FLV = SLIDE_MODEL,
            FLE = SLIDE_MODEL,
            FROM_READ_SWF = SLIDE_MODEL
        }

        /// <summary>
        /// Values are the angles in degrees and travel unchanged in MediaItem.m_RotateAngle; the
        /// RotateAngle setter does not check them, so any cast int is stored as given.
        /// </summary>
        public enum RotateAngles
        {
            ROTATE_ANGLE_0 = 0,
            ROTATE_ANGLE_90 = 90,
            ROTATE_ANGLE_180 = 180,
            ROTATE_ANGLE_270 = 270
        }

        /// <summary>
        /// No_Effect gets 0 implicitly; the other values go unchanged to the engine through
        /// MediaItem.m_EffectID, so their exact numbers matter, not their order.
        /// </summary>
        public enum Effects
        {
            No_Effect,
            Gray = 1036,
            Emboss = 1034,
            Old_film = 1035
        }

        /// <summary>
        /// Works like Effects for the separate MediaItem.m_EffectID_3d slot: Effect_3d_Disable is 0
        /// and the listed numbers pass through as they stand.
        /// </summary>
        public enum Effects_3D
        {
            Effect_3d_Disable,
            Red_Blue = 1071,
            Green_Red = 1072,
            Yellow_Blue = 1073
        }


        /// <summary>
        /// Only three values exist, 0, 1 and 2; the PLAYSTATUS_ and Player_ members are aliases, so
        /// comparing a status against Player_Stop is the same as comparing against Default.
        /// </summary>
        public enum Player_Status
        {
            Default,  //默认状态
            Playing,  //播放状态
            Pauseed,   //暂停状态
            PLAYSTATUS_STOP = Default,
            PLAYSTATUS_PLAY = Playing,
            PLAYSTATUS_PAUSE = Pauseed,
            Player_Stop = Default,
            Player_Start = Playing,
            Player_Pause = Pauseed

        }

        #region 变量声明

        /// <summary>
        /// 媒体项参数，按顺序紧凑排列，用于传递给视频引擎
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct MediaItem
        {
            /// <summary>
            /// MediaItem is handed to the engine as raw memory, so these fields must keep their
            /// order and types, and Pack = 1 leaves no gaps between them. m_cbsize is written only
            /// through Cbsize, so a freshly made MediaItem carries 0 here until the caller fills in
            /// its size.
            /// </summary>
            int m_cbsize;

            /// <summary>
            /// Stored inline as 260 UTF-16 characters because of CharSet.Unicode; the marshaler
            /// keeps room for the terminator, so at most 259 characters of a longer path survive.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            string m_FileName;

            ViewoMediaTypes m_MediaType;

            /// <summary>
            /// Embedded by value, not by pointer: the whole MediaInfo record, including its 99
            /// audio-stream slots, sits inside each MediaItem.
            /// </summary>
            MediaInfo m_Info;

            /// <summary>
            /// Start and end positions are stored as raw 64-bit values; only the MediaEndPos setter
            /// does extra work when one is assigned.
            /// </summary>
            long m_MediaStartPos;

            long m_MediaEndPos;

            int m_VideoDisable;

            int m_AudioDisable;

            RotateAngles m_RotateAngle;

            int m_RotateFlip_X;

            int m_RotateFlip_Y;

            int m_cropX;

            int m_cropY;

            int m_cropW;

            int m_cropH;

            ViewTypes m_ViewType;

            /// <summary>
            /// Saturation, brightness and contrast are written only through their properties, which
            /// clamp them to MinViewValue..MaxViewValue (-200..200).
            /// </summary>
            int m_satruation;

            int m_brightness;

            int m_Contrast;

            int m_audioStreamIndex;

            /// <summary>
            /// Fixed-point volume where 256 stands for a factor of 1; the Volume property converts
            /// to and from a float.
            /// </summary>
            int m_volume;

            /// <summary>
            /// 淡入时长(精确到微秒)
            /// </summary>
            long m_fadeIn_len;

            /// <summary>
            /// 淡出时长(精确到微秒)
            /// </summary>
            long m_fadeOut_len;

            Effects m_EffectID;

            Effects_3D m_EffectID_3d;

            /// <summary>
            /// EffectsArgs is a struct, so both argument blocks are embedded inline as six ints (24
            /// bytes) each, next to the effect IDs they accompany.
            /// </summary>
            EffectsArgs m_pEffectArgs;

            EffectsArgs m_pEffectArgs_3D;

            /// <summary>
            /// The watermark record is inline as well, including its 2048-character text buffer,
            /// which takes 4096 bytes in UTF-16.
            /// </summary>
            WatermarkInfo m_watermarkInfo;

            /// <summary>
            ///  视频淡入淡出时长
            /// </summary>
            long m_Video_fadeIn_len;

            long m_Video_fadeOut_len;

            /// <summary>
            /// Boolean options kept as 1 or 0 ints; their properties read only the exact value 1 as
            /// true.
            /// </summary>
            int m_bEnableHwaccel;

            int m_isMixAudio;
            int m_isLoopAudio;

            public int Cbsize
            {
                get { return m_cbsize; }
                set { m_cbsize = value; }
            }
            public string FileName
            {
                get { return m_FileName; }
                set { m_FileName = value; }
            }
            public ViewoMediaTypes MediaType
            {
                get { return m_MediaType; }
                set { m_MediaType = value; }
            }

            public MediaInfo Info
            {
                get { return m_Info; }
                set { m_Info = value; }
            }

            public long MediaStartPos
            {
                get { return m_MediaStartPos; }
                set { m_MediaStartPos = value; }
            }
            public long MediaEndPos
            {
                get { return m_MediaEndPos; }
                set
                {
                    // Reads the fade-out length before changing the end and writes it back
                    // afterward; because FadeOut_length works in whole seconds, the round trip
                    // also rounds m_fadeOut_len down to a whole second, e.g. 2,500,000 µs becomes
                    // 2,000,000.
                    int fo = FadeOut_length;
                    m_MediaEndPos = value;
                    FadeOut_length = fo;
                }
            }
            public int VideoDisable
            {
                get { return m_VideoDisable; }
                set { m_VideoDisable = value; }
            }
            public int AudioDisable
            {
                get { return m_AudioDisable; }
                set { m_AudioDisable = value; }
            }
            public RotateAngles RotateAngle
            {
                get { return m_RotateAngle; }
                set { m_RotateAngle = value; }
            }
            public int RotateFlip_X
            {
                get { return m_RotateFlip_X; }
                set { m_RotateFlip_X = value; }
            }
            public int RotateFlip_Y
            {
                get { return m_RotateFlip_Y; }
                set { m_RotateFlip_Y = value; }
            }
            public int CropX
            {
                get { return m_cropX; }
                set { m_cropX = value; }
            }
            public int CropY
            {
                get { return m_cropY; }
                set { m_cropY = value; }
            }
            public int CropW
            {
                get { return m_cropW; }
                set { m_cropW = value; }
            }
            public int CropH
            {
                get { return m_cropH; }
                set { m_cropH = value; }
            }
            public ViewTypes ViewType
            {
                get { return m_ViewType; }
                set { m_ViewType = value; }
            }
            public int Satruation
            {
                get { return m_satruation; }
                set
                {
                    // Clamps instead of rejecting: 350 is stored as 200 and -999 as -200, while
                    // values already in range pass unchanged; Brightness and Contrast below clamp
                    // the same way.
                    if (value > MaxViewValue)
                        value = MaxViewValue;
                    if (value < MinViewValue)
                        value = MinViewValue;
                    m_satruation = value;
                }
            }
            public int Brightness
            {
                get { return m_brightness; }
                set
                {
                    if (value > MaxViewValue)
                        value = MaxViewValue;
                    if (value < MinViewValue)
                        value = MinViewValue;
                    m_brightness = value;
                }
            }
            public int Contrast
            {
                get { return m_Contrast; }
                set
                {
                    if (value > MaxViewValue)
                        value = MaxViewValue;
                    if (value < MinViewValue)
                        value = MinViewValue;
                    m_Contrast = value;
                }
            }
            public int AudioStreamIndex
            {
                get { return m_audioStreamIndex; }
                set { m_audioStreamIndex = value; }
            }
            public float Volume
            {
                get
                {
                   // At or below a factor of 1 the mapping is linear (m_volume 128 reads 0.5);
                   // above 1 the excess is doubled, so 384 gives 1.5 raw and then (0.5 × 2) + 1 =
                   // 2.0, and 512 reads as 3.0.
                   float  vol = (float)m_volume / 256;
                    if (vol > 1)
                    {
                        vol = ((vol - 1) * 2) + 1;
                    }
                    return vol;
                }
                set
                {
                    // Inverse of the getter: a factor above 1 has its excess halved before
                    // scaling, so 2.0 becomes 1.5 and then 1.5 × 256 + 0.5 = 384.5, cast to 384.
                    // Adding 0.5 before the truncating cast rounds non-negative factors to the
                    // nearest step.
                    if (value > 1)
                    {
                        value = (value - 1) / 2 + 1;
                    }
                    m_volume = (int)((value * 256) + 0.5);
                }
            }

            /// <summary>
            /// Exposes m_fadeIn_len, held in microseconds, as whole seconds; the getter's integer
            /// division drops any remainder, so 1,999,999 µs reads as 1 and 0 stays 0.
            /// </summary>
            public int FadeIn_length
            {
                get
                {//得到的单位为秒
                    return (int)(m_fadeIn_len / 1000000);
                }
                set
                {
                    // Scales seconds by the same 1,000,000 as NativeConstants.AV_TIME_BASE, so 3
                    // is stored as 3,000,000.
                    m_fadeIn_len = (long)(value * 1000000);

                }
            }

            /// <summary>
            /// Same seconds-to-microseconds mapping as FadeIn_length, applied to m_fadeOut_len; the
            /// MediaEndPos setter also passes through this property.
            /// </summary>
            public int FadeOut_length
            {
                get
                {//得到的单位为秒
                    return (int)(m_fadeOut_len / 1000000);
                }
                set
                {
                    m_fadeOut_len = (long)(value * 1000000);
                }
            }

            public Effects EffectID
            {
                get { return m_EffectID; }
                set { m_EffectID = value; }
            }

            public Effects_3D EffectID_3d
            {
                get { return m_EffectID_3d; }
                set { m_EffectID_3d = value; }
            }

            public EffectsArgs PEffectArgs
            {
                get { return m_pEffectArgs; }
                set { m_pEffectArgs = value; }
            }

            public EffectsArgs PEffectArgs_3D
            {
                get { return m_pEffectArgs_3D; }
                set { m_pEffectArgs_3D = value; }
            }

            public WatermarkInfo WaterMarkInfo
            {
                get { return m_watermarkInfo; }
                set { m_watermarkInfo = value; }
            }

            /// <summary>
            /// Second pair of fade lengths, for video, exposed in whole seconds; the setter
            /// multiplies as long, and the getter truncates, so 4,700,000 µs reads as 4.
            /// </summary>
            public long Video_FadeIn_len
            {
                get
                {
                    return (int)(m_Video_fadeIn_len / 1000000);
                }
                set
                {
                    m_Video_fadeIn_len = value * 1000000;
                }
            }
            public long Video_FadeOut_len
            {
                get
                {//得到的单位为秒
                    return (int)(m_Video_fadeOut_len / 1000000);
                }
                set
                {
                    m_Video_fadeOut_len = value * 1000000;
                }
            }

            /// <summary>
            /// Any stored value other than exactly 1 reads as false; the setter writes only 1 or 0.
            /// </summary>
            public bool EnableHwaccel
            {
                get { return m_bEnableHwaccel == 1; }
                set { m_bEnableHwaccel = value ? 1 : 0; }
            }

            public bool IsMixAudio
            {
                get { return m_isMixAudio == 1; }
                set { m_isMixAudio = value ? 1 : 0; }
            }
            public bool IsLoopAudio
            {
                get { return m_isLoopAudio == 1; }
                set { m_isLoopAudio = value ? 1 : 0; }
            }
        }


        /// <summary>
        /// Two microsecond fade lengths with the same types and order as the
        /// m_fadeIn_len/m_fadeOut_len pair inside MediaItem; both are public fields, so no
        /// conversion to seconds applies here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct FadeInfo
        {
            //淡入时长(精确到微秒)
            public long m_fadeIn_len;

            //淡出时长(精确到微秒)
            public long m_fadeOut_len;
        }

        /// <summary>
        /// Values 0, 1 and 2 report an outcome, while 4, 8, 16 and 32 are separate bits saying what
        /// changed. Change bits combine with |, e.g. CHANGE_AREA | wf_Rotate = 20, and CHANGE_ALL
        /// is 4 | 8 = 12; wf_Rect and wf_Water_type reuse the area and image bits rather than
        /// adding new ones.
        /// </summary>
        public enum WATERMARK_FLAG
        {
            WATERMARK_FLAG_SUCCESS = 0, //应用效果成功
            WATERMARK_FLAG_FAILED = 1, //应用效果失败
            WATERMARK_FLAG_PROCESSING = 2, //正在应用中
            WATERMARK_FLAG_CHANGE_AREA = 4, //选择的水印区域变化（boxchange mark）
            WATERMARK_FLAG_CHANGE_IMAGE = 8, //选择的水印图片变化（水印区域的尺寸可以不变）
            WATERMARK_FLAG_CHANGE_ALL = (WATERMARK_FLAG_CHANGE_AREA | WATERMARK_FLAG_CHANGE_IMAGE),   //正常编码水印所有信息，都变化
            wf_Rect = WATERMARK_FLAG_CHANGE_AREA, //水印区域或透明度变化
            wf_Water_type = WATERMARK_FLAG_CHANGE_IMAGE, //水印类型（无/图片/文本）或内容变化
            wf_Rotate = 16, //水印旋转或翻转变化
            WATERMARK_SET_VIEWTYPE = 32 //视频显示类型变化

        }

        /// <summary>
        /// Three kinds numbered 0 to 2; the it_ members are aliases with the same values.
        /// </summary>
        public enum Water_Type
        {
            WATERMARK_TYPE_NONE,  //没有水印
            WATERMARK_TYPE_IMAGE,  //图片水印
            WATERMARK_TYPE_TEXT,   //文本水印
            it_None = WATERMARK_TYPE_NONE,
            it_Image = WATERMARK_TYPE_IMAGE,
            it_Text = WATERMARK_TYPE_TEXT
        }

        /// <summary>
        /// Nested inline in WatermarkInfo; fontName holds 30 UTF-16 characters, so a name keeps at
        /// most 29 once the terminator is counted. The packed struct is 72 bytes: 60 for the name
        /// and 4 each for style, size and color.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct TextInfo
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
            public string fontName;

            public FontStyle fontStyle;
            public int fontSize;
            public uint fontColor;
        }

        /// <summary>
        /// Single-bit values, so styles combine with |: bold and underline give 1 | 4 = 5, and
        /// FONTSTYLE_NONE (0) is the empty combination.
        /// </summary>
        public enum FontStyle
        {
            FONTSTYLE_NONE = 0,
            FONTSTYLE_BOLD = 1,
            FONTSTYLE_ITALIC = 2,
            FONTSTYLE_UNDERLINE = 4,  //下划线
            FONTSTYLE_STIKEOUT = 8      //删除线
        }

        /// <summary>
        /// One watermark, image or text, embedded inline in MediaItem. With CharSet.Unicode the
        /// path and text buffers take 520 and 4096 bytes, so changing Max_WaterText resizes this
        /// struct and moves every MediaItem field after m_watermarkInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct WatermarkInfo
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string imagePath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Max_WaterText)]
            public string waterText;
            public TextInfo fontInfo;

            public int transparency;  //透明度（0～255）

            public Water_Type watermartType;

            public int m_RotateAngle;

            public int m_RotateFlip_X;

            public int m_RotateFlip_Y;

            /// <summary>
            /// Watermark rectangle as position and size; NativeMethods.SetWatermark takes the same
            /// four numbers in the same order.
            /// </summary>
            public int water_X;
            public int water_Y;
            public int water_W;
            public int water_H;
            /// <summary>
            /// Holds WATERMARK_FLAG bits telling the engine which watermark parts changed; several
            /// may be OR'd together.
            /// </summary>
            public WATERMARK_FLAG m_changed_flag;
        }



        /// <summary>
        /// 画面效果参数
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct EffectsArgs
        {
            /// <summary>
            /// Six generic integer slots, 24 bytes packed, carried next to an effect ID in
            /// MediaItem; nothing in this class gives them a per-effect meaning.
            /// </summary>
            public int arg1;

            public int arg2;

            public int arg3;

            public int arg4;

            public int arg5;

            public int arg6;

        }


        /// <summary>
        /// A class with sequential layout, so Marshal.PtrToStructure can fill a new instance from a
        /// hook's lParam. Its fields follow the order of the Win32 low-level mouse hook record:
        /// point, mouse data, flags, time stamp and extra info.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class MouseLLHookStruct
        {
            public MouseLLHookPoint pt;
            public int mouseData;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }

        /// <summary>
        /// Screen point of the mouse event, two ints in x, y order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class MouseLLHookPoint
        {
            public int x;
            public int y;
        }

        /// <summary>
        /// Allowed depth range -20..20; NoneValue and DefaultDepthValue are both derived from these
        /// two bounds.
        /// </summary>
        public const int MaxDepthValue = 20;
        public const int MinDepthValue = -20;

        /// <summary>
        /// Bounds that the Satruation, Brightness and Contrast setters of MediaItem clamp to.
        /// </summary>
        public const int MaxViewValue = 200;
        public const int MinViewValue = -200;




        public const int MaxVolume = 300;  //最大音量值


        /// <summary>
        /// Computes -(20 + 1) = -21, one step below MinDepthValue, so it never equals a valid
        /// depth.
        /// </summary>
        public static int NoneValue
        {
            get
            {
                return (-(MaxDepthValue + 1));
            }
        }

        /// <summary>
        /// Computes (-20 × -1) + 1 = 21, one step above MaxDepthValue, so it too lies outside
        /// -20..20; it is returned as long although the bounds are ints.
        /// </summary>
        public static long DefaultDepthValue
        {
            get
            {
                return (MinDepthValue * -1) + 1;
            }
        }


        public const int DefaultVolume = 100;  //默认音量值

        public const int MaxVolumeFade = 10;  //最大音量淡入淡出值

        public const int DefaultFade = 0;     //默认音量淡入淡出值

        public const int DefaultTransparency = 128;//默认的透明度数值


        public const int MaxTransparency = 255;//特效最大透明度数值


        public const int MinTransparency = 0;//特效最小透明度数值


        /// <summary>
        /// Used as the SizeConst of WatermarkInfo.waterText, so it sets the native text buffer
        /// length in characters; changing it changes the layout the engine reads.
        /// </summary>
        public const int Max_WaterText = 2048;//字符串的最大长度
        #endregion

        #region 枚举和常量


        /// <summary>
        /// Stored in MediaItem.m_MediaType with implicit values 0, 1 and 2 in declared order;
        /// NativeConstants also has int constants under these names, and the struct field uses this
        /// enum, not those.
        /// </summary>
        public enum ViewoMediaTypes
        {
            /// <summary>
            /// 视频节目
            /// </summary>
            VIDEO_MEDIA_TYPE_NORMAL,

            /// <summary>
            /// 静态图片节目
            /// </summary>
            VIDEO_MEDIA_TYPE_STATIC,

            /// <summary>
            /// 即时通画面节目
            /// </summary>
            VIDEO_MEDIA_TYPE_FLUSH
        }



        /// <summary>
        /// Plain constant bag: window message numbers, decoder states, DVD output presets, file and
        /// SWF type codes, and short font-style codes.
        /// </summary>
        public class NativeConstants
        {
            /// <summary>
            /// 0x401 is WM_USER + 1, and CM_FFDECODER_STOP below is WM_USER + 2.
            /// </summary>
            public const int CM_FFDECODER_PLAY_END = 0x401; //播放结束消息

            public const int CM_IMAGE_CALLBACK = 0x401;

            /// <summary>
            /// One second in microseconds; the fade properties of MediaItem convert seconds with
            /// the same factor of 1,000,000.
            /// </summary>
            public const long AV_TIME_BASE = 1000000;   //微秒级

            public const int AV_TIME_Tranimition = 3;   //过渡间隔秒数

            public const int CM_FFDECODER_STOP = 0x402; //停止消息

            /// <summary>
            /// Start of the private window message range, 1024; WM_VIDEOPLAYEREND and
            /// WM_VIDEOPLAYRESTART are offsets 322 and 323 from it.
            /// </summary>
            public const int WM_USER = 0x0400; //用户发出的消息，不属于微软操作系统的消息

            public const int WM_VIDEOPLAYEREND = WM_USER + 322;  //1346 客户端响应消息

            public const int WM_VIDEOPLAYRESTART = WM_USER + 323;  //1347 客户端响应消息



            public const int DECODER_STATUS_RUNING = 1;

            public const int DECODER_STATUS_STOP = 0;

            public const int DECODER_STATUS_ERROR = -1;


            public const int FF_MPEG_DVD_NTSC_4x3 = 1;

            public const int FF_MPEG_DVD_NTSC_16x9 = 2;

            public const int FF_MPEG_DVD_PAL_4x3 = 3;

            public const int FF_MPEG_DVD_PAL_16x9 = 4;

            public const int VIDEO_MEDIA_TYPE_NORMAL = 4;

            public const int VIDEO_MEDIA_TYPE_STATIC = 4;

            public const int VIDEO_MEDIA_TYPE_FLUSH = 4;

            public const int FILETYPE_FLV = 1;

            public const int FILETYPE_SWF = 2;

            public const int FILETYPE_IMAGE = 3;

            public const int FILETYPE_TEXT = 4;

            public const int FILETYPE_HTML = 5;

            public const int FILETYPE_NONE = 0;

            public const int SWFTYPE_EMBEDFLV = 1;

            public const int SWFTYPE_EXTERNALFLV = 2;

            /// <summary>
            /// Style codes are strings of the letters r, b, i and l; the longest, "bil", is three
            /// characters.
            /// </summary>
            public const string FONT_STYLE_REGULAR = "r";

            public const string FONT_STYLE_BOLD = "b";

            public const string FONT_STYLE_ITALIC = "i";

            public const string FONT_STYLE_LINE = "l";

            public const string FONT_STYLE_BOLDITALIC = "bi";

            public const string FONT_STYLE_BOLDLINE = "bl";

            public const string FONT_STYLE_ITALICLINE = "il";

            public const string FONT_STYLE_BOLDITALICLINE = "bil";
        }



        #endregion

        #region 字符串

        /// <summary>
        /// Created on the first GetErrorString call and reused by every later call; it is rebuilt
        /// only when found null or empty.
        /// </summary>
        private static Dictionary<ResultCode, string> _errorString;
        /// <summary>
        /// Codes group by hundreds: 1001–1003 concern parameters and thread start, 1100–1102 audio
        /// output, 1110–1112 the video window and DirectX; RENDER_OK is 0, the value VideoPlayer
        /// returns on success.
        /// </summary>
        public enum ResultCode
        {
            RENDER_OK = 0, //成功
            RENDER_MEDIAITEM_SIZE = 1001, //参数大小错误
            RENDER_MEDIAITEM_COUNT = 1002, //参数个数不足
            RENDER_PTHREAD_FAILED = 1003, //创建线程失败
            RENDER_AUDIO_INIT = 1100,  //音频播放器初始化失败
            RENDER_WAVE_OPEN = 1101,   //打开声音设备失败
            RENDER_DIRECTSOUND_INIT = 1102, //创建DirectSound播放器失败
            RENDER_VIDEO_INIT = 1110, //视频播放器初始化失败
            RENDER_VIDEO_CREATEWINDOW = 1111, //创建窗口失败
            RENDER_VIDEO_DIRECTX = 1112    //创建DirectX失败
        }

        /// <summary>
        /// Returns the English text for a code, or an empty string when none exists: RENDER_OK and
        /// RENDER_PTHREAD_FAILED have no entry, and neither does any other int cast to ResultCode,
        /// so GetErrorString(ResultCode.RENDER_OK) yields "".
        /// </summary>
        public static string GetErrorString(ResultCode code)
        {
            string result = "";
            // Rebuilds the table when it is null or empty; Add throws on a duplicate key, so each
            // code may appear only once in this list.
            if (_errorString == null || _errorString.Values.Count == 0)
            {
                _errorString = new Dictionary<ResultCode, string>();
                _errorString.Add(ResultCode.RENDER_MEDIAITEM_SIZE, "Wrong parameter size.");
                _errorString.Add(ResultCode.RENDER_MEDIAITEM_COUNT, "Wrong parameter quantity.");
                _errorString.Add(ResultCode.RENDER_AUDIO_INIT, "Failed to initialization audio player.");
                _errorString.Add(ResultCode.RENDER_WAVE_OPEN, "Failed to Turn on the sound device.");
                _errorString.Add(ResultCode.RENDER_VIDEO_INIT, "Failed to initialization video player.");
                _errorString.Add(ResultCode.RENDER_VIDEO_CREATEWINDOW, "Failed to create view.");
                _errorString.Add(ResultCode.RENDER_VIDEO_DIRECTX, "Failed to create DirectX.");
                _errorString.Add(ResultCode.RENDER_DIRECTSOUND_INIT, "Failed to create DirectSound.");
            };
            // Checks the key first because the indexer throws KeyNotFoundException for codes
            // without text.
            if (_errorString.ContainsKey(code))
            {
                result = _errorString[code];
            }
            return result;
        }
        #endregion

        #region 转换时用到的结构体

        /// <summary>
        /// Every field, private ones included, belongs to the marshaled layout, so width, height,
        /// video_qp and reserved hold their slots though C# code reaches only some of them. Nothing
        /// here fills in cbSize; the caller sets it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct ConvertOption
        {
            public int cbSize;                 // sizeof(ConvertOption)   

            /// <summary>
            /// Strings are inline UTF-16 buffers: outfile keeps at most 255 characters and format
            /// and target 63 each, and the marshaler cuts anything longer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string outfile;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string format;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string target;

            public int device;

            //输出视频设置
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string vcodec;

            public int video_tag;                  // ---------   0: auto        


            public int video_bitrate;              // ---------   0 (default copy), -1 (no), >0 (kbit)

            public int video_quality;              // ---------   0 (default)

            public int frame_num;
            public int frame_den;

            /// <summary>
            /// Private but still marshaled at this position; Width and Height are plain
            /// pass-through accessors, and moving these fields would shift everything after them.
            /// </summary>
            private int width;
            private int height;
            public int Width
            {
                get
                {
                    return width;
                }
                set
                {
                    width = value;
                }
            }

            public int Height
            {
                get
                {
                    return height;
                }
                set
                {
                    height = value;
                }
            }
            public int aspect_width;
            public int aspect_height;

            public int video_disable;

            /// <summary>
            /// No accessor exists, so a ConvertOption built in C# sends 0 here unless it was read
            /// back from native memory.
            /// </summary>
            private int video_qp;





            //输出音频设置
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string acodec;

            public int audio_tag;                  // 0: auto
            public int audio_bitrate;             // 0 (default copy), -1 (no), >0 (kbit)
            public int audio_quality;             // 0   (default),   1   (high),   2   (highest)
            public int audio_sample_rate;         // 0: auto (22050), >0: real. 48,44.1,32,22.05,16,11.025 (also support >48k)
            public int audio_channels;            // 0: auto,         >0: real. 1,2,4 (also support 6)
            public int audio_sample_bits;         // Sample Bits : 8 or 16
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string audio_lang;             // Audio Language String : eng, ja, ko   
            public int audio_disable;              // Audio Disable Flag: 0 - Default, 1: No Audio, 2: Strip

            //扩增保留
            private int reserved;

            /// <summary>
            /// A 64-bit value right after the reserved int; with Pack = 1 there is no alignment gap
            /// before it.
            /// </summary>
            public long m_SplitTime;

            public int unregistered;

            /// <summary>
            /// Another inline UTF-16 buffer of 256 characters, closing the struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string logofile;
        }

        #endregion



        #region C#调用动态链接库函数 VideoConverterDLL.dll

        /// <summary>
        /// Static entry points only. Some native functions are bound twice under different C#
        /// names: Video_SetVolume and SetVolume both call the render volume export, and
        /// SetCurrentTime and RenderSeek both call the seek export.
        /// </summary>
        public class NativeMethods
        {
            /// <summary>
            /// Win32 SendMessage with lParam as a raw pointer; it returns whatever the receiving
            /// window procedure returns.
            /// </summary>
            [DllImport("User32.dll")]
            public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);//发送回调函数消息

            /**
            ** 视频转换及播放处理 VideoConverterDLL.dll   
            **/

            //设置消息截取的窗口hWnd
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_SetMsgHWND", CallingConvention = CallingConvention.StdCall)]
            public static extern void SetMessageHwind(IntPtr hMsgWind);

            /// <summary>
            /// HandleRef keeps the objects that own the two window handles from being collected
            /// while the call runs.
            /// </summary>
            [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
            public static extern bool SetWindowPos(HandleRef hWnd, HandleRef hWndInsertAfter, int x, int y, int cx, int cy, int flags);


            //得到视频信息
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_GetMediaInfo", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoToFlash_GetMediaInfo(IntPtr fileName, IntPtr tempFolder, out IntPtr mediaInfo, int videodisable = 0);

            /// <summary>
            /// Same shape as VideoToFlash_GetMediaInfo but takes a 64-bit time instead of the
            /// video-disable flag; file name and temp folder arrive as raw pointers, so the caller
            /// allocates those strings in unmanaged memory.
            /// </summary>
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_GetMediaInfo2", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoToFlash_GetMediaInfoImg(IntPtr fileName, IntPtr tempFolder, out IntPtr mediaInfo, long time);



            /// <summary>
            /// Binds the same export as SetVolume below, so either name reaches the same native
            /// function.
            /// </summary>
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Render_SetVolume", CallingConvention = CallingConvention.StdCall)]
            public static extern int Video_SetVolume(int Volume);


            /**返回0表示成功， 否则表示返回的 状态码*/
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Render", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoPlayer(IntPtr items, IntPtr hParent,
                                                 int mWindowWidth, int mWindowHeight, int iCount,
                                                 IntPtr hCorpParent,
                                                 int mCropWindowWidth, int mCropWindowHeight);

            //由暂停状态转为继续播放
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Resume", CallingConvention = CallingConvention.StdCall)]
            public static extern int ResumeVideo();

            //暂停视频播放
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Pause", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoPause();

            //终止视频播放
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Abort", CallingConvention = CallingConvention.StdCall)]
            public static extern int AbortVideo();


            /// <summary>
            /// Position and duration come back as 64-bit values from whatever render the engine is
            /// running; no handle is passed.
            /// </summary>
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_GetCurrentTime", CallingConvention = CallingConvention.StdCall)]
            public static extern long GetCurrentTime();


            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_GetDuration", CallingConvention = CallingConvention.StdCall)]
            public static extern long GetDuration();


            /// <summary>
            /// Same export as RenderSeek; the argument is the 64-bit target position.
            /// </summary>
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_RenderSeek", CallingConvention = CallingConvention.StdCall)]
            public static extern int SetCurrentTime(long newTime);


            /// <summary>
            /// Takes a raw pointer to a UTF-16 file name, so callers need an unsafe context and
            /// must pin the text, e.g. fixed (char* p = path), which also supplies the null
            /// terminator that .NET strings carry.
            /// </summary>
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_GetCurrentBitmap2", CallingConvention = CallingConvention.StdCall)]
            public unsafe static extern int ClipPicture(char* fileName);


            //视频引擎对象销毁
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Destory", CallingConvention = CallingConvention.StdCall)]
            public static extern int DvdMark_Destory();


            /*** 设置音量     **/
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Render_SetVolume", CallingConvention = CallingConvention.StdCall)]
            public static extern int SetVolume(int mVolume);

            /*** 设置截取区域     **/
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Render_SetCrop", CallingConvention = CallingConvention.StdCall)]
            public static extern int SetCrop(int cx, int cy, int cWidth, int cHeight);

            /// <summary>
            /// Sets the watermark rectangle on the running render; unlike SetCrop it returns
            /// nothing, so no status comes back.
            /// </summary>
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Render_SetWatermark", CallingConvention = CallingConvention.StdCall)]
            public static extern void SetWatermark(int cx, int cy, int cwidth, int cheight);
            /*** 设置画面播放进度     **/
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_RenderSeek", CallingConvention = CallingConvention.StdCall)]
            public static extern int RenderSeek(long pos);

            #region FLVPlayer
            [DllImport("ttsFLVPlayerMakerDll.dll", EntryPoint = "_createGenerateOption@4", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr createGenerateOption(ref IntPtr option);
            [DllImport("ttsFLVPlayerMakerDll.dll", EntryPoint = "_freeGenerateOption@4", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern void freeGenerateOption(ref IntPtr option);

            [DllImport("ttsFLVPlayerMakerDll.dll", EntryPoint = "_createGroupOption@4", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr createGroupOption(ref IntPtr option);

            [DllImport("ttsFLVPlayerMakerDll.dll", EntryPoint = "_freeGroupOption@4", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern void freeGroupOption(ref IntPtr option);

            [DllImport("ttsFLVPlayerMakerDll.dll", EntryPoint = "_createPlayerOption@4", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr createPlayerOption(ref IntPtr option);
            [DllImport("ttsFLVPlayerMakerDll.dll", EntryPoint = "_freePlayerOption@4", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern void freePlayerOption(ref IntPtr option);

            /// <summary>
            /// The child creators (insert ad, overlay ad, media) take the parent block's pointer as
            /// their first argument.
            /// </summary>
            [DllImport("ttsFLVPlayerMakerDll.dll", EntryPoint = "_createInsertAdOption@8", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr createInsertADOption(IntPtr parentintPtr, ref IntPtr option);

            [DllImport("ttsFLVPlayerMakerDll.dll", EntryPoint = "_freeInsertAdOption@4", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern void freeInsertADOption(ref IntPtr option);

            [DllImport("ttsFLVPlayerMakerDll.dll", EntryPoint = "_createMediaOverlayADOption@8", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr createMediaOverlayADOption(IntPtr parentIntptr, ref IntPtr option);


            /// <summary>
            /// Unlike the other free functions this one returns an int, which FreeOverlayADOption
            /// passes back to its caller.
            /// </summary>
            [DllImport("ttsFLVPlayerMakerDll.dll", EntryPoint = "_freeOverlayADOption@4", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern int freeMediaOverlayADOption(ref IntPtr freeIntPtr);

            [DllImport("ttsFLVPlayerMakerDll.dll", EntryPoint = "_createMediaOption@8", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr createMediaOption(IntPtr ParentintPtr, ref IntPtr intPtr);

            [DllImport("ttsFLVPlayerMakerDll.dll", EntryPoint = "_freeMediaOption@4", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern void freeMediaOption(ref IntPtr option);

            /// <summary>
            /// CharSet.Ansi marshals the path in the system code page, so characters outside it may
            /// not survive.
            /// </summary>
            [DllImport("ttsFLVPlayerMakerDll.dll", EntryPoint = "_setInstallPath@4", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern void SetInstallPath(string path);

            /// <summary>
            /// Takes only the group block, which reaches the generate, player and media blocks
            /// through its own pointer fields, and returns the native int status unchanged.
            /// </summary>
            [DllImport("ttsFLVPlayerMakerDll.dll", EntryPoint = "_generateFLVPlayer@4", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern int generateFLVPlayer(IntPtr groupOptionIntptr);
            #endregion


            //安装钩子
            [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern int SetWindowsHookEx(int idHook, ParamLists.HookProc lpfn, IntPtr hMod, int dwThreadId);


            //将消息传递给钩子链中的下一个钩子
             [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
            public static extern int CallNextHookEx(int idHook, int nCode, int wParam,
                                                    IntPtr lParam);

            /// <summary>
            /// 转码过程中插入窗口消息, 让客户端能够截取发送过来的消息hMsg
            /// </summary> 
            [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Convert", CallingConvention = CallingConvention.StdCall)]
            public static extern int StartConvert(IntPtr mediaItems, int count, IntPtr convertOption, IntPtr hRendParent, int C_rendWidth, int C_rendHeight, IntPtr hMsg);



            // FLVPlayer转换FLV文件接口


            public static IntPtr CreateInsertADOption(IntPtr parentintPtr, ref IntPtr option)
            {
                // These public wrappers add no logic: each forwards its arguments, ref pointers
                // included, straight to the matching extern and returns its result.
                return createInsertADOption(parentintPtr, ref option);
            }

            public static void FreeInsertADOption(ref IntPtr option)
            {
                // The pointer goes by reference, so any value the native free writes to it lands
                // in the caller's variable.
                freeInsertADOption(ref option);

            }

            public static IntPtr CreateMediaOverlayADOption(IntPtr parentIntptr, ref IntPtr option)
            {
                return createMediaOverlayADOption(parentIntptr, ref option);

            }

            public static int FreeOverlayADOption(ref IntPtr freeIntPtr)
            {
                return freeMediaOverlayADOption(ref freeIntPtr);
            }

            public static int GetgenerateFLVPlayer(IntPtr groupOptionIntptr)
            {
                return generateFLVPlayer(groupOptionIntptr);

            }


        }

        /// <summary>
        /// Generation switches as 4-byte ints, then a pointer back to the owning group block; Pack
        /// = 1 puts that pointer at offset 28, right after the seven ints.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FPMUIGenerateOption
        {
            public int isGenerateFLV;
            public int isGenerateSWF;
            public int swfType;

            public int isEmbedXml;
            public int isGenerateHTML;
            public int isGenerateThumbnail;
            public int isEmbedCodebase;

            public IntPtr groupOption;
        }

        /// <summary>
        /// Without a CharSet the struct uses ANSI, so OutputFilename is a 1024-byte inline buffer;
        /// MediaOptions is a fixed block of 120 pointer slots whatever mediaNum holds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FPMUIGroupOption
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string OutputFilename;

            public IntPtr GenerateOption;

            public IntPtr PlayerOption;

            public int mediaNum;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 120)]
            public IntPtr[] MediaOptions;

            public int RegisterType;

            public int isPreview;
        }

        //概念 首次创建 FPMUIGroupOption时调用createGroupOption方法 在销毁FPMUIGroupOption时调用
        //freeGroupOption
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LastFPMUIGroupOption
        {
            //如果设置成string类型，会无法动态申请内存。
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
            public byte[] OutputFilename;

            /// <summary>
            /// Same field order and sizes as FPMUIGroupOption, except that the file name above is
            /// 1024 raw bytes that the caller encodes and pads itself, so one group block can be
            /// viewed through either struct.
            /// </summary>
            public IntPtr GenerateOption;

            public IntPtr PlayerOption;

            public int mediaNum;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 120)]
            public IntPtr[] MediaOptions;

            public int RegisterType;

            public int isPreview;
        }

        /// <summary>
        /// Player layout block: strings are ANSI inline buffers (1024 bytes for skin paths, 10 for
        /// alignment and list style), FrameRate and Scale are 4-byte floats, and the last pointer
        /// leads back to the group block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FPMUIPlayerOption
        {
            public int Width;
            public int Height;
            public int BackgroundR;
            public int BackgroundG;
            public int BackgroundB;
            public float FrameRate;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string PlayerSkinPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string PreloaderSkinPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string EffectSkinPath;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string VideoListStyle;
            public int isShowListAtFirst;
            public int isShowListWhenPlaying;
            public int isShowListAtEnd;

            public int isHideMuteBtn;
            public int ishideStopBtn;
            public int isHideFullscreenBtn;
            public int isHidePreNextBtn;
            public int isHidePlaylistBtn;
            public int isHidePlayingprocessBar;
            public int isHideVolumeBar;
            public int isHidePlayingTime;
            public int PlaytimeStyle;

            public int isPlayerOverMovie;
            public int isVideoListOverMovie;
            public int isSkinAutoHide;
            public int isMouseAutoHide;
            public int isSliderAutoHide;

            public int HideDelay;
            public int isMaintainAspectRatio;
            public int isMute;
            public int Volume;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string PlayerAlign;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string VideolistAlign;
            public int isShowPlayer;

            public int isAutoLoad;
            public int isUnloadOnStop;
            public int BufferTime;
            public int isAutoRewind;
            public int isAutoChooseNext;
            public int isPauseAtFirstFrame;
            public int isPauseAtLastFrame;
            public int isSkipwatermark;
            public int isSkipadvert;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string BigPlayBtnAlign;
            public int BigPlayBtnAlignLeft;
            public int BigPlayBtnAlignTop;
            public int BigPlayBtnWidth;
            public int BigPlayBtnHeight;

            public int isShowBigPlayBtn;
            public int isShowReplay;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string textReplay;
            public int Preview_window_width;
            public int Preview_window_height;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string WaterURL;

            public float Scale;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string SwfCreateTime;

            public IntPtr GroupOption;
        }

        /// <summary>
        /// The three leading pointers tie a media entry to its group and to its overlay-ad and
        /// insert-ad blocks; the rest are ANSI inline buffers, mostly 1024 bytes, with 10-byte
        /// click and end targets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FPMUIMediaOption
        {
            public IntPtr GroupOption;

            public IntPtr OverlayAdOptions;

            public IntPtr InsertAdOptions;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string MediaFilename;
            public int Width;
            public int Height;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string Caption;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string ImageFilename;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string Options;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string ClickURL;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string ClickTarget;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string EndUrl;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string StyleOfTarget;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string EndTarget;
        }

        /// <summary>
        /// Overlay ad settings with back pointers to both the media entry and the group at the end;
        /// the 8-byte ANSI FontStyle buffer is long enough for the short style codes in
        /// NativeConstants.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FPMUIOverlayADOption
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string Caption;
            public int Position;
            public int Duration;

            public int FileType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string FilePath;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string ClickURL;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string ClickTarget;

            public int isFadein;
            public int isFadeout;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Origin;
            public int OffsetLeft;
            public int Offsettop;

            public int Width;
            public int Height;
            public int Transparency;

            public int isSound;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string Options;

            public int Swfwidth;
            public int Swfheight;

            public float FlvFrameRate;

            public int FlvWidth;
            public int FlvHeight;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string FontName;
            public int FontSize;
            public int FontR;
            public int FontG;
            public int FontB;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string FontStyle;

            public int AdScope;

            public IntPtr MediaOption;
            public IntPtr GroupOption;

        }

        /// <summary>
        /// Insert ad settings; unlike the overlay ad this links back only to its media entry, and
        /// it carries a text position (FontX, FontY) and a background color as separate R, G, B
        /// ints.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FPMUIInsertAdOption
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string Caption;
            public int Position;
            public int Duration;

            public int FileType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string FilePath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string ClickURL;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string ClickTarget;

            public int isSound;
            public int isFadein;
            public int isFadeout;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string Options;

            public float FlvFrameRate;

            public int FlvWidth;
            public int FlvHeight;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string FontName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string FontStyle;
            public int FontSize;

            public int FontX;
            public int FontY;

            public int FontR;
            public int FontG;
            public int FontB;
            public int BackgroundR;
            public int BackgroundG;
            public int BackgroundB;

            public IntPtr MediaOption;
        }

        /// <summary>
        /// Packs to 56 bytes, a 32-byte ANSI name followed by six ints; MediaInfo embeds 99 of
        /// these, so any change here is multiplied across that array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AudioStremInfo
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string m_audioStreamName;

            public int m_audioSteamId;

            public int m_bAudioStream;

            public int m_AudioFormat;

            public int m_SampleRate;

            public int m_nChannel;

            public int m_BitsPerSample;
        }


        /// <summary>
        /// Packed size is 6,120 bytes: 8 for the duration, 48 for the twelve ints, 99 × 56 = 5,544
        /// for the audio records and 2 × 260 ANSI bytes for the two paths. It is embedded whole in
        /// MediaItem, so its layout is part of MediaItem's.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MediaInfo
        {
            public Int64 m_Duration;                            //总时长
            public int m_Seekable;         //定位标记，是否支持定位
            public int m_Can_Deinterlace;   //是否支持反交错
            public int m_bVideoStream;     //是否存在视频流
            public int m_VideoFormat;      //视频格式
            public int m_Width;            //界面宽度
            public int m_Height;           //界面高度
            public int m_CodecWidth;       //视频播放宽度
            public int m_CodecHeight;      //视频播放高度
            public int m_FrameRateNum;     //视频帧分子,  example : m_FrameRateNum 23970,   m_FrameRateDen  1000, fps = 23.976 
            public int m_FrameRateDen;     //视频帧分母

            public int m_defaultAudioStream;  //默认音频流
            public int m_AudioSteamCnt;       //音频流个数,最多99个

            /// <summary>
            /// After marshaling, the array always has 99 elements, whatever m_AudioSteamCnt says.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
            public AudioStremInfo[] m_AudioStreamInfo;  //音频流信息
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string m_Thumbnail;          //略缩图路径
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string m_framesPosFileName;    //图像帧的时间戳 图像大小为4kb x framescnt
        }

        /// <summary>
        /// Mirrors a native queue header of a length, a raw node pointer and a function pointer; C#
        /// code must read the nodes with Marshal.PtrToStructure to walk it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LinkList
        {
            public int length; //队列的长度

            public IntPtr node; //链表结构中指针

            public IntPtr equals; //队列的函数指针
        }

        /// <summary>
        /// One node of that list; data and next are raw pointers, each read with
        /// Marshal.PtrToStructure in turn to follow the chain.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LinkNode
        {
            public IntPtr data; //链表节点中的数据域

            public IntPtr next; //链表节点的指向下一个节点的指针域
        }

        /// <summary>
        /// Mirrors the one-int placeholder struct that Win32 headers use to make HWND a distinct
        /// pointer type; only its size matters.
        /// </summary>
        public struct HWND__
        {
            public int unused;
        }


        #endregion
    }
}
