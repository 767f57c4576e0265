/*
 * Holds the option values for a generated video player. Each value sits in a field wrapped by a
 * property, and System.ComponentModel attributes give each property the name, category,
 * description, default marker, read-only flag and visibility that attribute-driven property
 * editors show. No property checks or reacts to its input: each getter returns the stored value
 * and each setter overwrites it. Starting values come from field initializers, or from the zero
 * value where a field has none. The DefaultValue attributes only restate those values. Several
 * flags are stored as int and exposed as bool through a 1/0 conversion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Dradalor.Client.VideoToFlash
{
    /// <summary>
    /// Base option property
    /// </summary>
    public class BaseOptionProperty
    {
        // Fields
        private bool isHideMuteButton;
        /// <summary>
        /// This field and its neighbours without an initializer start at false, so every hide and
        /// auto-hide option begins off, matching the DefaultValue(false) on their properties.
        /// </summary>
        private bool isHideStopButton;
        private bool isHideFullscreenButton;
        private bool isHidePlayingProcessBar;
        private bool isHideVolumeAdjustmentBar;
        private bool isHidePlayingTime;
        private bool isHideBigPlayButton;
        private bool isPlayerAutoHide;
        private bool isVideoListAutoHide;
        private bool isMouseAutoHide;
        private bool isMaintainAspectRatio;
        private bool isMute;
        /// <summary>
        /// playtimeStyle has no initializer, so it starts at enum value 0. That is ShowBoth, which
        /// matches DefaultValue(PlayTimeStyle.ShowBoth) on PlaytimeStyle.
        /// </summary>
        private PlayTimeStyle playtimeStyle;
        /// <summary>
        /// These int fields back bool properties below and start at 0, which reads as false. Only
        /// the setters write them, storing 1 for true and 0 for false.
        /// </summary>
        private int _isShowListAtFirst;
        private int _isShowListWhenPlaying;
        private int _isShowListAtEnd;
        private int _isPlayerOverMovie;
        private int _isVideoListOverMovie;
        private int _isAutoLoad;
        private int _isUnloadOnStop;
        /// <summary>
        /// pauseAtLastFrame and _isShowReplay are plain bools, unlike the int-backed flags just
        /// above, so their properties return them directly.
        /// </summary>
        private bool pauseAtLastFrame;
        private bool _isShowReplay;

        public enum PlayTimeStyle
        {
            // The writers name player option 0 None; declared first so that Mono prints ShowBoth.
            None = ShowBoth,
            /// <summary>
            /// Because None is defined as ShowBoth, both names carry value 0, and a switch over
            /// PlayTimeStyle cannot list them as two separate cases.
            /// </summary>
            ShowBoth = 0,
            CurrentTime = 1,
            MovieTime = 2,
        }

        public enum VideoListStyle
        {
            /// <summary>
            /// The values 0 through 3 follow the order given in the Description on VideolistStyle:
            /// none, black, slider, simple.
            /// </summary>
            none = 0,
            black = 1,
            slider = 2,
            simple = 3,
        }

        // Properties
        [DisplayName("Video list style")]
        [DefaultValue(VideoListStyle.black)]
        [Category("List and component")]
        [ReadOnly(true)]
        [Description("1. When set None, hide slider\n2. When set Black, video list style should be Black style. When point to one of the videos, the pointed video bounces upward; and the page turning buttons show on either side.\n3. when set \"Slider\", video list style should be slider style like Dock feature of Mac computer. When point to one of the videos, the pointed video bounces upward.\n4. When set \"Simple\", video list style use the simple 1、2、3 style. When click the number 1、2、3, users can switch to play different flash video.")]
        public VideoListStyle VideolistStyle
        {
            // ReadOnly(true) lets editors display this value but not change it, though code can
            // still assign through the setter. The starting value comes from the videolistStyle
            // initializer further down, which DefaultValue(VideoListStyle.black) must match.
            get { return videolistStyle; }
            set { videolistStyle = value; }
        }

        /// <summary>
        /// DefaultValue assigns nothing. Editors compare the current value with it to decide
        /// whether the value differs from the default, so changing a default means changing both
        /// the field and this attribute.
        /// </summary>
        [Description("Hide the Mute button or not.")]
        [DisplayName("Hide mute button")]
        [DefaultValue(false)]
        [ReadOnly(false)]
        [Category("List and component")]
        public bool IsHideMuteButton
        {
            get { return isHideMuteButton; }
            set { isHideMuteButton = value; }
        }

        [DefaultValue(false)]
        [DisplayName("Hide stop button")]
        [Category("List and component")]
        [ReadOnly(false)]
        [Description("Hide Stop button or not.")]
        public bool IsHideStopButton
        {
            get { return isHideStopButton; }
            set { isHideStopButton = value; }
        }

        [Category("List and component")]
        [DisplayName("Hide fullscreen button")]
        [DefaultValue(false)]
        [ReadOnly(false)]
        [Description("Hide the full screen button or not.")]
        public bool IsHideFullscreenButton
        {
            get { return isHideFullscreenButton; }
            set { isHideFullscreenButton = value; }
        }

        [Category("List and component")]
        [ReadOnly(false)]
        [Description("Hide Previous and Next button or not.")]
        [DisplayName("Hide previous and next button")]
        [DefaultValue(true)]
        public bool IsHidePreviousAndNextbutton
        {
            get
            {
                // The backing field is initialised to true further down, so previous and next
                // buttons start hidden, agreeing with DefaultValue(true).
                return isHidePreviousAndNextbutton;
            }
            set { isHidePreviousAndNextbutton = value; }
        }

        [Category("List and component")]
        [Description("Hide Slider button and Slider or not.")]
        [DisplayName("Hide playlist button")]
        [DefaultValue(true)]
        [ReadOnly(false)]
        public bool IsHidePlaylistButton
        {
            // Starts true from the initializer on isHidePlaylistButton below, agreeing with
            // DefaultValue(true).
            get { return isHidePlaylistButton; }
            set { isHidePlaylistButton = value; }
        }

        [DefaultValue(false)]
        [Description("Hide the Progress Bar or not.")]
        [DisplayName("Hide playing process bar")]
        [ReadOnly(false)]
        [Category("List and component")]
        public bool IsHidePlayingProcessBar
        {
            get { return isHidePlayingProcessBar; }
            set { isHidePlayingProcessBar = value; }
        }

        [Description("Hide Volume Controller or not.")]
        [DefaultValue(false)]
        [ReadOnly(false)]
        [DisplayName("Hide volume adjustment bar")]
        [Category("List and component")]
        public bool IsHideVolumeAdjustmentBar
        {
            get { return isHideVolumeAdjustmentBar; }
            set { isHideVolumeAdjustmentBar = value; }
        }

        [ReadOnly(false)]
        [DefaultValue(false)]
        [Category("List and component")]
        [Description("Hide Timeline during video playback or not.")]
        [DisplayName("Hide playing time")]
        public bool IsHidePlayingTime
        {
            get { return isHidePlayingTime; }
            set { isHidePlayingTime = value; }
        }

        [Description("Hide the big Play button or not.")]
        [ReadOnly(false)]
        [DisplayName("Hide big play button")]
        [Category("List and component")]
        [DefaultValue(false)]
        public bool IsHideBigPlayButton
        {
            get { return isHideBigPlayButton; }
            set { isHideBigPlayButton = value; }
        }

        /// <summary>
        /// Editors group properties by the exact Category text. "Skin setting" also takes in
        /// properties declared much later, such as IsShowPlayer and HideDelay, because grouping
        /// does not follow declaration order.
        /// </summary>
        [Category("Skin setting")]
        [Description("Controller hides  automatically or not.")]
        [DisplayName("Player auto hide")]
        [DefaultValue(false)]
        [ReadOnly(false)]
        public bool IsPlayerAutoHide
        {
            get { return isPlayerAutoHide; }
            set { isPlayerAutoHide = value; }
        }

        [Category("Skin setting")]
        [DefaultValue(false)]
        [ReadOnly(false)]
        [Description("Video list auto hide")]
        [DisplayName("Video list auto hide")]
        public bool IsVideoListAutoHide
        {
            get { return isVideoListAutoHide; }
            set { isVideoListAutoHide = value; }
        }

        [DefaultValue(false)]
        [ReadOnly(false)]
        [Category("Skin setting")]
        [Description("Mouse automatically hide or not.")]
        [DisplayName("Mouse auto hide")]
        public bool IsMouseAutoHide
        {
            get { return isMouseAutoHide; }
            set { isMouseAutoHide = value; }
        }

        [DefaultValue(false)]
        [Description("keep original video aspect ratio or not.")]
        [Category("Skin setting")]
        [ReadOnly(false)]
        [DisplayName("Maintain aspect ratio")]
        public bool IsMaintainAspectRatio
        {
            get { return isMaintainAspectRatio; }
            set { isMaintainAspectRatio = value; }
        }

        [Description("Mute by default or not. When choose True, Mute is set by default.")]
        [DisplayName("Mute")]
        [DefaultValue(false)]
        [ReadOnly(false)]
        [Category("Skin setting")]
        public bool IsMute
        {
            get { return isMute; }
            set { isMute = value; }
        }

        [DefaultValue(PlayTimeStyle.ShowBoth)]
        [Category("Skin setting")]
        [ReadOnly(false)]
        [Description("Player time style")]
        [DisplayName("Player time style")]
        public PlayTimeStyle PlaytimeStyle
        {
            // Any PlayTimeStyle value is stored without checking, including a number cast to the
            // enum that matches no named member.
            get { return playtimeStyle; }
            set { playtimeStyle = value; }
        }

        /// <summary>
        /// Browsable(false) hides this property and every following one through TextReplay from
        /// attribute-driven editors. They remain readable and writable from code.
        /// </summary>
        [Description("Show list at first")]
        [DefaultValue(false)]
        [Browsable(false)]
        [Category("Skin setting")]
        [DisplayName("Show list at first")]
        public bool ShowListAtFirst
        {
            // Reads true only when the stored int is exactly 1. The setter writes only 1 or 0, so
            // setting true stores 1 and reads back true, and setting false stores 0 and reads back
            // false.
            get { return _isShowListAtFirst == 1; }
            set { _isShowListAtFirst = value ? 1 : 0; }
        }

        [Category("Skin setting")]
        [Browsable(false)]
        [Description("Show list when playing")]
        [DefaultValue(false)]
        [DisplayName("Show list when playing")]
        public bool ShowListWhenPlaying
        {
            get { return _isShowListWhenPlaying == 1; }
            set { _isShowListWhenPlaying = value ? 1 : 0; }
        }

        [Category("Skin setting")]
        [DefaultValue(false)]
        [Browsable(false)]
        [DisplayName("Show list at end")]
        [Description("Show list at end")]

        public bool ShowListAtEnd
        {
            get { return _isShowListAtEnd == 1; }
            set { _isShowListAtEnd = value ? 1 : 0; }
        }

        [DefaultValue(false)]
        [Browsable(false)]
        [Category("Skin setting")]
        [Description("Player over movie")]
        [DisplayName("Player over movie")]
        public bool IsPlayerOverMovie
        {
            get { return _isPlayerOverMovie == 1; }
            set { _isPlayerOverMovie = value ? 1 : 0; }
        }

        [DefaultValue(false)]
        [Browsable(false)]
        [DisplayName("Video list over movie")]
        [Category("Skin setting")]
        [Description("Video list over movie")]
        public bool IsVideoListOverMovie
        {
            get { return _isVideoListOverMovie == 1; }
            set { _isVideoListOverMovie = value ? 1 : 0; }
        }

        /// <summary>
        /// IsAutoLoad and IsUnloadOnStop use the category text "Playback settings", while
        /// PauseAtLastFrame, BufferTime and the rest use "Playback setting". Because grouping is by
        /// exact text, an editor lists these two under their own heading when they are shown.
        /// </summary>
        [Category("Playback settings")]
        [Browsable(false)]
        [DisplayName("Auto load")]
        [DefaultValue(false)]
        [Description("Auto load")]
        public bool IsAutoLoad
        {
            get { return _isAutoLoad == 1; }
            set { _isAutoLoad = value ? 1 : 0; }
        }

        [DisplayName("Unload on stop")]
        [Description("Unload on stop")]
        [Browsable(false)]
        [Category("Playback settings")]
        [DefaultValue(false)]
        public bool IsUnloadOnStop
        {
            get { return _isUnloadOnStop == 1; }
            set { _isUnloadOnStop = value ? 1 : 0; }
        }

        [Category("Playback setting")]
        [DefaultValue(false)]
        [Browsable(false)]
        [Description("Pause at last frame")]
        [DisplayName("Pause at last frame")]
        public bool PauseAtLastFrame
        {
            get { return pauseAtLastFrame; }
            set { pauseAtLastFrame = value; }
        }

        [Category("Replay setting")]
        [Browsable(false)]
        [Description("Show replay")]
        [DisplayName("Show replay")]
        [DefaultValue(false)]
        public bool IsShowReplay
        {
            get
            {
                return _isShowReplay;
            }
            set { _isShowReplay = value; }
        }

        [Browsable(false)]
        [Category("Replay setting")]
        [Description("Text replay")]
        [DisplayName("Text replay")]
        [DefaultValue("Replay")]
        public string TextReplay
        {
            get
            {
                // Returns "Replay" until set, from the _textReplay initializer. The setter stores
                // any string, null included, without checking.
                return _textReplay;
            }
            set { _textReplay = value; }
        }

        /// <summary>
        /// These initialized fields sit between properties, but their initializers still run before
        /// any constructor body. Every new instance therefore starts with these defaults.
        /// </summary>
        private VideoListStyle videolistStyle = VideoListStyle.black;

        private bool isHidePreviousAndNextbutton = true;

        private bool isHidePlaylistButton = true;

        [DisplayName("Show player")]
        [ReadOnly(false)]
        [Description("Show Controller or not. When False is set, Controller won't show.")]
        [Category("Skin setting")]
        [DefaultValue(true)]
        public bool IsShowPlayer
        {
            // isShowPlayer starts true from its initializer below, so the controller shows unless
            // this is set to false.
            get { return isShowPlayer; }
            set { isShowPlayer = value; }
        }

        /// <summary>
        /// No range is enforced here or in HideDelay's setter, so zero or negative values are
        /// stored as given. This class states no unit for the value.
        /// </summary>
        private int hideDelay = 3;

        [DisplayName("Hide delay")]
        [Description("Set the automatic hidden time.")]
        [Category("Skin setting")]
        [DefaultValue(3)]
        [ReadOnly(false)]
        public int HideDelay
        {
            get { return hideDelay; }
            set { hideDelay = value; }
        }

        private string _textReplay = "Replay";
        private bool isShowPlayer = true;
        /// <summary>
        /// bufferTime starts at 5, matching DefaultValue(5) on BufferTime. Like hideDelay, it takes
        /// any int without checking.
        /// </summary>
        private int bufferTime = 5;

        [DisplayName("Buffer time")]
        [Description("Set Buffer time.")]
        [ReadOnly(false)]
        [Category("Playback setting")]
        [DefaultValue(5)]
        public int BufferTime
        {
            get { return bufferTime; }
            set { bufferTime = value; }
        }

        /// <summary>
        /// autoRewind, autoChooseNext and pauseAtFirstFrame each start true. A new instance
        /// therefore has cycling, advancing to the next video and pausing on the first frame
        /// switched on, as their DefaultValue(true) attributes state.
        /// </summary>
        private bool autoRewind = true;

        [DisplayName("Auto rewind")]
        [DefaultValue(true)]
        [ReadOnly(false)]
        [Description("Cycleplay or not.")]
        [Category("Playback setting")]
        public bool AutoRewind
        {
            get { return autoRewind; }
            set { autoRewind = value; }
        }

        private bool autoChooseNext = true;

        [DisplayName("Auto choose next")]
        [Category("Playback setting")]
        [ReadOnly(false)]
        [Description("Play next video automatically.")]
        [DefaultValue(true)]
        public bool AutoChooseNext
        {
            get { return autoChooseNext; }
            set { autoChooseNext = value; }
        }

        private bool pauseAtFirstFrame = true;

        [DisplayName("Pause at first frame")]
        [ReadOnly(false)]
        [Description("Pause or not at the first frame when open a video.")]
        [DefaultValue(true)]
        [Category("Playback setting")]
        public bool PauseAtFirstFrame
        {
            // A plain stored flag. Nothing in this class ties it to PauseAtLastFrame, so both can
            // be true at once.
            get { return pauseAtFirstFrame; }
            set { pauseAtFirstFrame = value; }
        }
    }
}
