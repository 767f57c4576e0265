/*
 * An image paired with an integer delay, both set once in the constructor and exposed only through
 * read-only properties.
 */
using System.Drawing;

namespace Aga.Controls
{
    public class GifFrame
    {
        private Image _image;
        public Image Image
        {
            get { return _image; }
        }
        private int _delay;
        public int Delay
        {
            get { return _delay; }
        }

        public GifFrame(Image im, int del)
        {
            _image = im;
            _delay = del;
        }
    }

}
