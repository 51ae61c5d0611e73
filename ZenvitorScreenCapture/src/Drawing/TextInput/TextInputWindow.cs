using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Zenvitor.ScreenCapture.WPF
{
    /// <summary>
    /// The borderless, transparent window an autosize text element types into. It grows with its text
    /// between the minimum and maximum size and reports each size change; Escape is passed on.
    /// </summary>
    public class TextInputWindow : Window
    {
        private readonly TextBox textBox = new TextBox();

        public event Action EscapePressed;

        public event Action<double, double> WindowSizeChanged;

        public TextInputWindow()
        {
            WindowStyle = WindowStyle.None;
            AllowsTransparency = true;
            Background = Brushes.Transparent;
            ShowInTaskbar = false;
            ResizeMode = ResizeMode.NoResize;
            SizeToContent = SizeToContent.WidthAndHeight;
            textBox.Background = Brushes.Transparent;
            textBox.BorderThickness = new Thickness(0);
            textBox.AcceptsReturn = true;
            textBox.TextWrapping = TextWrapping.Wrap;
            textBox.PreviewKeyDown += (o, e) =>
            {
                if (e.Key == Key.Escape)
                {
                    EscapePressed?.Invoke();
                }
            };
            Content = textBox;
            SizeChanged += (o, e) => WindowSizeChanged?.Invoke(e.NewSize.Width, e.NewSize.Height);
        }

        public string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public Color TextColor
        {
            set { textBox.Foreground = new SolidColorBrush(value); }
        }

        public string TextFontFamily
        {
            set { textBox.FontFamily = new FontFamily(value); }
        }

        public float TextFontSize
        {
            set { textBox.FontSize = value * 96.0 / 72.0; }
        }

        public bool TextFontBold
        {
            set { textBox.FontWeight = value ? FontWeights.Bold : FontWeights.Normal; }
        }

        public bool TextFontItalic
        {
            set { textBox.FontStyle = value ? FontStyles.Italic : FontStyles.Normal; }
        }

        public bool TextFontUnderline
        {
            set { textBox.TextDecorations = value ? TextDecorations.Underline : null; }
        }

        public void SetMinSize(double width, double height)
        {
            MinWidth = width;
            MinHeight = height;
        }

        public void SetMaxSize(double width, double height)
        {
            MaxWidth = width;
            MaxHeight = height;
        }

        /// <summary>Makes the window owned by a WinForms window, and topmost like it.</summary>
        public void SetOwner(IntPtr? owner, bool? topMost)
        {
            if (owner.HasValue)
            {
                new WindowInteropHelper(this).Owner = owner.Value;
            }
            Topmost = topMost ?? false;
        }

        public new void Focus()
        {
            Activate();
            textBox.Focus();
        }

        /// <summary>The text as a PNG image of the window's size, or null before it has a size.</summary>
        public MemoryStream SaveToImage()
        {
            if (ActualWidth < 1 || ActualHeight < 1)
            {
                return null;
            }
            RenderTargetBitmap bitmap = new RenderTargetBitmap((int)Math.Ceiling(ActualWidth), (int)Math.Ceiling(ActualHeight), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(textBox);
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            MemoryStream stream = new MemoryStream();
            encoder.Save(stream);
            stream.Position = 0;
            return stream;
        }
    }
}
