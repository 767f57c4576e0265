/*
 * Builds default SWF output settings for one video file and records them in the shared ParamLists
 * dictionaries. On first use, the conversion size and frame rate come from the media's codec size
 * and the first Config block of profile\Custom.xml, read through GetValueByNode. Later calls reuse
 * the ConvertOption cached for that file instead. The native group, generate, media and player
 * option blocks are allocated by NativeMethods, copied into managed objects, filled in and written
 * back. The group block is written last so that it carries pointers to the other blocks. Along the
 * way the preview output folder is wiped and refilled with the template skin files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;
using PublicUntility;
namespace Dradalor.Client.VideoToFlash
{
    public class DefaultProperty
    {
        /// <summary>
        /// The media item is read only for its codec size, and only when no cached option exists
        /// for filePath.
        /// </summary>
        public static void getDefaultGroup(string filePath,PublicUntility.ffPlayer.MediaItem defaultModleItem)
        {               
                // Every output path below, and the folder deleted later, sits under this one
                // preview folder.
                string outputPath = ParamLists.PreviewOutPutPath;
                PublicUntility.ffPlayer.ConvertOption convertOption;
                // The cache is keyed by filePath, so a second call for the same file skips the
                // profile file and reuses the size and frame rate stored at the end of the
                // previous call.
                if (!ParamLists.dicVideoConverFLVOption.ContainsKey(filePath)) {
                    string autoProfilesPath = System.Windows.Forms.Application.StartupPath + "\\profile\\Custom.xml";
                    convertOption = new ffPlayer.ConvertOption();
                    int metadataWidth = 0, metadataHeight = 0;
                    // A zero in either dimension makes both fall back to 640x480, rather than
                    // pairing a real width with a default height.
                    if (defaultModleItem.Info.m_CodecWidth==0 || defaultModleItem.Info.m_CodecHeight==0) {
                        metadataWidth = 640;
                        metadataHeight = 480;
                    }else
                    {
                        metadataWidth = defaultModleItem.Info.m_CodecWidth;
                        metadataHeight = defaultModleItem.Info.m_CodecHeight;
                    }                   
                    // Clamps to 300..1920 wide and 300..1080 high. For example, 176x144 becomes
                    // 300x300 and 3840x2160 becomes 1920x1080, so the aspect ratio is not kept at
                    // the extremes.
                    convertOption.Width = metadataWidth < 300 ? 300 : (metadataWidth > 1920 ? 1920 : metadataWidth);
                    convertOption.Height = metadataHeight < 300 ? 300 : (metadataHeight > 1080 ? 1080 : metadataHeight);
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(autoProfilesPath);
                    XmlNode xe = xmlDoc.SelectSingleNode("Profiles");
                    
                    // Each child of Profiles is cast to XmlElement. Only the first Config element
                    // is read, because the break after its parameters ends the search.
                    foreach (XmlElement subEle in xe)
                    {
                        if (subEle.LocalName == "Config")
                        {
                            string attributeName = "";
                            foreach (XmlNode node in subEle.ChildNodes)
                            {
                                // Each parameter element names a ConvertOption field in its name
                                // attribute and holds DefaultValue and ListValue children, which
                                // GetValueByNode resolves.
                                XmlElement xl = (XmlElement)node;
                                attributeName = xl.GetAttribute("name").ToString();
                                switch (attributeName)
                                {
                                    case "r":
                                        string value = GetValueByNode(node);
                                        // The rate is stored as the pair frame_den / frame_num.
                                        // Fractional rates map to exact ratios over 1001, e.g.
                                        // "29.97" gives 30000/1001. Contains is used, so "29.970"
                                        // also matches.
                                        if (value.Trim().Contains("29.97"))
                                        {
                                            convertOption.frame_den = 30000;
                                            convertOption.frame_num = 1001;
                                            // continue moves on to the next parameter element;
                                            // with nothing after the switch, it behaves like
                                            // break.
                                            continue;
                                        }
                                        else if (value.Trim().Contains("23.97"))
                                        {
                                            convertOption.frame_den = 24000;
                                            convertOption.frame_num = 1001;
                                            continue;
                                        }
                                        else if (value.Trim().Contains("14.98"))
                                        {
                                            convertOption.frame_den = 15000;
                                            convertOption.frame_num = 1001;
                                            continue;
                                        }
                                        else if (value.Trim() == "0.0")
                                        {
                                            // Only an exact "0.0" maps to 24000/1001. Text such as
                                            // "0.00" falls through to parsing and yields 0/1000.
                                            convertOption.frame_den = 24000;
                                            convertOption.frame_num = 1001;
                                            continue;
                                        }
                                        else if (value.Trim().Contains("59.94"))
                                        {
                                            convertOption.frame_den = 60000;
                                            convertOption.frame_num = 1001;
                                            continue;
                                        }
                                        else
                                        {
                                            // Parsing uses the invariant culture, so a dot is the
                                            // decimal separator on any system locale. The result
                                            // is scaled by 1000: "25" gives 25000/1000 and "12.5"
                                            // gives 12500/1000. A non-numeric value throws
                                            // FormatException.
                                            convertOption.frame_den = (int)Math.Round(double.Parse(value.Trim(), System.Globalization.CultureInfo.InvariantCulture) * 1000);
                                            convertOption.frame_num = 1000;

                                        }
                                        break;
                                    case "vcodec":
                                        convertOption.vcodec = GetValueByNode(node);
                                        break;
                                    case "b":
                                        // int.Parse throws on an empty or non-numeric entry but
                                        // accepts surrounding whitespace.
                                        convertOption.video_bitrate = int.Parse(GetValueByNode(node));
                                        break;
                                    case "ar":
                                        convertOption.audio_sample_rate = int.Parse(GetValueByNode(node));
                                        break;
                                    case "ac":
                                        convertOption.audio_channels = int.Parse(GetValueByNode(node));
                                        break;
                                    case "acodec":
                                        convertOption.acodec = GetValueByNode(node);
                                        break;
                                    case "ab":
                                        convertOption.audio_bitrate = int.Parse(GetValueByNode(node));
                                        break;
                                    default:
                                        break;
                                }
                            }
                            break;
                        }
                    }


                }
                else
                {
                    PublicUntility.ffPlayer.ConvertOption Item = ParamLists.dicVideoConverFLVOption[filePath];
                    // The cached option is used as is; its Width, Height and frame pair are not
                    // clamped again.
                    convertOption = Item ;
                }
                 IntPtr GroupOptionPtr = System.IntPtr.Zero;
                 IntPtr MediaOptionPtr = System.IntPtr.Zero;
                 PublicUntility.ffPlayer.NativeMethods.createGroupOption(ref GroupOptionPtr);
                 // The native side allocates the block and PtrToStructure makes a managed copy.
                 // Every field set below therefore stays local until StructureToPtr writes it
                 // back.
                 PublicUntility.ffPlayer.FPMUIGroupOption groupOption = (PublicUntility.ffPlayer.FPMUIGroupOption)Marshal.PtrToStructure(GroupOptionPtr, typeof(PublicUntility.ffPlayer.FPMUIGroupOption));
                // Only the file name without extension is kept, so two inputs with the same name
                // in different folders map to the same .swf path.
                groupOption.OutputFilename = outputPath + "\\" + System.IO.Path.GetFileNameWithoutExtension(filePath) + ".swf";
                groupOption.isPreview = 0;
                // A mediaNum of 1 matches the single slot filled in MediaOptions[0] below.
                groupOption.mediaNum = 1;
                groupOption.RegisterType = ParamLists.IsRegist;
                IntPtr GenerateOptionPtr = System.IntPtr.Zero;
                PublicUntility.ffPlayer.NativeMethods.createGenerateOption(ref GenerateOptionPtr);
                PublicUntility.ffPlayer.FPMUIGenerateOption generateOption = (PublicUntility.ffPlayer.FPMUIGenerateOption)Marshal.PtrToStructure(GenerateOptionPtr, typeof(PublicUntility.ffPlayer.FPMUIGenerateOption));

                generateOption.groupOption = GroupOptionPtr;
                generateOption.swfType = 2;
                generateOption.isGenerateHTML = 1;
                generateOption.isGenerateThumbnail = 1;
                generateOption.isEmbedXml = 0;
                generateOption.isEmbedCodebase = 1;
                generateOption.isGenerateThumbnail = 1;
                generateOption.isGenerateFLV = 1;
                generateOption.isGenerateSWF = 1;
                // The generate block is written back before its pointer goes into groupOption, so
                // the native data already holds these flags. Passing true lets the marshaller
                // release sub-structures the block held before it is overwritten.
                Marshal.StructureToPtr(generateOption, GenerateOptionPtr, true);
                groupOption.GenerateOption = GenerateOptionPtr;
				
                // The returned pointer replaces the one filled through ref. Passing the group
                // pointer ties the new media block to this group.
                MediaOptionPtr = PublicUntility.ffPlayer.NativeMethods.createMediaOption(GroupOptionPtr, ref MediaOptionPtr);
                PublicUntility.ffPlayer.FPMUIMediaOption mediaOption = (PublicUntility.ffPlayer.FPMUIMediaOption)Marshal.PtrToStructure(MediaOptionPtr, typeof(PublicUntility.ffPlayer.FPMUIMediaOption));
                // swfType was set to 2 just above, so the media and thumbnail names come from
                // ParamLists.DefaultFlvVideo placed in the output folder. For example, "clip.flv"
                // yields clip.flv and clip.bmp there.
                if (generateOption.swfType == 2)
                {
                    mediaOption.MediaFilename = outputPath + "\\" + System.IO.Path.GetFileNameWithoutExtension(ParamLists.DefaultFlvVideo) + ".flv";
                    mediaOption.ImageFilename = outputPath + "\\" + System.IO.Path.GetFileNameWithoutExtension(ParamLists.DefaultFlvVideo) + ".bmp";
                }
                else
                {
                    mediaOption.MediaFilename = System.IO.Path.GetFileName(filePath);
                    mediaOption.ImageFilename = System.IO.Path.GetFileName(filePath);
                }
                // The media block takes the clamped or cached conversion size, which is the same
                // size later given to the player.
                mediaOption.Height = convertOption.Height;
                mediaOption.Width = convertOption.Width;
                mediaOption.Caption = System.IO.Path.GetFileNameWithoutExtension(filePath);
                mediaOption.GroupOption = GroupOptionPtr;
                Marshal.StructureToPtr(mediaOption, MediaOptionPtr, true);
                // MediaOptions belongs to the managed groupOption copy, so this pointer reaches
                // native memory only when groupOption is written back at the end.
                groupOption.MediaOptions[0] = MediaOptionPtr;
                
               
                // A fresh BaseOptionProperty is created here, so its initial property values
                // decide every player setting below.
                BaseOptionProperty baseOptionProperty = new BaseOptionProperty();
                {
                    IntPtr PlayerOptionPtr = System.IntPtr.Zero;
                    PlayerOptionPtr=PublicUntility.ffPlayer.NativeMethods.createPlayerOption(ref PlayerOptionPtr);
                    {
                        PublicUntility.ffPlayer.FPMUIPlayerOption playerOption = (PublicUntility.ffPlayer.FPMUIPlayerOption)Marshal.PtrToStructure(PlayerOptionPtr, typeof(PublicUntility.ffPlayer.FPMUIPlayerOption));
                        // The group and player blocks point at each other:
                        // groupOption.PlayerOption is set here, and playerOption.GroupOption is
                        // set before the write-back.
                        groupOption.PlayerOption = PlayerOptionPtr;
                        #region playerOption
                        // Each enum value maps to a style name. A value outside these four leaves
                        // whatever string the native block started with.
                        if (baseOptionProperty.VideolistStyle == BaseOptionProperty.VideoListStyle.none)
                        {
                            playerOption.VideoListStyle = "none";
                        }
                        else if (baseOptionProperty.VideolistStyle == BaseOptionProperty.VideoListStyle.black)
                        {
                            playerOption.VideoListStyle = "black";
                        }
                        else if (baseOptionProperty.VideolistStyle == BaseOptionProperty.VideoListStyle.simple)
                        {
                            playerOption.VideoListStyle = "simple";
                        }
                        else if (baseOptionProperty.VideolistStyle == BaseOptionProperty.VideoListStyle.slider)
                        {
                            playerOption.VideoListStyle = "slider";
                        }

                        playerOption.PlayerAlign = playerOption.VideolistAlign = "bottom";
						
                        // Booleans become 1 or 0 because the native structure stores integer
                        // flags.
                        playerOption.isHideMuteBtn = baseOptionProperty.IsHideMuteButton ? 1 : 0;
                        playerOption.ishideStopBtn = baseOptionProperty.IsHideStopButton ? 1 : 0;
                        playerOption.isHideFullscreenBtn = baseOptionProperty.IsHideFullscreenButton ? 1 : 0;
                        playerOption.isHidePreNextBtn = baseOptionProperty.IsHidePreviousAndNextbutton ? 1 : 0;
                        playerOption.isHidePlaylistBtn = baseOptionProperty.IsHidePlaylistButton ? 1 : 0;
                        playerOption.isHidePlayingprocessBar = baseOptionProperty.IsHidePlayingProcessBar ? 1 : 0;
                        playerOption.isHideVolumeBar = baseOptionProperty.IsHideVolumeAdjustmentBar ? 1 : 0;
                        playerOption.isHidePlayingTime = baseOptionProperty.IsHidePlayingTime ? 1 : 0;

                        playerOption.isShowBigPlayBtn =baseOptionProperty.IsHideBigPlayButton? 0 :1;//相反

                        playerOption.isSkinAutoHide = baseOptionProperty.IsPlayerAutoHide ? 1 : 0;
                        playerOption.isSliderAutoHide = baseOptionProperty.IsVideoListAutoHide ? 1 : 0;
                        playerOption.isMouseAutoHide = baseOptionProperty.IsMouseAutoHide ? 1 : 0;
                        playerOption.isMaintainAspectRatio = baseOptionProperty.IsMaintainAspectRatio ? 1 : 0;
                        playerOption.isMute = baseOptionProperty.IsMute ? 1 : 0;
						
                        // PlayTimeStyle maps to codes 0, 1 and 2. Any other value keeps the native
                        // block's initial code.
                        if (baseOptionProperty.PlaytimeStyle == BaseOptionProperty.PlayTimeStyle.None)
                        {
                            playerOption.PlaytimeStyle = 0;
                        }
                        else if (baseOptionProperty.PlaytimeStyle == BaseOptionProperty.PlayTimeStyle.CurrentTime)
                        {
                            playerOption.PlaytimeStyle = 1;
                        }
                        else if (baseOptionProperty.PlaytimeStyle == BaseOptionProperty.PlayTimeStyle.MovieTime)
                        {
                            playerOption.PlaytimeStyle = 2;
                        }
                        playerOption.isShowPlayer = baseOptionProperty.IsShowPlayer ? 1 : 0;

                        playerOption.BufferTime = baseOptionProperty.BufferTime;

                        playerOption.isAutoRewind = baseOptionProperty.AutoRewind ? 1 : 0;
                        playerOption.isAutoChooseNext = baseOptionProperty.AutoChooseNext ? 1 : 0;
                        playerOption.isPauseAtFirstFrame=baseOptionProperty.PauseAtFirstFrame?1:0;
                        playerOption.isPauseAtLastFrame=baseOptionProperty.PauseAtLastFrame?1:0;
                        playerOption.textReplay = "replay";
                        playerOption.BigPlayBtnAlignLeft = 0;
                        playerOption.BigPlayBtnAlignTop = 0;
                        playerOption.BigPlayBtnWidth = 20;
                        playerOption.BigPlayBtnHeight = 20;
                        playerOption.isSkipwatermark = 0;
                        playerOption.isSkipadvert = 0;

                        // HideDelay is turned into text and parsed back, so its string form must
                        // be a plain integer or int.Parse throws.
                        playerOption.HideDelay = int.Parse(baseOptionProperty.HideDelay.ToString());
                        #endregion
                        // Integer division truncates: 30000/1001 gives 29 and 24000/1001 gives 23,
                        // while 25000/1000 gives 25.
                        playerOption.FrameRate = convertOption.frame_den / convertOption.frame_num;
                        // The whole output folder is deleted before the skin copy, so nothing from
                        // an earlier preview remains in it.
                        if (System.IO.Directory.Exists(outputPath)) {
                            ParamLists.DeleteFolder(outputPath);
                        }
                        // Template skins are copied into asset\skin of the output folder, which is
                        // where the skin paths set next point.
                        DirectoryInfo srcDir = new DirectoryInfo(System.Windows.Forms.Application.StartupPath + "\\templates\\GenerateData\\asset\\skin");
                        DirectoryInfo destDir = new DirectoryInfo(outputPath + "\\asset\\skin");
                        ParamLists.CopyDirectory(srcDir, destDir);
                        // Each optional skin is chosen by checking a resource folder, not the
                        // copied folder. The preloader path is absolute, the effect path is
                        // relative to the output folder, and the player skin is a bare file name.
                        // When Aircraft.swf is missing, the preloader path keeps its native
                        // initial value, whereas the other two are cleared to empty.
                        if (System.IO.File.Exists(ParamLists.PreloaderPanelResoucePath + "\\Aircraft.swf")) {
                            playerOption.PreloaderSkinPath = outputPath + "\\asset\\skin\\Preloader_Aircraft.swf";
                        }
                        if (System.IO.File.Exists(ParamLists.EffectPanelResoucePath + "\\Butterfly.swf")) {
                            playerOption.EffectSkinPath = "asset/skin/Effect_Butterfly.swf";
                        }else
                        {
                            playerOption.EffectSkinPath = "";
                        }
                        if (System.IO.File.Exists(ParamLists.PlayerPanelResoucePath + "\\Christmas.swf"))
                        {
                            playerOption.PlayerSkinPath = "Player_Christmas.swf";
                        }
                        else { playerOption.PlayerSkinPath = ""; }
                        // The player and preview window sizes both follow the conversion size,
                        // e.g. 640x480 when the codec size was unknown.
                        playerOption.Width =playerOption.Preview_window_width=convertOption.Width;
                        playerOption.Height = playerOption.Preview_window_height = convertOption.Height;
                        playerOption.BackgroundR = 0;
                        playerOption.BackgroundG = 0;
                        playerOption.BackgroundB = 0;
                        playerOption.GroupOption = GroupOptionPtr;
                        Marshal.StructureToPtr(playerOption, PlayerOptionPtr, true);
                        // The group block is written last so it carries the generate, media and
                        // player pointers along with the flags set above.
                        Marshal.StructureToPtr(groupOption, GroupOptionPtr, true);
                        // Each entry is removed before Add, so repeated calls for the same file
                        // replace the stored value instead of meeting an existing key. The
                        // convertOption stored here is what the cache check at the top reads on
                        // the next call.
                        if (ParamLists.dicVideoConverFLVOption.ContainsKey(filePath))
                        {
                            ParamLists.dicVideoConverFLVOption.Remove(filePath);
                        }
                        ParamLists.dicVideoConverFLVOption.Add(filePath, convertOption);
                        if (ParamLists.dicVideoGroupOption.ContainsKey(filePath))
                        {
                            ParamLists.dicVideoGroupOption.Remove(filePath);
                        }
                        ParamLists.dicVideoGroupOption.Add(filePath, groupOption);

                        if (ParamLists.dicVideoProportional.ContainsKey(filePath)) {
                            ParamLists.dicVideoProportional.Remove(filePath);
                        }
                        // A newly built default group always starts with the proportional flag set
                        // to false.
                        ParamLists.dicVideoProportional.Add(filePath,false);

                        if (ParamLists.dicVideoGroupOptionIntPtr.ContainsKey(filePath))
                        {
                            ParamLists.dicVideoGroupOptionIntPtr.Remove(filePath);
                        }
                        // The native group pointer is kept for later lookup. Nothing in this
                        // method frees it or the blocks linked to it.
                        ParamLists.dicVideoGroupOptionIntPtr.Add(filePath, GroupOptionPtr);

                        
                    }
                }
        }
       
        /// <summary>
        /// Resolves a profile parameter to a single value, using DefaultValue as an index into the
        /// comma-separated ListValue. For example, ListValue "15,25,29.97" with DefaultValue "2"
        /// returns "29.97". An index past the end, such as "5", returns the first item, "15".
        /// </summary>
        private static String GetValueByNode(XmlNode nodeList)
        {
            string defaultValue = "";
            string listValue = "";
            String itemValue = "";
            // Every child is cast to XmlElement, so a comment node inside a parameter would fail
            // the cast.
            foreach (XmlNode node in nodeList)
            {
                XmlElement xl = (XmlElement)node;
                if (xl.LocalName == "DefaultValue")
                {
                    defaultValue = xl.InnerText;
                }
                else if (xl.LocalName == "ListValue") {
                    listValue = xl.InnerText;
                }
            }
            // A missing DefaultValue leaves an empty string, which int.Parse rejects, so every
            // parameter needs one.
            int index = int.Parse(defaultValue);
            {
                // IndexOf > 0 requires a comma after the first character. A list with no comma, or
                // one starting with a comma, is returned whole. Items are not trimmed, so "15, 25"
                // yields " 25" for index 1.
                if (listValue.IndexOf(',') > 0)
                {
                    String[] arrValue = listValue.Split(new char[] { ',' });
                    if (arrValue.Length > index)
                    {
                        itemValue = arrValue[index];
                    }
                    else
                    {
                        itemValue = arrValue[0];
                    }
                }
                else
                {
                    itemValue = listValue;
                }
                return itemValue;

            }
        }
    }
}
