/*
 * A RadioButton that differs only by turning on double buffering.
 */
using System.Windows.Forms;

namespace CustControls
{
    public class ImageRadioButton : RadioButton
    {
        public ImageRadioButton()
        {
            DoubleBuffered = true;
        }
    }
}
