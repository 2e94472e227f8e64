// Stand-in for the vision host's image classes: images that hold real pixels, as far as the tool,
// its editor and the example use them.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Cognex.VisionPro.Exceptions;

namespace Cognex.VisionPro
{
    public enum CogImageCopyModeConstants
    {
        CopyPixels
    }

    public interface ICogImage
    {
        int Width { get; }
        int Height { get; }
        Bitmap ToBitmap();
    }

    /// <summary>
    /// 8-bit pixels, either wrapped from a caller's buffer (Initialize) or held in managed memory.
    /// </summary>
    [Serializable]
    public class CogImage8Root
    {
        [NonSerialized] private IntPtr m_pixelsPointer;
        private byte[] m_pixels;
        private int m_stride;

        public int Width { get; private set; }
        public int Height { get; private set; }

        /// <summary>Wraps the caller's buffer; it must stay valid until the image is copied.</summary>
        public void Initialize(int width, int height, IntPtr pixels, int stride, object bufferReleaser)
        {
            if (width <= 0 || height <= 0 || pixels == IntPtr.Zero || stride < width)
            {
                throw new CogException("Invalid image buffer");
            }
            Width = width;
            Height = height;
            m_pixelsPointer = pixels;
            m_stride = stride;
            m_pixels = null;
        }

        /// <summary>The pixels row after row with no padding.</summary>
        internal byte[] GetPixels()
        {
            if (m_pixels != null)
            {
                return (byte[])m_pixels.Clone();
            }
            var pixels = new byte[Width * Height];
            for (int y = 0; y < Height; y++)
            {
                Marshal.Copy(IntPtr.Add(m_pixelsPointer, y * m_stride), pixels, y * Width, Width);
            }
            return pixels;
        }

        internal static CogImage8Root FromPixels(int width, int height, byte[] pixels)
        {
            return new CogImage8Root { Width = width, Height = height, m_pixels = pixels, m_stride = width };
        }
    }

    [Serializable]
    public class CogImage8Grey : ICogImage
    {
        private CogImage8Root m_root;

        public int Width { get { return m_root == null ? 0 : m_root.Width; } }
        public int Height { get { return m_root == null ? 0 : m_root.Height; } }

        public void SetRoot(CogImage8Root root)
        {
            m_root = root;
        }

        /// <summary>A copy that holds its own pixels.</summary>
        public CogImage8Grey Copy()
        {
            var copy = new CogImage8Grey();
            copy.SetRoot(CogImage8Root.FromPixels(Width, Height, m_root.GetPixels()));
            return copy;
        }

        public Bitmap ToBitmap()
        {
            byte[] grey = m_root.GetPixels();
            var bgr = new byte[grey.Length * 3];
            for (int i = 0; i < grey.Length; i++)
            {
                bgr[3 * i] = bgr[3 * i + 1] = bgr[3 * i + 2] = grey[i];
            }
            return CogImage24PlanarColor.BitmapFromBgr(Width, Height, bgr);
        }
    }

    /// <summary>Colour pixels held as blue, green and red bytes of each pixel in turn.</summary>
    [Serializable]
    public class CogImage24PlanarColor : ICogImage
    {
        private byte[] m_bgr;

        public int Width { get; private set; }
        public int Height { get; private set; }

        private CogImage24PlanarColor()
        {
        }

        /// <summary>
        /// Reads the pixels of a 24-bit bitmap made on the caller's buffer of three-byte pixels.
        /// Mono's GDI+ (libgdiplus) reads such a bitmap as if it had four bytes a pixel, so it is
        /// locked as 32-bit, where each row then starts with the caller's own bytes of that row.
        /// </summary>
        public CogImage24PlanarColor(Bitmap bitmap)
        {
            Width = bitmap.Width;
            Height = bitmap.Height;
            m_bgr = new byte[Width * Height * 3];
            bool isMono = Type.GetType("Mono.Runtime") != null;
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, isMono ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb);
            try
            {
                for (int y = 0; y < Height; y++)
                {
                    Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), m_bgr, y * Width * 3, Width * 3);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
        }

        public CogImage24PlanarColor Copy(CogImageCopyModeConstants mode)
        {
            return new CogImage24PlanarColor { Width = Width, Height = Height, m_bgr = (byte[])m_bgr.Clone() };
        }

        public Bitmap ToBitmap()
        {
            return BitmapFromBgr(Width, Height, m_bgr);
        }

        internal static Bitmap BitmapFromBgr(int width, int height, byte[] bgr)
        {
            var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(bgr, y * width * 3, IntPtr.Add(data.Scan0, y * data.Stride), width * 3);
            }
            bitmap.UnlockBits(data);
            return bitmap;
        }
    }
}
