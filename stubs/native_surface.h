/* Structs that cross into the native stand-ins (mirrors of the C# layouts in ffPlayer.cs, ProjectInfoStruct.cs).
 * Native surface implied by the managed callers in the project (Mono, Linux x86_64).
 * Offsets verified against Marshal.OffsetOf/SizeOf under Mono 6.8 x64 (see _Static_asserts).
 * WCHAR16 = UTF-16LE code unit (NOT wchar_t). Ansi char[] fields = UTF-8 under Mono.       */
#ifndef NATIVE_SURFACE_H
#define NATIVE_SURFACE_H
#include <stdint.h>
#include <stddef.h>
typedef uint16_t WCHAR16;
typedef void *HWND_;   /* Mono WinForms Control.Handle */

#pragma pack(push, 1)
typedef struct { char m_audioStreamName[32]; int32_t m_audioSteamId, m_bAudioStream, m_AudioFormat,
                 m_SampleRate, m_nChannel, m_BitsPerSample; } AudioStremInfo;            /* 56 */
typedef struct {
  int64_t m_Duration;                       /* microseconds */
  int32_t m_Seekable, m_Can_Deinterlace, m_bVideoStream, m_VideoFormat,
          m_Width, m_Height, m_CodecWidth, m_CodecHeight, m_FrameRateNum, m_FrameRateDen,
          m_defaultAudioStream, m_AudioSteamCnt;
  AudioStremInfo m_AudioStreamInfo[99];
  char m_Thumbnail[260];                     /* UTF-8 path of an existing image */
  char m_framesPosFileName[260];
} MediaInfo;                                                                             /* 6120 */
typedef struct { int32_t arg1, arg2, arg3, arg4, arg5, arg6; } EffectsArgs;               /* 24 */
typedef struct { WCHAR16 fontName[30]; int32_t fontStyle, fontSize; uint32_t fontColor; } TextInfo; /* 72 */
typedef struct {
  WCHAR16 imagePath[260]; WCHAR16 waterText[2048]; TextInfo fontInfo;
  int32_t transparency, watermartType, m_RotateAngle, m_RotateFlip_X, m_RotateFlip_Y,
          water_X, water_Y, water_W, water_H, m_changed_flag;
} WatermarkInfo;                                                                         /* 4728 */
typedef struct {
  int32_t m_cbsize;                          /* = sizeof(MediaItem) = 11552 */
  WCHAR16 m_FileName[260];
  int32_t m_MediaType;
  MediaInfo m_Info;
  int64_t m_MediaStartPos, m_MediaEndPos;    /* microseconds */
  int32_t m_VideoDisable, m_AudioDisable, m_RotateAngle, m_RotateFlip_X, m_RotateFlip_Y,
          m_cropX, m_cropY, m_cropW, m_cropH, m_ViewType, m_satruation, m_brightness,
          m_Contrast, m_audioStreamIndex, m_volume;   /* volume: 256 = 100% */
  int64_t m_fadeIn_len, m_fadeOut_len;       /* audio fades, microseconds */
  int32_t m_EffectID, m_EffectID_3d;
  EffectsArgs m_pEffectArgs, m_pEffectArgs_3D;
  WatermarkInfo m_watermarkInfo;
  int64_t m_Video_fadeIn_len, m_Video_fadeOut_len;   /* microseconds */
  int32_t m_bEnableHwaccel, m_isMixAudio, m_isLoopAudio;
} MediaItem;                                                                             /* 11552 */
typedef struct {
  int32_t cbSize;                            /* = 1648 */
  WCHAR16 outfile[256], format[64], target[64];
  int32_t device;
  WCHAR16 vcodec[64];
  int32_t video_tag, video_bitrate, video_quality, frame_num, frame_den, width, height,
          aspect_width, aspect_height, video_disable, video_qp;
  WCHAR16 acodec[64];
  int32_t audio_tag, audio_bitrate, audio_quality, audio_sample_rate, audio_channels, audio_sample_bits;
  WCHAR16 audio_lang[8];
  int32_t audio_disable, reserved;
  int64_t m_SplitTime;
  int32_t unregistered;
  WCHAR16 logofile[256];
} ConvertOption;                                                                         /* 1648 */

typedef struct LinkNode { void *data; struct LinkNode *next; } LinkNode;                 /* 16 */
typedef struct { int32_t length; LinkNode *node; void *equals; } LinkList;                /* 20 */

