/*
 * Two static wrappers each fill a ShowMessage with a title, body, button set and icon, show it
 * topmost and modally, and read a property back after it closes. The DialogResult returned by
 * ShowDialog is ignored.
 */
using System.Windows.Forms;
using LORMETO.MessagePro;

namespace Dradalor.Client.VideoToFlash
{
    /// <summary>
    /// Returns ShowMessage.isYES as the outcome, for callers that need only a yes-or-no answer.
    /// </summary>
    public static class MsgBox
    {

        /// <summary>
        /// 显示一个模式对话框
        /// </summary>
        /// <param name="MessageTitle">要显示提示标题</param>
        /// <param name="MessageBody">要显示提示内容</param>
        /// <param name="sType">MagBtn类型ShowMessage中有说明</param>
        /// <param name="pbType">MagPic类型ShowMessage中有说明</param>
        /// <returns>模式对话框的返回值：true或者false</returns>
        public static bool Show(string MessageTitle, string MessageBody, ShowMessage.MsgBtn sType, ShowMessage.MsgPicBox pbType)
        {
            ShowMessage cMsgBox = new ShowMessage();
            cMsgBox.MessageTitle = MessageTitle;
            cMsgBox.MessageBody = MessageBody;
            cMsgBox.MessageButton = sType;
            cMsgBox.MessagePicBox = pbType;
            cMsgBox.TopMost = true;
            // ShowDialog blocks until the box closes, so isYES is read only after the user has
            // answered.
            cMsgBox.ShowDialog();
            bool isYes = cMsgBox.isYES;
            cMsgBox.Dispose();
            return isYes;
        }
     
    }

    /// <summary>
    /// Same steps as MsgBox.Show, but it returns the string MsgResult for button sets that can have
    /// more than two outcomes.
    /// </summary>
    public static class MsgBoxQuXiao
    {

        /// <summary>
        /// 显示一个模式对话框
        /// </summary>
        /// <param name="MessageTitle">要显示提示标题</param>
        /// <param name="MessageBody">要显示提示内容</param>
        /// <param name="sType">MagBtn类型ShowMessage中有说明</param>
        /// <param name="pbType">MagPic类型ShowMessage中有说明</param>
        /// <returns>模式对话框的返回值：true或者false</returns>
        public static string QuXiaoShow(string MessageTitle, string MessageBody, ShowMessage.MsgBtn sType, ShowMessage.MsgPicBox pbType)
        {
            ShowMessage cMsgBox = new ShowMessage();
            cMsgBox.MessageTitle = MessageTitle;
            cMsgBox.MessageBody = MessageBody;
            cMsgBox.MessageButton = sType;
            cMsgBox.MessagePicBox = pbType;
            cMsgBox.TopMost = true;
            // MsgResult is read only after the modal box has closed, for the same reason as in
            // MsgBox.Show.
            cMsgBox.ShowDialog();
            string msgResult = cMsgBox.MsgResult;
            cMsgBox.Dispose();
            return msgResult;
        }
    }
}
