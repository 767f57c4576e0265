/*
 * Reads every frame of a GIF, with its delay in milliseconds, while it is constructed, so the
 * stream may be closed right after.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Aga.Controls
{
    public class GifDecoder
    {
        private const int FrameDelayProperty = 0x5100;

        private readonly List<GifFrame> _frames = new List<GifFrame>();

        public GifDecoder(Stream stream, bool makeTransparent)
        {
            using (Image gif = Image.FromStream(stream))
            {
                FrameDimension time = new FrameDimension(gif.FrameDimensionsList[0]);
                int count = gif.GetFrameCount(time);
                // The delays are one 32-bit count of 1/100 s per frame.
                byte[] delays = Array.IndexOf(gif.PropertyIdList, FrameDelayProperty) >= 0
                    ? gif.GetPropertyItem(FrameDelayProperty).Value : null;
                for (int i = 0; i < count; i++)
                {
                    gif.SelectActiveFrame(time, i);
                    Bitmap frame = new Bitmap(gif);
                    if (makeTransparent)
                        frame.MakeTransparent();
                    int delay = delays != null && delays.Length >= 4 * (i + 1) ? BitConverter.ToInt32(delays, 4 * i) * 10 : 0;
                    _frames.Add(new GifFrame(frame, delay));
                }
            }
        }
    }
}
