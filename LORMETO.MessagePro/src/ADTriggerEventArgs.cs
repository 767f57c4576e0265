/*
 * Carries what AdHelper needs to show one ad: which item to look up, the medium value added to its
 * URL, and whether to skip the filters.
 */
using System;

namespace LORMETO.MessagePro
{
    public delegate void ADTriggerEventHandler(object sender, ADTriggerEventArgs e);
    
    public class ADTriggerEventArgs : EventArgs
    {
        /// <summary>
        /// Compared with ADItem.AdName ignoring case and surrounding spaces; a null or empty value
        /// makes AdHelper ignore the event.
        /// </summary>
        private string _triggerName;
        /// <summary>
        /// 触发条件
        /// </summary>
        public string TriggerName
        {
            get { return _triggerName; }
            set { _triggerName = value; }
        }

        /// <summary>
        /// Used only as the utm_medium query value of the opened URL.
        /// </summary>
        private string _mediumName;
        /// <summary>
        /// 媒介， <see cref="ADItem.AdName"/> 的成员
        /// </summary>
        public string MediumName
        {
            get { return _mediumName; }
            set { _mediumName = value; }
        }

        /// <summary>
        /// When true, AdHelper opens the item without running any of its filters.
        /// </summary>
        private bool _forcedOpen;
        /// <summary>
        /// 强制打开
        /// </summary>
        public bool ForcedOpen
        {
            get { return _forcedOpen; }
            set { _forcedOpen = value; }
        }


        #region 构造器

        public ADTriggerEventArgs(string triggerName, string mediumName, bool forcedOpen = false)
        {
            _triggerName = triggerName;
            _mediumName = mediumName;
            _forcedOpen = forcedOpen;
        }

        #endregion
    }
}
