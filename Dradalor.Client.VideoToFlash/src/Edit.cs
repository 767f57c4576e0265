/*
 * Declares the state shared by the Edit form's partial handlers. _itemOptions and _itemWaterSelect
 * are read at the same index, the selected row plus offset, so both need one entry per item.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PublicUntility;
using static PublicUntility.ffPlayer;
using CustControls;
using Dradalor.Controls;
using System.Web;

namespace Dradalor.Client.VideoToFlash
{
    public partial class Edit : FormBase
    {
        private List<PlayListItem> _items;
        private List<ffPlayer.MediaItem> _itemOptions;
        private List<int> _itemWaterSelect;

        private int offset = 0;
      
        const int MSG_RENDER_END = 2026;
        const int MSG_CROP_CHANGE = 2027;

        const int MSG_WATERMARK_CHANGE = 2028;
        /// <summary>
        /// 剪裁最小宽高度
        /// </summary>
        const int _minWidthHeight = 20;
        private bool _notNumValueChanged = false;
        private bool _isSetValue = false;
        private int _showVolumeValueTime = 0;
        private bool _timerRun = false;
        private bool isWater = true;
        /// <summary>
        /// Grab point inside the label. It is set when the left button goes down and subtracted on
        /// each drag move.
        /// </summary>
        private int startX, StartY;

    }
}
