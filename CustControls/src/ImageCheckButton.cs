/*
 * A CheckBox whose only change is double buffering to reduce flicker.
 */
using System.Windows.Forms;

namespace CustControls
{
    public class ImageCheckButton : CheckBox
    {
        public ImageCheckButton()
        {
            DoubleBuffered = true;
        }
    }
}
