// Stand-in for Unity's texture pixels and image conversion: PNG/JPEG decoding and PNG encoding through System.Drawing
// (libgdiplus under Mono).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public partial class Texture2D
    {
        // Rows from the bottom up, as Unity orders pixels.
        Color32[] m_Pixels;

        Color32[] Pixels { get { return m_Pixels ?? (m_Pixels = new Color32[m_Width * m_Height]); } }

        public Color32[] GetPixels32() { return (Color32[])Pixels.Clone(); }
        public void SetPixels32(Color32[] colors) { m_Pixels = (Color32[])colors.Clone(); }
        /// <summary>
        /// Does nothing here, whereas Unity's Apply uploads the changed pixels to the graphics
        /// card.
        /// </summary>
        public void Apply() { }

        // Replaces size and pixels with the image's; false when the bytes are no image.
        public bool LoadImage(byte[] data)
        {
            try
            {
                using (var bitmap = new Bitmap(new MemoryStream(data)))
                {
                    int w = bitmap.Width, h = bitmap.Height;
                    BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                    var row = new byte[w * 4];
                    var pixels = new Color32[w * h];
                    for (int y = 0; y < h; y++)
                    {
                        Marshal.Copy(bits.Scan0 + y * bits.Stride, row, 0, row.Length);
                        for (int x = 0; x < w; x++)
                            pixels[(h - 1 - y) * w + x] = new Color32(row[x * 4 + 2], row[x * 4 + 1], row[x * 4], row[x * 4 + 3]);
                    }
                    bitmap.UnlockBits(bits);
                    m_Width = w;
                    m_Height = h;
                    m_Pixels = pixels;
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public byte[] EncodeToPNG()
        {
            using (var bitmap = new Bitmap(m_Width, m_Height, PixelFormat.Format32bppArgb))
            {
                BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, m_Width, m_Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                var row = new byte[m_Width * 4];
                for (int y = 0; y < m_Height; y++)
                {
                    for (int x = 0; x < m_Width; x++)
                    {
                        Color32 c = Pixels[(m_Height - 1 - y) * m_Width + x];
                        row[x * 4] = c.b;
                        row[x * 4 + 1] = c.g;
                        row[x * 4 + 2] = c.r;
                        row[x * 4 + 3] = c.a;
                    }
                    Marshal.Copy(row, 0, bits.Scan0 + y * bits.Stride, row.Length);
                }
                bitmap.UnlockBits(bits);
                var png = new MemoryStream();
                bitmap.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }
    }
}
