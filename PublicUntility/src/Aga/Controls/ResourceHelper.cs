/*
 * Decodes the embedded loading GIF once, when the class is first used, and hands out that one
 * shared GifDecoder through LoadingIcon. Each memory stream is disposed when construction returns,
 * so the decoder and the cursor must read their data during construction.
 */
using System.Windows.Forms;

namespace Aga.Controls
{
    public static class ResourceHelper
    {
        private static Cursor GetCursor(byte[] data)
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(data))
            {
                return new Cursor(stream);
            }
        }
        private static GifDecoder _loadingIcon = GetGifDecoder(PublicUntility.Properties.Resources.loading_icon1);
        public static GifDecoder LoadingIcon { get { return _loadingIcon; } }

        private static GifDecoder GetGifDecoder(byte[] data)
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(data))
            {
                return new GifDecoder(stream,true);
            }
        }
    }
}
