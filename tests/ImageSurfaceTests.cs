using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Drawing.Fields;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.Tests
{
    public class ImageSurfaceTests
    {
        private static Bitmap Filled(int w, int h, Color color)
        {
            Bitmap bmp = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
            }
            return bmp;
        }

        /// <summary>Black and white pixels in turn, so any mixing of neighbours shows.</summary>
        private static Bitmap Checker(int w, int h)
        {
            Bitmap bmp = new Bitmap(w, h);
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    bmp.SetPixel(x, y, (x + y) % 2 == 0 ? Color.Black : Color.White);
                }
            }
            return bmp;
        }

        internal static void Mouse(Control control, string handler, int x, int y)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        internal static void Drag(Surface surface, DrawingModes mode, Point from, Point to)
        {
            surface.DrawingMode = mode;
            Mouse(surface, "OnMouseDown", from.X, from.Y);
            Mouse(surface, "OnMouseMove", (from.X + to.X) / 2, (from.Y + to.Y) / 2);
            Mouse(surface, "OnMouseMove", to.X, to.Y);
            Mouse(surface, "OnMouseUp", to.X, to.Y);
        }

        private static Color Pixel(Image image, int x, int y)
        {
            return ((Bitmap)image).GetPixel(x, y);
        }

        private static Bitmap Export(ISurface surface)
        {
            return (Bitmap)surface.GetImageForExport();
        }

        [Fact]
        public void RectangleAndArrowDrawnOnCaptureChangeExportAndUndoRemovesThemInTurn()
        {
            using (CaptureSurface surface = new CaptureSurface(Filled(300, 300, Color.White)))
            {
                surface.SetImage(new Rectangle(50, 50, 200, 200));
                Drag(surface, DrawingModes.Rect, new Point(100, 120), new Point(200, 220));
                Drag(surface, DrawingModes.Arrow, new Point(60, 240), new Point(240, 240));

                using (Bitmap image = Export(surface))
                {
                    Assert.Equal(new Size(200, 200), image.Size);
                    Assert.True(Pixel(image, 50, 120).R > 200 && Pixel(image, 50, 120).G < 80, "rectangle's left side");
                    Assert.Equal(Color.White.ToArgb(), Pixel(image, 100, 120).ToArgb());
                    Assert.True(Pixel(image, 100, 190).G < 80, "arrow's shaft");
                }
                surface.Undo();
                using (Bitmap image = Export(surface))
                {
                    Assert.Equal(Color.White.ToArgb(), Pixel(image, 100, 190).ToArgb());
                    Assert.True(Pixel(image, 50, 120).G < 80);
                }
                surface.Undo();
                using (Bitmap image = Export(surface))
                {
                    Assert.Equal(Color.White.ToArgb(), Pixel(image, 50, 120).ToArgb());
                }
                surface.Redo();
                using (Bitmap image = Export(surface))
                {
                    Assert.True(Pixel(image, 50, 120).G < 80);
                }
            }
        }

        [Theory]
        [InlineData(DrawingModes.Blur)]
        [InlineData(DrawingModes.Pixelate)]
        [InlineData(DrawingModes.Highlighter)]
        public void FilterRectangleChangesOnlyItsRegion(DrawingModes mode)
        {
            using (Bitmap original = Checker(120, 120))
            using (CaptureSurface surface = new CaptureSurface(Checker(120, 120)))
            {
                Drag(surface, mode, new Point(40, 40), new Point(100, 100));
                using (Bitmap image = Export(surface))
                {
                    int changedInside = 0;
                    for (int y = 44; y < 96; y++)
                    {
                        for (int x = 44; x < 96; x++)
                        {
                            changedInside += Pixel(image, x, y).ToArgb() != original.GetPixel(x, y).ToArgb() ? 1 : 0;
                        }
                    }
                    Assert.True(changedInside > 52 * 52 / 3, mode + " changed " + changedInside);
                    foreach (Point p in new[] { new Point(10, 10), new Point(38, 60), new Point(60, 104), new Point(110, 110) })
                    {
                        Assert.Equal(original.GetPixel(p.X, p.Y).ToArgb(), Pixel(image, p.X, p.Y).ToArgb());
                    }
                }
            }
        }

        [Theory]
        [InlineData(DrawingModes.ExBlur)]
        [InlineData(DrawingModes.ExPixelate)]
        [InlineData(DrawingModes.ExHighLighter)]
        [InlineData(DrawingModes.Eraser)]
        public void BrushStrokeChangesOnlyTheImageUnderIt(DrawingModes mode)
        {
            using (CaptureSurface surface = new CaptureSurface(Checker(120, 120)))
            {
                // A line across the stroke, for the eraser to take away.
                Drag(surface, DrawingModes.Line, new Point(60, 30), new Point(60, 90));
                using (Bitmap before = Export(surface))
                {
                    Drag(surface, mode, new Point(20, 60), new Point(100, 60));
                    using (Bitmap image = Export(surface))
                    {
                        int changed = 0;
                        for (int y = 56; y <= 64; y++)
                        {
                            for (int x = 30; x < 90; x++)
                            {
                                changed += Pixel(image, x, y).ToArgb() != before.GetPixel(x, y).ToArgb() ? 1 : 0;
                            }
                        }
                        Assert.True(changed > 20, mode + " changed " + changed);
                        Assert.Equal(before.GetPixel(60, 20).ToArgb(), Pixel(image, 60, 20).ToArgb());
                        Assert.Equal(before.GetPixel(60, 100).ToArgb(), Pixel(image, 60, 100).ToArgb());
                    }
                }
            }
        }

        public static IEnumerable<object[]> Effects()
        {
            // Each effect with what it must do to a 40x30 image whose left half is red and right half blue.
            yield return new object[] { "grayscale", new GrayscaleEffect(), new Func<Bitmap, bool>(r => { Color c = r.GetPixel(5, 5); return c.R == c.G && c.G == c.B && r.Size == new Size(40, 30); }) };
            yield return new object[] { "invert", new InvertEffect(), new Func<Bitmap, bool>(r => r.GetPixel(5, 5).ToArgb() == Color.FromArgb(0, 255, 255).ToArgb()) };
            yield return new object[] { "rotate", new RotateEffect(90), new Func<Bitmap, bool>(r => r.Size == new Size(30, 40) && r.GetPixel(15, 5).R == 255 && r.GetPixel(15, 35).B == 255) };
            yield return new object[] { "flip", new FlipEffect(FlipEffect.FlipEffectType.FlipHorizontal), new Func<Bitmap, bool>(r => r.GetPixel(5, 5).B == 255 && r.GetPixel(35, 5).R == 255) };
            yield return new object[] { "resize", new ResizeEffect(80, 30, false), new Func<Bitmap, bool>(r => r.Size == new Size(80, 30) && r.GetPixel(70, 15).B > 200) };
            yield return new object[] { "canvas", new ResizeCanvasEffect(5, 5, 10, 0), new Func<Bitmap, bool>(r => r.Size == new Size(50, 40) && r.GetPixel(6, 12).R == 255 && r.GetPixel(2, 2).A == 0) };
            yield return new object[] { "border", new BorderEffect { Color = Color.Lime, Width = 3 }, new Func<Bitmap, bool>(r => r.Size == new Size(46, 36) && r.GetPixel(1, 1).G == 255 && r.GetPixel(5, 5).R == 255) };
            yield return new object[] { "shadow", new DropShadowEffect(), new Func<Bitmap, bool>(r => r.Width > 40 && r.GetPixel(44, 40).A > 60 && r.GetPixel(44, 40).R < 60 && r.GetPixel(10, 10).R == 255) };
            yield return new object[] { "torn", new TornEdgeEffect(), new Func<Bitmap, bool>(r => r.GetPixel(20, 15).A == 255 && CountTransparentEdge(r) > 0) };
            yield return new object[] { "blur", new BlurEffect(6), new Func<Bitmap, bool>(r => { Color c = r.GetPixel(20, 15); return c.R > 20 && c.B > 20; }) };
            yield return new object[] { "pixelate", new PixelateEffect(8), new Func<Bitmap, bool>(r => r.GetPixel(17, 2).ToArgb() == r.GetPixel(23, 2).ToArgb() && r.GetPixel(17, 2).R > 0 && r.GetPixel(17, 2).B > 0) };
            yield return new object[] { "sharpen", new SharpenEffect(0.5f), new Func<Bitmap, bool>(r => r.Size == new Size(40, 30) && r.GetPixel(19, 15).G == 0) };
        }

        private static int CountTransparentEdge(Bitmap r)
        {
            int n = 0;
            for (int x = 0; x < r.Width; x++)
            {
                n += r.GetPixel(x, 0).A == 0 ? 1 : 0;
                n += r.GetPixel(x, r.Height - 1).A == 0 ? 1 : 0;
            }
            return n;
        }

        [Theory]
        [MemberData(nameof(Effects))]
        public void EditorEffectChangesImageAsNamedAndUndoes(string name, IEffect effect, Func<Bitmap, bool> check)
        {
            Bitmap source = Filled(40, 30, Color.Red);
            using (Graphics g = Graphics.FromImage(source))
            {
                g.FillRectangle(Brushes.Blue, 20, 0, 20, 30);
            }
            using (EditSurface surface = new EditSurface(source))
            {
                surface.ApplyBitmapEffect(effect);
                using (Bitmap result = Export(surface))
                {
                    Assert.True(check(result), name);
                }
                surface.Undo();
                using (Bitmap result = Export(surface))
                {
                    Assert.Equal(new Size(40, 30), result.Size);
                    Assert.Equal(Color.Red.ToArgb(), result.GetPixel(5, 5).ToArgb());
                }
            }
        }

        [Fact]
        public void CropKeepsTheSelectedPartWithItsElementsAndUndoBringsBothBack()
        {
            using (EditSurface surface = new EditSurface(Filled(100, 80, Color.White)))
            {
                Drag(surface, DrawingModes.Rect, new Point(10, 10), new Point(30, 30));
                surface.Corp(new Rectangle(5, 5, 40, 30));
                Assert.Empty(surface.Elements);
                using (Bitmap image = Export(surface))
                {
                    Assert.Equal(new Size(40, 30), image.Size);
                    Assert.True(image.GetPixel(5, 15).G < 80, "flattened rectangle");
                }
                surface.Undo();
                Assert.Single(surface.Elements);
                Assert.Equal(new Size(100, 80), surface.Image.Size);
            }
        }

        [Fact]
        public void ToolbarFieldGoesToTheNextElementsAndToTheSelectedOneUndoably()
        {
            using (EditSurface surface = new EditSurface(Filled(100, 80, Color.White)))
            {
                surface.DrawingMode = DrawingModes.Rect;
                surface.FieldAggregator.GetField(FieldType.LINE_COLOR).Value = Color.Blue;
                Drag(surface, DrawingModes.Rect, new Point(10, 10), new Point(30, 30));
                Drag(surface, DrawingModes.Rect, new Point(50, 10), new Point(70, 30));
                surface.FieldAggregator.GetField(FieldType.LINE_COLOR).Value = Color.Lime;
                using (Bitmap image = Export(surface))
                {
                    Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(10, 20).ToArgb());
                    Assert.Equal(Color.Lime.ToArgb(), image.GetPixel(50, 20).ToArgb());
                }
                surface.Undo();
                using (Bitmap image = Export(surface))
                {
                    Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(50, 20).ToArgb());
                }
            }
        }

        [Theory]
        [InlineData(OutputFormat.png)]
        [InlineData(OutputFormat.bmp)]
        [InlineData(OutputFormat.gif)]
        [InlineData(OutputFormat.tiff)]
        [InlineData(OutputFormat.jpg)]
        public void SavedFileReloadsWithTheDrawing(OutputFormat format)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "shot." + format);
            using (CaptureSurface surface = new CaptureSurface(Filled(120, 90, Color.White)))
            {
                Drag(surface, DrawingModes.Rect, new Point(40, 40), new Point(80, 80));
                Assert.True(ImageOutput.Save(surface, path, false, new OutputSettings { Format = OutputSettings.GetFormatFromFileName(path), JPGQuality = 95 }));
                Assert.Throws<ArgumentException>(() => ImageOutput.Save(surface, path, false, new OutputSettings()));
            }
            using (Bitmap loaded = new Bitmap(path))
            {
                Assert.Equal(new Size(120, 90), loaded.Size);
                Color edge = loaded.GetPixel(40, 60), inside = loaded.GetPixel(60, 60);
                Assert.True(edge.R > 150 && edge.G < 100, "rectangle edge " + edge);
                Assert.True(inside.R > 230 && inside.G > 230 && inside.B > 230, "inside " + inside);
            }
            Directory.Delete(Path.GetDirectoryName(path), true);
        }

        [Fact]
        public void FormatNamesMapBothWays()
        {
            Assert.Equal(OutputFormat.jpg, OutputSettings.GetFormatFromName("JPEG"));
            Assert.Equal(OutputFormat.tiff, OutputSettings.GetFormatFromFileName(@"c:\a\b.TIF"));
            Assert.Equal(OutputFormat.png, OutputSettings.GetFormatFromName("webp"));
            Assert.Contains("PNG", OutputSettings.GetFileFormatNames(true));
        }
    }
}
