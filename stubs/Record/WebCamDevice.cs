// Stand-in for a webcam (Zenvitor.Utils.Record.WebCamDevice), a device these machines lack: a camera whose frames are a test pattern drawn here, at the resolutions it lists.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Zenvitor.Utils.Record
{
    public class WebCamDevice
    {
        public class DeviceProperty
        {
            public int Index { get; internal set; }
            public Size FrameSize { get; internal set; }

            public override string ToString()
            {
                return string.Format("{0}x{1}", FrameSize.Width, FrameSize.Height);
            }
        }

        public delegate void onDeviceReadyEventHandler(WebCamDevice device);
        /// <summary>Raised on the preview window's thread once the first frame shows.</summary>
        public event onDeviceReadyEventHandler onDeviceReady;

        private Timer previewTimer;
        private Control previewControl;
        private Image previewFormerImage;

        public WebCamDevice(int index, string name, params Size[] frameSizes)
        {
            Index = index;
            Name = name;
            DeviceProperties = frameSizes.Select((size, i) => new DeviceProperty { Index = i, FrameSize = size }).ToArray();
            SelectedProperty = DeviceProperties[0];
        }

        public int Index { get; private set; }
        public string Name { get; private set; }

        /// <summary>Shown in the camera lists.</summary>
        public override string ToString()
        {
            return Name;
        }

        public DeviceProperty[] DeviceProperties { get; private set; }
        public DeviceProperty SelectedProperty { get; private set; }
        /// <summary>Shown by the preview while a recording of this camera is paused.</summary>
        public Image PausedImage { get; set; }

        public void ChangeResolution(int propertyIndex)
        {
            SelectedProperty = DeviceProperties.First(p => p.Index == propertyIndex);
        }

        /// <summary>The generated camera has no driver settings to show.</summary>
        public void DisplayPropertyPage(IntPtr owner)
        {
        }

        /// <summary>Shows the camera's frames, about ten a second, in the window of this handle.</summary>
        public void PreviewStart(IntPtr windowHandle)
        {
            PreviewStop();
            Control control = Control.FromHandle(windowHandle);
            if (control == null)
            {
                throw new ArgumentException("No window for handle " + windowHandle);
            }
            previewControl = control;
            previewFormerImage = control.BackgroundImage;
            control.BackgroundImageLayout = ImageLayout.Zoom;
            bool ready = false;
            previewTimer = new Timer { Interval = 100 };
            previewTimer.Tick += (sender, e) =>
            {
                Size size = SelectedProperty.FrameSize;
                var frame = new Bitmap(size.Width, size.Height);
                using (Graphics g = Graphics.FromImage(frame))
                {
                    if (Rec.Status == enumRecStatus.paused && Rec.Options.WebcamDevice == this && PausedImage != null)
                        g.DrawImage(PausedImage, new Rectangle(Point.Empty, size));
                    else
                        DrawFrame(g, size);
                }
                Image old = control.BackgroundImage;
                control.BackgroundImage = frame;
                if (old != previewFormerImage && old != null) old.Dispose();
                if (!ready)
                {
                    ready = true;
                    onDeviceReady?.Invoke(this);
                }
            };
            previewTimer.Start();
        }

        public void PreviewStop()
        {
            if (previewTimer == null)
            {
                return;
            }
            previewTimer.Dispose();
            previewTimer = null;
            if (!previewControl.IsDisposed)
            {
                Image old = previewControl.BackgroundImage;
                previewControl.BackgroundImage = previewFormerImage;
                if (old != previewFormerImage && old != null) old.Dispose();
            }
            previewControl = null;
        }

        /// <summary>The camera's picture now: colour bars over a strip with a moving square and the time.</summary>
        internal void DrawFrame(Graphics g, Size size)
        {
            Color[] bars = { Color.White, Color.Yellow, Color.Cyan, Color.Lime, Color.Magenta, Color.Red, Color.Blue };
            int w = size.Width, h = size.Height, top = h * 2 / 3;
            for (int i = 0; i < bars.Length; i++)
                using (var brush = new SolidBrush(bars[i]))
                    g.FillRectangle(brush, i * w / bars.Length, 0, (i + 1) * w / bars.Length - i * w / bars.Length, top);
            g.FillRectangle(Brushes.Black, 0, top, w, h - top);
            DateTime now = DateTime.Now;
            int side = h / 6, x = (int)((w - side) * (0.5 + 0.5 * Math.Sin(now.TimeOfDay.TotalSeconds)));
            g.FillRectangle(Brushes.White, x, h - side - 4, side, side);
            using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(8, h / 24f)))
                g.DrawString(string.Format("{0} {1}x{2} {3:HH:mm:ss.f}", Name, w, h, now), font, Brushes.White, 4, top + 4);
        }
    }
}
