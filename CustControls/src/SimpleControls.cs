/*
 * Controls that differ from their WinForms base only by double buffering or by holding data:
 * DataGridViewC is the image-backed grid, DoubleBufferedPanel a flicker-free Panel,
 * LORMETOImageList a hidden holder of pictures for code to read, LORMETOLabel a plain Label.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dradalor.Controls
{
    public class DataGridViewC : CustControls.ImageDataGridView
    {
        public DataGridViewC(IContainer container)
        {
            container.Add(this);
        }
    }

    public class DoubleBufferedPanel : Panel
    {
        public DoubleBufferedPanel()
        {
            DoubleBuffered = true;
        }
    }

    public class LORMETOImageList : Control
    {
        public LORMETOImageList()
        {
            // Only a container of pictures: it is never shown on the form.
            Visible = false;
        }

        List<Image> _imageList = new List<Image>();
        /// <summary>
        /// Starts empty, never null (Edit reads Count before it checks for null).
        /// </summary>
        public List<Image> ImageList { get { return _imageList; } set { _imageList = value; } }
    }
}

namespace LORMETO.Controls
{
    public class LORMETOLabel : System.Windows.Forms.Label
    {
    }
}
