/*
 * Holds fixed English help texts, one per player option, each a public const string named after
 * the option it describes. The class has no fields, methods or instances; callers only read the
 * constants by name.
 */
using System;

using Dradalor.Client.VideoToFlash.Properties;
namespace Dradalor.Client.VideoToFlash
{
    /// <summary>
    /// Without an access modifier the class is internal, so only this assembly can use the texts;
    /// as consts they are copied into each caller when compiled, so changing one needs those
    /// callers rebuilt.
    /// </summary>
    class OptionDesText
    {
        // Options
        public const string VideoListStyle = "1. When set None, hide slider\n"
            + "2. When set Black, video list style should be Black style. When point to one of the videos, the pointed video "
            + "bounces upward; and the page turning buttons show on either side.\n"
            + "3. when set \"Slider\", video list style should be slider style like Dock feature of Mac computer. "
            + "When point to one of the videos, the pointed video bounces upward.\n"
            + "4. When set \"Simple\", video list style use the simple 1、2、3 style. When click the number 1、2、3, "
            + "users can switch to play different flash video.";
        public const string IsHideMuteButton = "Hide the Mute button or not.";
        public const string IsHideStopButton = "Hide Stop button or not.";
        public const string IsHideFullscreenButton = "Hide the full screen button or not.";
        public const string IsHidePreviousAndNextbutton = "Hide Previous and Next button or not.";
        public const string IsHidePlaylistButton = "Hide Slider button and Slider or not.";
        public const string IsHidePlayingProcessBar = "Hide the Progress Bar or not.";
        public const string IsHideVolumeAdjustmentBar = "Hide Volume Controller or not.";
        public const string IsHidePlayingTime = "Hide Timeline during video playback or not.";
        public const string IsHideBigPlayButton = "Hide the big Play button or not.";
        public const string IsPlayerAutoHide = "Controller hides  automatically or not.";
        public const string IsVideoListAutoHide = "Video list auto hide";
        public const string IsMouseAutoHide = "Mouse automatically hide or not.";
        /// <summary>
        /// Only states that the delay can be set; it gives no unit or range.
        /// </summary>
        public const string HideDelay = "Set the automatic hidden time.";
        public const string IsMaintainAspectRatio = "keep original video aspect ratio or not.";
        public const string IsMute = "Mute by default or not. When choose True, Mute is set by default.";
        public const string PlaytimeStyle = "Player time style";
        public const string IsShowPlayer = "Show Controller or not. When False is set, Controller won't show.";
        public const string BufferTime = "Set Buffer time.";
        public const string AutoRewind = "Cycleplay or not.";
        public const string AutoChooseNext = "Play next video automatically.";
        public const string PauseAtFirstFrame = "Pause or not at the first frame when open a video.";
        
    }
}
