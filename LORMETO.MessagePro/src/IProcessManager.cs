using System;
namespace LORMETO.MessagePro
{
    /// <summary>
    /// 处理进度管理器
    /// </summary>
    public interface IProcessManager
    {
        /// <summary>
        /// 可以停止
        /// </summary>
        bool CanStop { get; set;}

        /// <summary>
        /// 设置进度条的标题
        /// </summary>
        /// <param name="str"></param>
        void SetProcessTitle(string str);

        /// <summary>
        /// 设置进度的内容文本
        /// </summary>
        /// <param name="str"></param>
        void SetProcessText(string str);

        /// <summary>
        /// 设置进度条的当前值
        /// </summary>
        /// <param name="val"></param>
        void SetValue(Int32 val);

        /// <summary>
        /// 设置进度条的总值
        /// </summary>
        /// <param name="val"></param>
        void SetMaxValue(Int32 val);

        /// <summary>
        /// 显示进度条
        /// </summary>
        void DisplayProcesser();

        /// <summary>
        /// 隐藏进度条
        /// </summary>
        void HideProcesser();
    }
}
