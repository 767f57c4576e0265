/*
 * Decides whether and how to show configured ad items when the assigned IAdControl raises Trigger.
 * Items come from LoadADSettingItems or from an XML file through LoadADSettingFile. Each item's
 * last-open date and disable flag are read from its own registry subkey under _registryPath. On a
 * trigger, the handler finds the item whose name matches, filters it through checkAD unless the
 * open is forced, opens it in a dialog or an external process, then stores today's date.
 * SetProductInfo has to run before items are loaded, because the registry path it sets is what the
 * load step reads from, and its free and registered flags feed checkAD.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using LORMETO.Controls;
using Microsoft.Win32;
namespace LORMETO.MessagePro
{
    /// <summary>
    /// Source of ad trigger events; AdHelper subscribes to Trigger on whatever instance is assigned
    /// to its AdControl property.
    /// </summary>
    public interface IAdControl
    {
        event ADTriggerEventHandler Trigger;
    }

    public class AdHelper
    {
        /// <summary>
        /// 软件的父级目录
        /// </summary>
        private RegistryKey _registryRoot = Registry.CurrentUser;
        /// <summary>
        /// 软件注册表路径
        /// </summary>
        private string _registryPath;
        /// <summary>
        /// Inserted as the utm_source query value in every opened ad URL; while unset it formats as
        /// an empty string.
        /// </summary>
        private string _productName;
        private bool _isRegist;
        /// <summary>
        /// When _isFree is true, checkAD skips the RegisteredType filter entirely, so _isRegist
        /// only matters for non-free builds.
        /// </summary>
        private bool _isFree;
        /// <summary>
        /// 广告配置列表
        /// </summary>
        private List<ADItem> _lstADItems = new List<ADItem>();

        /// <summary>
        /// 已配置的广告命中类
        /// </summary>
        private IAdControl _adControl;
        /// <summary>
        /// The setter moves the Trigger subscription: it unhooks the previous control and hooks the
        /// new one. Reassigning the same instance changes nothing, so the handler is never attached
        /// twice to one control.
        /// </summary>
        public IAdControl AdControl
        {
            get { return _adControl; }
            set
            {
                if (_adControl != null && value != _adControl)
                {
                    _adControl.Trigger -= this._adControl_Trigger;
                }
                if( value != null && value != _adControl)
                {
                    value.Trigger += this._adControl_Trigger;
                }

                _adControl = value; 
            }
        }

        #region 构造
        /// <summary>
        /// Goes through the property so a non-null control is subscribed at once; null leaves the
        /// helper idle until AdControl is set.
        /// </summary>
        public AdHelper(IAdControl adControl = null)
        {
            AdControl = adControl;
        }
        #endregion

        #region 广告匹配模块
        //根据条件检测广告设置是否满足条件
        private bool checkAD(ADItem adItem)
        {
            // Returns true only when every filter passes; any early return, or an exception
            // anywhere in the checks, leaves it false.
            bool status = false;
            try
            {
                if (string.IsNullOrEmpty(adItem.Url))
                {
                    return status;
                }

                if (!adItem.Status)
                {
                    return status;
                }
                // Parsed dates are at midnight, so an end date stops the item from the very start
                // of that day, while a start date allows it from the start of its day.
                if (adItem.StartTime != null)
                {
                    if (DateTime.Now < adItem.StartTime.Value)
                    {
                        return status;
                    }
                }

                if (adItem.EndTime!= null)
                {
                    if (DateTime.Now > adItem.EndTime.Value)
                    {
                        return status;
                    }
                }
                // VersionType 1 targets free builds only and 0 paid builds only; any other value,
                // including the default -1, matches both.
                if (adItem.VersionType == 1 && !_isFree)
                {
                    return status;
                }
                if (adItem.VersionType == 0 && _isFree)
                {
                    return status;
                }
                // RegisteredType 1 requires a registered copy and 0 an unregistered one; other
                // values, including the default -1, match both.
                if (!_isFree)
                {
                    if (adItem.RegisteredType == 1 && !_isRegist)
                    {
                        return status;
                    }
                    if (adItem.RegisteredType == 0 && _isRegist)
                    {
                        return status;
                    }
                }
                //能禁用，并且已经调用了禁用
                if (adItem.CanDisable == 1 && adItem.IsDisable)
                {
                    return status;
                }
                if (!checkADCycle(adItem.Cycle, adItem.LastOpenTime))
                {
                    return status;
                }
                status = true;
            }
            catch (Exception)
            {
            }
            return status;
        }

        private bool checkADCycle(CycleTypes cycle, DateTime? lastTime)
        {
            bool result = false;
            // No cycle, or no recorded open, means the item may show now. EVE has no case in the
            // switch, so once an open is recorded it yields false until that record is cleared.
            if (cycle == CycleTypes.NONE || lastTime == null)
            {
                result = true;
            }
            else
            {
                DateTime now = DateTime.Now;
                TimeSpan gap = now - lastTime.Value;
                switch (cycle)
                {
                    //每天
                    case CycleTypes.DAY:
                        // Last opens are stored at day precision. An ad opened at 23:00 on day N
                        // is recorded as day N 00:00, so at 00:30 on day N+1 the gap is 24.5 hours
                        // and it passes; in effect DAY means any later calendar day.
                        result = gap.TotalHours >= 24;
                        break;
                    //隔一周
                    case CycleTypes.WEEK:
                        // gap.Days counts whole days, truncated, so a gap of 6 days 23 hours gives
                        // 6 and fails.
                        result = gap.Days >= 7;
                        break;
                    //隔一月
                    case CycleTypes.MON:
                        // MON uses a fixed 30 days, not calendar months.
                        result = gap.Days >= 30;
                        break;
                }
            }
            return result;
        }
        #endregion

        #region 广告打开模块
        private void openAD(ADItem adItem, string utm_medium)
        {
            // WINDOW shows a modal form. Every other value, including NONE and any unlisted
            // number, falls through to the browser branch.
            switch (adItem.OpenType)
            {
                case ADOpenTypes.WINDOW:
                    FrmAD adForm = new FrmAD();
                    // The size is overridden only when both values are positive; otherwise the
                    // form keeps its own size.
                    if (adItem.Width > 0 && adItem.Height > 0)
                    {
                        adForm.Width = adItem.Width;
                        adForm.Height = adItem.Height;
                    }
                    adForm.ShowDisableCheckBox = (adItem.CanDisable == 1);
                    // Appends UTM query parameters: the product name as source, the trigger's
                    // medium as medium, and a fixed campaign value.
                    adForm.SetURL(string.Format("{0}?utm_source={1}&utm_medium={2}&utm_campaign=product", adItem.Url, _productName, utm_medium));
                    adForm.ShowDialog();
                    // The checkbox state is read after the modal dialog closes and is then
                    // persisted, so checkAD filters the item out from then on.
                    if (adItem.CanDisable == 1 && adForm.IsDisable)
                    {
                        setADDisable(adItem);
                    }
                    // A form shown with ShowDialog is not disposed on close, so it is disposed
                    // here after its state has been read.
                    adForm.Dispose();
                    break;
                case ADOpenTypes.BROWSER:
                default:
                    string browserUrl = string.Format("{0}?utm_source={1}&utm_medium={2}&utm_campaign=product", adItem.Url, _productName, utm_medium);
                    // Only absolute http or https URLs reach the process. Others are logged and
                    // skipped, but the caller still records an open time for them.
                    if (!IsWebUrl(browserUrl))
                    {
                        LogManager.WriteLineWarning("Skipped opening non-web url: " + adItem.Url);
                        break;
                    }
                    // Launches the executable named here with the URL as its argument, rather than
                    // the system's default handler.
                    Process.Start("Iexplore.exe", browserUrl);
                    break;             
            }
        }

        private static bool IsWebUrl(string url)
        {
            // Requires an absolute URI whose scheme is http or https; relative paths and file or
            // other schemes return false.
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri) &&
                   (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
        /// <summary>
        /// 记录广告打开时间
        /// </summary>
        /// <param name="adItem"></param>
        //通过注册表保存信息
        private void recordADOpenInfo(ADItem adItem)
        {
            // Without a registry path nothing is persisted and the in-memory LastOpenTime is not
            // updated either, so cycle limits do not apply during this session.
            if (string.IsNullOrEmpty(_registryPath))
            {
                return;
            }
            DateTime time = DateTime.Now;
            // Written as year-month-day without zero padding, the format GetDateInfo parses back;
            // the time of day is dropped.
            string str = time.Year + "-" + time.Month + "-" + time.Day;
            RegistryHelper.WriteRegValueString(_registryRoot, _registryPath+"\\" + adItem.AdName, ADItem.LAST_OPEN_TIME_KEY, str);
            // Parsed back through GetDateInfo so the in-memory value equals what a later load
            // would read: midnight of today.
            adItem.LastOpenTime = GetDateInfo(str);
        }
        private void setADDisable(ADItem adItem)
        {
            if (string.IsNullOrEmpty(_registryPath))
            {
                return;
            }
            // The string "true" is what Convert.ToBoolean in ReadADRegistryInfo reads back as
            // disabled.
            RegistryHelper.WriteRegValueString(_registryRoot, _registryPath + "\\" + adItem.AdName, ADItem.IS_DISABLE_KEY, "true");
            adItem.IsDisable = true;
        }
        #endregion

        #region 广告配置/记录模块
        private ADItem LoadOneADItem(XmlNode xmlItem)
        {
            // Returns null unless the node has non-empty name and status attributes and a url
            // child element. A status of "1" enables the item; any other value disables it.
            ADItem adItem = null;
            XmlAttribute nameAttr = xmlItem.Attributes["name"];
            XmlAttribute statusAttr = xmlItem.Attributes["status"];
            if (nameAttr != null &&
                statusAttr != null &&
                !string.IsNullOrEmpty(nameAttr.Value) &&
                !string.IsNullOrEmpty(statusAttr.Value))
            {
                ADItem tempItem = LoadOneADItemValues(xmlItem.ChildNodes);
                if (string.IsNullOrEmpty(tempItem.Url)) { return null; }

                adItem = tempItem;
                adItem.AdName = nameAttr.Value;
                adItem.Status = statusAttr.Value == "1";
            }
            return adItem;
        }
        /// <summary>
        /// 加载广告设置的属性列表，如openType、cycle等
        /// </summary>
        /// <param name="lstXmlNodes"></param>
        /// <returns></returns>
        private ADItem LoadOneADItemValues(XmlNodeList lstXmlNodes)
        {
            if (lstXmlNodes == null)
            {
                return null;
            }
            ADItem adItem = new ADItem();
            // Each child is parsed in its own try, so one malformed value, such as a non-numeric
            // width, leaves that property at its default while the rest still load. Element names
            // are trimmed and compared case-insensitively, and unknown names are ignored.
            foreach (XmlNode node in lstXmlNodes)
            {
                try
                {
                    switch (node.Name.Trim().ToLower())
                    {
                        case "url":
                            adItem.Url = node.InnerText;
                            break;
                        case "opentype":
                            // The number is cast straight to the enum in declaration order: 0
                            // NONE, 1 BROWSER, 2 WINDOW.
                            adItem.OpenType = (ADOpenTypes)Convert.ToInt32(node.InnerText);
                            break;
                        case "startdate":
                            adItem.StartTime = GetDateInfo(node.InnerText);
                            break;
                        case "enddate":
                            adItem.EndTime = GetDateInfo(node.InnerText);
                            break;
                        //注册类型
                        case "registeredtype":
                            adItem.RegisteredType = Convert.ToInt32(node.InnerText);
                            break;
                        //版本
                        case "versiontype":
                            adItem.VersionType = Convert.ToInt32(node.InnerText);
                            break;
                        //周期
                        case "cycle":
                            // Accepts enum names in any case, such as "week"; Enum.Parse also
                            // accepts numeric strings.
                            adItem.Cycle = (CycleTypes)Enum.Parse(typeof(CycleTypes), node.InnerText, true);
                            break;
                        //用户能否禁用
                        case "canuserdisable":
                            adItem.CanDisable = Convert.ToInt32(node.InnerText);
                            break;
                        case "width":
                            adItem.Width = Convert.ToInt32(node.InnerText);
                            break;
                        case "height":
                            adItem.Height = Convert.ToInt32(node.InnerText);
                            break;
                    }

                }
                catch (Exception)
                {
                }

            }
            return adItem;
        }

        /// <summary>
        /// 解析时间字符串
        /// </summary>
        /// <param name="dateStr"></param>
        /// <returns></returns>
        private DateTime? GetDateInfo(string dateStr)
        {
            DateTime? time = null;
            // Expects exactly three dash-separated integers, year-month-day. Other shapes return
            // null, while non-numeric parts or an impossible date throw.
            string[] strs = dateStr.Split('-');
            if (strs != null && strs.Length == 3)
            {
                time = new DateTime(Convert.ToInt32(strs[0]), Convert.ToInt32(strs[1]), Convert.ToInt32(strs[2]));
            }
            return time;
        }
        /// <summary>
        /// 读取广告条的激活状态和上次打开时间
        /// </summary>
        /// <param name="item"></param>
        private void ReadADRegistryInfo(ADItem item)
        {
            if (string.IsNullOrEmpty(_registryPath))
            {
                return;
            }

            // Both values come from the subkey named after the item. A missing key or value reads
            // as empty and leaves the item's defaults in place.
            string str = RegistryHelper.ReadRegValueString(_registryRoot, _registryPath + "\\" + item.AdName, ADItem.LAST_OPEN_TIME_KEY);
            string disableStr = RegistryHelper.ReadRegValueString(_registryRoot, _registryPath + "\\" + item.AdName, ADItem.IS_DISABLE_KEY);
            if (!string.IsNullOrEmpty(str))
            {
                item.LastOpenTime = GetDateInfo(str);
            }
            if (!string.IsNullOrEmpty(disableStr))
            {
                // Convert.ToBoolean throws on text other than true or false; both callers catch
                // this per item.
                item.IsDisable = Convert.ToBoolean(disableStr);
            }
        }
        /// <summary>
        /// 加载广告设置的配置项
        /// </summary>
        /// <param name="items"></param>
        public void LoadADSettingItems(ADItem[] items)
        {
            // All given items are added even if their registry read fails. There is no
            // de-duplication by name here, so for a repeated name GetItemByName returns the first.
            _lstADItems.AddRange(items);
            foreach (ADItem item in items)
            {
                try
                {
                    ReadADRegistryInfo(item);
                }
                catch (Exception)
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// 加载广告设置文件
        /// </summary>
        /// <param name="url"></param>
        public void LoadADSettingFile(string url)
        {
            // The argument can be any path or URI accepted by XmlReader.Create. Load and parse
            // errors reach the caller, unlike per-item errors, which are swallowed below.
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are ignored and no resolver is set, so external entities are not fetched while
            // loading.
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(url, settings))
            {
                doc.Load(reader);
            }
            // Selects only Item elements directly under a root ADItems element.
            XmlNodeList lstNodes = doc.SelectNodes("ADItems/Item");
            if (lstNodes == null)
            {
                return;
            }
            foreach (XmlNode item in lstNodes)
            {
                try
                {
                    ADItem adItem = LoadOneADItem(item);
                    if (adItem != null)
                    {
                        // A file item replaces any existing item with the same name, ignoring case
                        // and surrounding spaces, so loading the file after LoadADSettingItems
                        // overrides those entries.
                        ADItem tempItem = GetItemByName(_lstADItems, adItem.AdName);
                        if (tempItem != null)
                        {
                            _lstADItems.Remove(tempItem);
                        }
                        _lstADItems.Add(adItem);
                        // The item is already in the list here, so a failed registry read still
                        // leaves it loaded, with default state.
                        ReadADRegistryInfo(adItem);
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }            
        }

        /// <summary>
        /// 根据名称获取广告设置项
        /// </summary>
        /// <param name="adItems"></param>
        /// <param name="itemName"></param>
        /// <returns></returns>
        private ADItem GetItemByName(List<ADItem> adItems, string itemName)
        {
            // Linear scan comparing trimmed, lower-cased names; the first match wins. A null
            // AdName on an earlier item throws, which the trigger handler catches.
            ADItem item = null;
            for (int i = 0; i < adItems.Count; i++)
            {
                if (adItems[i].AdName.Trim().ToLower() == itemName.Trim().ToLower())
                {
                    item = adItems[i];
                    break;
                }
            }
            return item;
        }

        public void SetProductInfo(string productName, bool isRegist, bool isFree, string registryPath = null)
        {
            _isRegist = isRegist;
            _isFree = isFree;
            _productName = productName;
            // Passing null keeps a previously set path; an empty string clears it and turns off
            // all registry reads and writes.
            if (registryPath != null)
            {
                _registryPath = registryPath;
            }
        }
        #endregion

        public void ClearInfo()
        {
            if (string.IsNullOrEmpty(_registryPath))
            {
                return;
            }
            foreach (ADItem adItem in _lstADItems)
            {
                // Only EVE items lose their stored last-open value. The in-memory LastOpenTime is
                // untouched, so the effect shows only after items are loaded again.
                if (adItem.Cycle == CycleTypes.EVE)
                {
                    RegistryHelper.DeleteRegValue(_registryRoot, _registryPath + "\\" + adItem.AdName, ADItem.LAST_OPEN_TIME_KEY);
                }
            }
        }

        /// <summary>
        /// Entry point for every ad display. Exceptions from matching, opening or recording are
        /// swallowed, so a bad item never propagates into the control that raised the event.
        /// </summary>
        void _adControl_Trigger(object sender, ADTriggerEventArgs e)
        {
            if (_lstADItems == null || _lstADItems.Count <= 0) { return; }
            if (string.IsNullOrEmpty(e.TriggerName)) { return; }
            try
            {
                ADItem item = GetItemByName(_lstADItems, e.TriggerName);
                if (item == null)
                {
                    return;
                }
                // ForcedOpen bypasses every checkAD filter, including user disable and cycle, yet
                // still records the open time.
                if (e.ForcedOpen || checkAD(item))
                {
                    openAD(item, e.MediumName);
                    // Recording runs after opening, and for WINDOW only after the modal dialog
                    // closes; if opening throws, no open time is stored.
                    recordADOpenInfo(item);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
