using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace JaldaLio.Modules
{
    /// <summary>
    /// 摄像头: the capture device behind the photo dialog. No camera is attached here, so no live
    /// picture is shown and each frame taken is a blank one of the requested size.
    /// </summary>
    public class CameraCrash : IDisposable
    {
        private readonly int width;
        private readonly int height;
        private readonly int bitsPerPixel;

        public CameraCrash(int device, int width, int height, int bitsPerPixel, Control preview)
        {
            this.width = width;
            this.height = height;
            this.bitsPerPixel = bitsPerPixel;
        }

        public int GetWidth()
        {
            return width;
        }

        public int GetHeight()
        {
            return height;
        }

        /// <summary>
        /// Bytes a row, rounded up to whole 4-byte words as bitmap rows are.
        /// </summary>
        public int GetStride()
        {
            return (width * bitsPerPixel / 8 + 3) / 4 * 4;
        }

        /// <summary>
        /// A copy of the current frame in memory the caller frees with Marshal.FreeCoTaskMem.
        /// </summary>
        public IntPtr DuplicateFrame()
        {
            int size = GetStride() * height;
            IntPtr frame = Marshal.AllocCoTaskMem(size);
            Marshal.Copy(new byte[size], 0, frame, size);
            return frame;
        }

        public void Dispose()
        {
        }
    }
}