typedef struct {
  int32_t isGenerateFLV, isGenerateSWF, swfType /*1 embed FLV, 2 external FLV*/, isEmbedXml,
          isGenerateHTML, isGenerateThumbnail, isEmbedCodebase;
  void *groupOption;
} FPMUIGenerateOption;                                                                   /* 36 */
typedef struct {
  char OutputFilename[1024];                 /* UTF-8 */
  FPMUIGenerateOption *GenerateOption;
  struct FPMUIPlayerOption *PlayerOption;
  int32_t mediaNum;
  struct FPMUIMediaOption *MediaOptions[120];
  int32_t RegisterType, isPreview;
} FPMUIGroupOption;                     /* 2012; LastFPMUIGroupOption is byte-identical */
typedef struct FPMUIPlayerOption {
  int32_t Width, Height, BackgroundR, BackgroundG, BackgroundB; float FrameRate;
  char PlayerSkinPath[1024], PreloaderSkinPath[1024], EffectSkinPath[1024], VideoListStyle[10];
  int32_t isShowListAtFirst, isShowListWhenPlaying, isShowListAtEnd, isHideMuteBtn, ishideStopBtn,
          isHideFullscreenBtn, isHidePreNextBtn, isHidePlaylistBtn, isHidePlayingprocessBar,
          isHideVolumeBar, isHidePlayingTime, PlaytimeStyle, isPlayerOverMovie, isVideoListOverMovie,
          isSkinAutoHide, isMouseAutoHide, isSliderAutoHide, HideDelay, isMaintainAspectRatio,
          isMute, Volume;
  char PlayerAlign[10], VideolistAlign[10];
  int32_t isShowPlayer, isAutoLoad, isUnloadOnStop, BufferTime, isAutoRewind, isAutoChooseNext,
          isPauseAtFirstFrame, isPauseAtLastFrame, isSkipwatermark, isSkipadvert;
  char BigPlayBtnAlign[20];
  int32_t BigPlayBtnAlignLeft, BigPlayBtnAlignTop, BigPlayBtnWidth, BigPlayBtnHeight,
          isShowBigPlayBtn, isShowReplay;
  char textReplay[100];
  int32_t Preview_window_width, Preview_window_height;
  char WaterURL[1024];
  float Scale;
  char SwfCreateTime[20];
  FPMUIGroupOption *GroupOption;
} FPMUIPlayerOption;                                                                     /* 4458 */
typedef struct FPMUIMediaOption {
  FPMUIGroupOption *GroupOption;
  LinkList *OverlayAdOptions;                /* list of FPMUIOverlayADOption* ; must be non-NULL */
  LinkList *InsertAdOptions;                 /* list of FPMUIInsertAdOption*  ; must be non-NULL */
  char MediaFilename[1024]; int32_t Width, Height;
  char Caption[1024], ImageFilename[1024], Options[1024], ClickURL[1024], ClickTarget[10],
       EndUrl[1024], StyleOfTarget[1024], EndTarget[10];
} FPMUIMediaOption;                                                                      /* 7220 */
typedef struct {
  char Caption[1024]; int32_t Position, Duration, FileType; char FilePath[1024], ClickURL[1024], ClickTarget[10];
  int32_t isFadein, isFadeout; char Origin[20]; int32_t OffsetLeft, Offsettop, Width, Height, Transparency, isSound;
  char Options[1024]; int32_t Swfwidth, Swfheight; float FlvFrameRate; int32_t FlvWidth, FlvHeight;
  char FontName[1024]; int32_t FontSize, FontR, FontG, FontB; char FontStyle[8]; int32_t AdScope;
  FPMUIMediaOption *MediaOption; FPMUIGroupOption *GroupOption;
} FPMUIOverlayADOption;                                                                  /* 5258 */
typedef struct {
  char Caption[1024]; int32_t Position, Duration, FileType; char FilePath[1024], ClickURL[1024], ClickTarget[10];
  int32_t isSound, isFadein, isFadeout; char Options[1024]; float FlvFrameRate; int32_t FlvWidth, FlvHeight;
  char FontName[1024], FontStyle[8]; int32_t FontSize, FontX, FontY, FontR, FontG, FontB,
          BackgroundR, BackgroundG, BackgroundB;
  FPMUIMediaOption *MediaOption;
} FPMUIInsertAdOption;                                                                   /* 5218 */
#pragma pack(pop)

/* default (natural) packing */
typedef struct { const char *userName, *productName, *version, *companyName, *md5LicenseCode; } RegistrationInfo; /* 40 */
#define SA(c) _Static_assert(c, #c)
SA(sizeof(AudioStremInfo)==56); SA(sizeof(MediaInfo)==6120); SA(offsetof(MediaInfo,m_Thumbnail)==5600);
SA(sizeof(TextInfo)==72); SA(sizeof(WatermarkInfo)==4728); SA(offsetof(WatermarkInfo,fontInfo)==4616);
SA(sizeof(MediaItem)==11552); SA(offsetof(MediaItem,m_Info)==528); SA(offsetof(MediaItem,m_MediaStartPos)==6648);
SA(offsetof(MediaItem,m_fadeIn_len)==6724); SA(offsetof(MediaItem,m_watermarkInfo)==6796); SA(offsetof(MediaItem,m_isLoopAudio)==11548);
SA(sizeof(ConvertOption)==1648); SA(offsetof(ConvertOption,acodec)==948); SA(offsetof(ConvertOption,m_SplitTime)==1124); SA(offsetof(ConvertOption,logofile)==1136);
SA(sizeof(LinkList)==20); SA(offsetof(LinkList,equals)==12); SA(sizeof(LinkNode)==16);
SA(sizeof(FPMUIGenerateOption)==36); SA(sizeof(FPMUIGroupOption)==2012); SA(offsetof(FPMUIGroupOption,MediaOptions)==1044);
SA(sizeof(FPMUIPlayerOption)==4458); SA(offsetof(FPMUIPlayerOption,isShowListAtFirst)==3106); SA(offsetof(FPMUIPlayerOption,textReplay)==3294); SA(offsetof(FPMUIPlayerOption,GroupOption)==4450);
SA(sizeof(FPMUIMediaOption)==7220); SA(offsetof(FPMUIMediaOption,EndUrl)==5162);
SA(sizeof(FPMUIOverlayADOption)==5258); SA(offsetof(FPMUIOverlayADOption,Origin)==3102); SA(offsetof(FPMUIOverlayADOption,AdScope)==5238);
SA(sizeof(FPMUIInsertAdOption)==5218); SA(offsetof(FPMUIInsertAdOption,FontStyle)==5166); SA(offsetof(FPMUIInsertAdOption,MediaOption)==5210);
SA(sizeof(RegistrationInfo)==40);
#endif
