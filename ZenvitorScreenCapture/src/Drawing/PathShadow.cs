/*
 * Draws a soft shadow around a path as repeated strokes that grow outward and fade. The path is
 * first moved so that its bounds, inflated by shadowWidth, start at the origin. Each pass
 * translates the graphics back, draws the path, and then scales the path about the center of those
 * bounds so it grows by about one unit per side. Alpha falls logarithmically from 255 on the first
 * pass to 0 on the last.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Zenvitor.ScreenCapture.Drawing
{
    public static class PathShadow
    {
        public static void DrawShadow(Graphics graphics, Color baseColor, GraphicsPath borderPath, int shadowWidth)
        {
            if (graphics == null || borderPath == null)
            {
                // A null graphics or path draws nothing. A shadowWidth of 0 or less runs no
                // passes.
                return;
            }
    
            RectangleF bounds = borderPath.GetBounds();
            // Bounds grow by shadowWidth on each side. For example, a 100×40 path with width 5
            // gives 110×50 bounds starting 5 units up and to the left.
            bounds.Inflate(shadowWidth, shadowWidth);
            Matrix transformtoMain = new Matrix();
            transformtoMain.Translate(-bounds.X, -bounds.Y);
            using (transformtoMain)
            using (GraphicsPath graphicsPath3 = new GraphicsPath(borderPath.PathPoints, borderPath.PathTypes))
            {
                graphicsPath3.Transform(transformtoMain);
    
                transformtoMain.Reset();
                // The scale followed by a shift of -1 keeps the center fixed and moves the bounds'
                // edges out by one unit. With width 110, x=55 stays at 55 while x=110 goes to 111
                // and x=0 goes to -1.
                transformtoMain.Scale(1 + (2.0f / bounds.Width), 1 + (2.0f / bounds.Height), MatrixOrder.Prepend);
                transformtoMain.Translate(-1f, -1f, MatrixOrder.Append);
    
                GraphicsContainer container = graphics.BeginContainer();
                // These settings are undone by EndContainer in finally.
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.CompositingQuality = CompositingQuality.GammaCorrected;
                
                try
                {
                    using (Pen pen = new Pen(baseColor))
                    {
                        for (int num = 1; num <= shadowWidth; num++)
                        {
                            // With shadowWidth 10: pass 1 gives 255, pass 5 gives 76 and pass 10
                            // gives 0. A width of 1 uses 255 directly, which avoids dividing by
                            // log10(1)=0.
                            int alpha = shadowWidth == 1 ? 255 : (int)((1-Math.Log10(num)/Math.Log10(shadowWidth))*255);
                            pen.Color = Color.FromArgb(alpha, baseColor);
                            // The path is kept in origin-based coordinates, so the graphics is
                            // shifted to draw it at its real place and then shifted back.
                            graphics.TranslateTransform(bounds.X, bounds.Y);
                            graphics.DrawPath(pen, graphicsPath3);
                            graphics.TranslateTransform(-bounds.X, -bounds.Y);
                            
                            graphicsPath3.Transform(transformtoMain);
                            
                        }
                    }
                }
                finally
                {
                    graphics.EndContainer(container);
                }
            }
        }
    }
}
