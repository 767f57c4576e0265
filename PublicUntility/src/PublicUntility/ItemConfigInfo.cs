/*
 * Holds one item's settings: a media item and a conversion option, each raising its own change
 * event when assigned, plus frame-rate, code and watermark values that are stored without any
 * notification.
 */
using System;
using static PublicUntility.ffPlayer;

namespace PublicUntility
{
    /// <summary>
    /// item配置信息
    /// </summary>
    public class ItemConfigInfo
    {
        public event EventHandler MediaItemInfoChanged;
        public event EventHandler ConvertOptionInfoChanged;

        private MediaItem _mediaItemInfo;
        public MediaItem MediaItemInfo
        {
            get { return _mediaItemInfo; }
            // The event fires on every assignment, including null or the same instance again,
            // because the old and new values are never compared.
            set
            {
                _mediaItemInfo = value;
                // The null check skips raising the event when nobody has subscribed, since
                // invoking a null delegate would throw.
                if (MediaItemInfoChanged != null)
                {
                    MediaItemInfoChanged(this, EventArgs.Empty);
                }
            }
        }

        private ConvertOption _convertOptionInfo;
        public ConvertOption ConvertOptionInfo
        {
            get { return _convertOptionInfo; }
            set
            {
                _convertOptionInfo = value;
                if (ConvertOptionInfoChanged != null)
                {
                    ConvertOptionInfoChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Setting this, VCode or WatermarkSelect raises no event, so subscribers are not told of
        /// these changes.
        /// </summary>
        private string _frameRateSected;
        public string FrameRateSected
        {
            get { return _frameRateSected; }
            set { _frameRateSected = value; }
        }
        private int _vCode;
        public int VCode
        {
            get { return _vCode; }
            set { _vCode = value; }
        }


        private int watermarkSelect;
        public int WatermarkSelect
        {
            get { return watermarkSelect; }
            set { watermarkSelect = value; }
        } 

    }
}
