/*
 * The pictures embedded in this assembly (blank placeholders): the tree's loading GIF, the frame of
 * the selected preview picture and the thumbnail of the Merge and Slide head items.
 */
using System.Drawing;
using System.IO;

namespace PublicUntility.Properties
{
    internal class Resources
    {
        private static byte[] Read(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("PublicUntility.Properties." + name))
            using (MemoryStream data = new MemoryStream())
            {
                stream.CopyTo(data);
                return data.ToArray();
            }
        }

        /// <summary>
        /// Each call gives a new bitmap that does not depend on the resource stream.
        /// </summary>
        private static Image ReadImage(string name)
        {
            using (MemoryStream stream = new MemoryStream(Read(name)))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }

        internal static byte[] loading_icon1
        {
            get { return Read("loading_icon1.gif"); }
        }

        internal static Image SelectImg
        {
            get { return ReadImage("SelectImg.png"); }
        }

        internal static Image Slide
        {
            get { return ReadImage("Slide.png"); }
        }
    }
}
