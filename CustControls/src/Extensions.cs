/*
 * Three extension methods for any Control: one turns on its protected DoubleBuffered property
 * through reflection, one runs a delegate on the thread that owns the control's handle, and one
 * sets a public property found by name.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace CustControls
{
    public static class Extensions
    {
        public static void SetDoubleBuffered(this Control control, bool isDoubleBuffer)
        {
            Type type = control.GetType();
            PropertyInfo property = type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            property.SetValue(control, isDoubleBuffer, null);
        }
        public static void SafeCall(this Control control, Action callback)
        {
            if (control.InvokeRequired)
            {
                // Invoke waits until the callback has run on the UI thread, and the return keeps
                // it from running a second time here.
                control.Invoke(callback);
                return;
            }
            callback();
        }
        public static void SafaSet(this Control control, string propertyName, object value)
        {
            PropertyInfo property = control.GetType().GetProperty(propertyName);
            // GetProperty with no binding flags finds only public properties, so a protected or
            // unknown name ends in this exception.
            if (property == null)
            {
                throw new Exception("Property  not found.");
            }
            property.SetValue(control, value, null);
        }
    }
}
