// Stand-in for the GDI32 class and the safe GDI handles of the maker's Windows API library (Zenvitor.WinAPI): the pixels come from the X screen.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Zenvitor.WinAPI
{
    public static class GDI32
    {
        /// <summary>
        /// Copies the pixels the source window DC shows on the screen into the bitmap selected into
        /// the destination memory DC. The raster operation is always a plain copy: on X the screen
        /// already holds every window, layered ones included (CaptureBlt).
        /// </summary>
        public static bool BitBlt(SafeHandle hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, SafeHandle hdcSrc, int nXSrc, int nYSrc, CopyPixelOperation dwRop)
        {
            DeviceContext dest = DeviceContext.From(hdcDest.DangerousGetHandle());
            DeviceContext src = DeviceContext.From(hdcSrc.DangerousGetHandle());
            if (dest == null || dest.Selected == null || src == null || src.Window == IntPtr.Zero)
            {
                return false;
            }
            Rectangle screen = X11.Call(() => X11.Bounds(X11.Root), Rectangle.Empty);
            Rectangle window = X11.Call(() => X11.Bounds(src.Window), Rectangle.Empty);
            if (window.IsEmpty)
            {
                return false;
            }
            // Only the part on the screen can be read; the rest of the destination stays as it was.
            Rectangle source = new Rectangle(window.X + nXSrc, window.Y + nYSrc, nWidth, nHeight);
            Rectangle visible = Rectangle.Intersect(source, screen);
            if (!visible.IsEmpty)
            {
                using (Graphics g = Graphics.FromImage(dest.Selected))
                {
                    g.CopyFromScreen(visible.Location, new Point(nXDest + visible.X - source.X, nYDest + visible.Y - source.Y), visible.Size);
                }
            }
            return true;
        }

        public static SafeCompatibleDCHandle CreateCompatibleDC(SafeHandle hDC)
        {
            return new SafeCompatibleDCHandle(DeviceContext.Create(IntPtr.Zero));
        }

        /// <summary>
        /// A bitmap of the header's size and depth. Its bits stay with the managed bitmap, so
        /// ppvBits is left zero; the image is read back through Image.FromHbitmap.
        /// </summary>
        public static SafeDibSectionHandle CreateDIBSection(SafeHandle hdc, ref BitmapInfoHeader bmi, uint iUsage, out IntPtr ppvBits, IntPtr hSection, uint dwOffset)
        {
            ppvBits = IntPtr.Zero;
            try
            {
                return new SafeDibSectionHandle(new Bitmap(bmi.biWidth, Math.Abs(bmi.biHeight),
                    bmi.biBitCount == 32 ? PixelFormat.Format32bppRgb : PixelFormat.Format24bppRgb));
            }
            catch (ArgumentException)
            {
                return new SafeDibSectionHandle(null);
            }
        }

        /// <summary>
        /// The same call for the callers that pass ppvBits by ref.
        /// </summary>
        public static SafeDibSectionHandle CreateDIBSection(SafeWindowDCHandle hdc, ref BitmapInfoHeader bmi, uint iUsage, ref IntPtr ppvBits, IntPtr hSection, uint dwOffset)
        {
            return CreateDIBSection((SafeHandle)hdc, ref bmi, iUsage, out ppvBits, hSection, dwOffset);
        }

        /// <summary>
        /// Frees a bitmap handle made by Bitmap.GetHbitmap (a GDI+ image under Mono).
        /// </summary>
        public static bool DeleteObject(IntPtr hObject)
        {
            return hObject != IntPtr.Zero && GdipDisposeImage(hObject) == 0;
        }

        /// <summary>
        /// The GDI+ image under a Bitmap: the handle that Mono's Image.FromHbitmap and Icon.FromHandle take.
        /// </summary>
        internal static IntPtr NativeImage(Image image)
        {
            return (IntPtr)typeof(Image).GetField("nativeObject", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(image);
        }

        [DllImport("gdiplus")]
        private static extern int GdipDisposeImage(IntPtr image);
    }

    /// <summary>
    /// A device context: the X window it reads from (the root window for the desktop), or, for a
    /// memory DC, the bitmap selected into it. Its handle is a GCHandle to it.
    /// </summary>
    internal class DeviceContext
    {
        internal IntPtr Window;
        internal Bitmap Selected;

        internal static IntPtr Create(IntPtr window)
        {
            return GCHandle.ToIntPtr(GCHandle.Alloc(new DeviceContext { Window = window }));
        }

        internal static DeviceContext From(IntPtr hDC)
        {
            return hDC == IntPtr.Zero ? null : GCHandle.FromIntPtr(hDC).Target as DeviceContext;
        }

        internal static bool Delete(IntPtr hDC)
        {
            if (hDC == IntPtr.Zero)
            {
                return false;
            }
            GCHandle.FromIntPtr(hDC).Free();
            return true;
        }
    }

    public class SafeWindowDCHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        private readonly IntPtr hWnd;

        public SafeWindowDCHandle(IntPtr hWnd, IntPtr preexistingHandle) : base(true)
        {
            this.hWnd = hWnd;
            SetHandle(preexistingHandle);
        }

        /// <summary>
        /// A DC over the whole window (IntPtr.Zero: the screen); zero if there is no such window.
        /// </summary>
        public static IntPtr GetWindowDC(IntPtr hWnd)
        {
            return User32.GetDC(hWnd);
        }

        public static SafeWindowDCHandle FromDesktop()
        {
            return FromWindow(IntPtr.Zero);
        }

        public static SafeWindowDCHandle FromWindow(IntPtr hWnd)
        {
            return new SafeWindowDCHandle(hWnd, GetWindowDC(hWnd));
        }

        protected override bool ReleaseHandle()
        {
            return User32.ReleaseDC(hWnd, handle) == 1;
        }
    }

    public class SafeCompatibleDCHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        public SafeCompatibleDCHandle(IntPtr preexistingHandle) : base(true)
        {
            SetHandle(preexistingHandle);
        }

        /// <summary>
        /// Selects the bitmap into this DC until the returned handle is disposed.
        /// </summary>
        public SafeSelectObjectHandle SelectObject(SafeDibSectionHandle objectHandle)
        {
            return new SafeSelectObjectHandle(DeviceContext.From(handle), objectHandle.Bitmap);
        }

        protected override bool ReleaseHandle()
        {
            return DeviceContext.Delete(handle);
        }
    }

    public class SafeSelectObjectHandle : IDisposable
    {
        private readonly DeviceContext dc;
        private readonly Bitmap previous;

        internal SafeSelectObjectHandle(DeviceContext dc, Bitmap bitmap)
        {
            this.dc = dc;
            previous = dc.Selected;
            dc.Selected = bitmap;
        }

        public void Dispose()
        {
            dc.Selected = previous;
        }
    }

    /// <summary>
    /// A bitmap; its handle is the bitmap's GDI+ image, which Image.FromHbitmap copies.
    /// </summary>
    public class SafeDibSectionHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        internal readonly Bitmap Bitmap;

        internal SafeDibSectionHandle(Bitmap bitmap) : base(true)
        {
            Bitmap = bitmap;
            if (bitmap != null)
            {
                SetHandle(GDI32.NativeImage(bitmap));
            }
        }

        protected override bool ReleaseHandle()
        {
            Bitmap.Dispose();
            return true;
        }
    }

    /// <summary>
    /// An icon or cursor image with its hot spot; its handle is the image's GDI+ image, which
    /// Icon.FromHandle takes under Mono.
    /// </summary>
    public class SafeIconHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        internal readonly Bitmap Bitmap;
        internal readonly Point HotSpot;

        internal SafeIconHandle(Bitmap bitmap, Point hotSpot) : base(true)
        {
            Bitmap = bitmap;
            HotSpot = hotSpot;
            if (bitmap != null)
            {
                SetHandle(GDI32.NativeImage(bitmap));
            }
        }

        protected override bool ReleaseHandle()
        {
            Bitmap.Dispose();
            return true;
        }
    }
}
