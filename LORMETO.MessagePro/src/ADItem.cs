/*
 * Data model for one ad entry: its display target, schedule window, audience filters, repeat cycle
 * and user-disable setting, plus the per-user state that AdHelper keeps in the registry. The
 * int-coded filters default to -1, which AdHelper's checks treat as matching everyone. Width and
 * Height of 0 keep the window's own size. The file also defines the open-mode and cycle enums and
 * the registry value names used under each item's subkey.
 */
using System;

namespace LORMETO.MessagePro
{
    /// <summary>
    /// 广告弹出类型
    /// </summary>
    public enum ADOpenTypes
    {
        /// <summary>
        /// Has no branch of its own in AdHelper and is opened the same way as BROWSER.
        /// </summary>
        NONE,

        /// <summary>
        /// 浏览器
        /// </summary>
        BROWSER,
        
        /// <summary>
        /// 独立窗口
        /// </summary>
        WINDOW,
    }
    
    /// <summary>
    /// 周期
    /// </summary>
    public enum CycleTypes
    {
        /// <summary>
        /// 不限
        /// </summary>
        NONE,
        /// <summary>
        /// Shows once; after an open is recorded it stays blocked until AdHelper.ClearInfo removes
        /// the stored value and the items are loaded again.
        /// </summary>
        EVE,
        /// <summary>
        /// 每天
        /// </summary>
        DAY,
        /// <summary>
        /// 每周
        /// </summary>
        WEEK,
        /// <summary>
        /// 每月
        /// </summary>
        MON,
    }
    
    /// <summary>
    /// 广告项
    /// </summary>
    public class ADItem
    {
        private string _adName;
        /// <summary>
        /// 广告媒介名称
        /// </summary>
        public string AdName
        {
            get { return _adName; }
            set { _adName = value; }
        }
        /// <summary>
        /// Items built in code start active; items loaded from a file take this value from their
        /// status attribute.
        /// </summary>
        private bool _status = true;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _url;
        /// <summary>
        /// URL地址
        /// </summary>
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        private ADOpenTypes _openType;
        /// <summary>
        /// 打开方式
        /// </summary>
        public ADOpenTypes OpenType
        {
            get { return _openType; }
            set { _openType = value; }
        }
        /// <summary>
        /// Null means no lower or upper bound; AdHelper compares these against the current local
        /// time.
        /// </summary>
        private DateTime? _startTime = null;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        private DateTime? _endTime = null;
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        /// <summary>
        /// 注册类型
        /// </summary>
        private int _registeredType = -1;
        /// <summary>
        /// 0 ： 未注册
        ///  1 ： 已注册
        /// </summary>
        public int RegisteredType
        {
            get { return _registeredType; }
            set { _registeredType = value; }
        }
        private int _versionType = -1;
        /// <summary>
        /// 版本类型
        /// 0 : 收费版
        /// 1 : 免费版
        /// </summary>
        public int VersionType
        {
            get { return _versionType; }
            set { _versionType = value; }
        }
        /// <summary>
        /// Defaults to NONE, which puts no limit on how often the item is shown.
        /// </summary>
        private CycleTypes _cycle;
        /// <summary>
        /// 周期
        /// </summary>
        public CycleTypes Cycle
        {
            get { return _cycle; }
            set { _cycle = value; }
        }
        /// <summary>
        /// 能禁用
        /// 0 ：不能
        /// 1 ：能
        /// </summary>
        private int _canDisable = -1;
        /// <summary>
        /// Only 1 shows the checkbox and lets IsDisable suppress the item; at the default -1, a
        /// stored disable flag is ignored.
        /// </summary>
        public int CanDisable
        {
            get { return _canDisable; }
            set { _canDisable = value; }
        }
        /// <summary>
        /// 上次打开广告的时间， 通常保存在注册表中
        /// </summary>
        private DateTime? _lastOpenTime = null;
        public DateTime? LastOpenTime
        {
            get { return _lastOpenTime; }
            set { _lastOpenTime = value; }
        }
        /// <summary>
        /// 用户已经设置禁用广告， 通常保存在注册表中
        /// </summary>
        private bool _isDisable = false;
        public bool IsDisable
        {
            get { return _isDisable; }
            set { _isDisable = value; }
        }

        /// <summary>
        /// Registry value names under the item's own subkey; the last-open value holds a
        /// year-month-day string.
        /// </summary>
        public const string LAST_OPEN_TIME_KEY = "lastTime";
        public const string IS_DISABLE_KEY = "disable";

        private int _width = 0;

        /// <summary>
        /// 宽度，为 0 时使用程序默认值
        /// </summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        private int _height = 0;

        /// <summary>
        /// 高度，为 0 时使用程序默认值
        /// </summary>
        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        #region 构造
        public ADItem()
        {
        }

        /// <summary>
        /// Leaves every filter at its default, so with a non-empty url the item passes checkAD on
        /// every trigger.
        /// </summary>
        public ADItem(string name, string url, ADOpenTypes openType = ADOpenTypes.BROWSER)
        {
            _adName = name;
            _url = url;
            _openType = openType;
        }
        #endregion
    }
}
