/*
 * Builds a closed GraphicsPath outlining a rectangle with a chosen set of corners rounded. Each
 * rounded case adds its arcs and lines going clockwise around the rectangle. GraphicsPath joins
 * consecutive segments with straight lines, and CloseFigure joins the end back to the start, so
 * edges next to rounded corners need not be added explicitly.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Zenvitor.ScreenCapture.BaseForms
{

    internal static class GraphicsPathHelper
    {

        /// <summary>
        /// radius is the width and height of each arc's bounding square, so the curve spans radius
        /// pixels along each side from the corner. The caller owns the returned path, which is
        /// IDisposable.
        /// </summary>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            // With correction, right and bottom coordinates move in by 1 so the outline stays
            // within columns up to Right - 1 and rows up to Bottom - 1. For example, rect
            // (0,0,100,50) with radius 10 puts the top-right arc box at x 89 and the bottom-right
            // one at (89, 39).
            int offset = correction ? 1 : 0;
            switch (style)
            {
                case RoundStyle.All:
                    // Angles run clockwise from the positive x axis, so starting at 180 and
                    // sweeping 90 traces the top-left corner from its left side to its top.
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - offset, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - offset, rect.Bottom - radius - offset, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - offset, radius, radius, 90, 90);
                    break;

                case RoundStyle.Left:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    // Only the left corners are arcs; this line is the right edge, and the top and
                    // bottom edges come from the automatic joins.
                    path.AddLine(rect.Right - offset, rect.Y, rect.Right - offset, rect.Bottom - offset);
                    path.AddArc(rect.X, rect.Bottom - radius - offset, radius, radius, 90, 90);
                    break;

                case RoundStyle.Right:
                    path.AddArc(rect.Right - radius - offset, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - offset, rect.Bottom - radius - offset, radius, radius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - offset, rect.X, rect.Y);
                    break;

                case RoundStyle.Top:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - offset, rect.Y, radius, radius, 270, 90);
                    path.AddLine(rect.Right - offset, rect.Bottom - offset, rect.X, rect.Bottom - offset);
                    break;

                case RoundStyle.Bottom:
                    path.AddArc(rect.Right - radius - offset, rect.Bottom - radius - offset, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - offset, radius, radius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - offset, rect.Y);
                    break;
                case RoundStyle.BottomLeft:
                    path.AddArc(rect.X, rect.Bottom - radius - offset, radius, radius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - offset, rect.Y);
                    path.AddLine(rect.Right - offset, rect.Y, rect.Right - offset, rect.Bottom - offset);
                    break;
                case RoundStyle.BottomRight:

                    path.AddArc(rect.Right - radius - offset, rect.Bottom - radius - offset, radius, radius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - offset, rect.X, rect.Y);
                    path.AddLine(rect.X, rect.Y, rect.Right - offset, rect.Y);
                    break;

                default:
                    // Any other style gives a plain rectangle, without the correction offset.
                    path.AddRectangle(rect);
                    break;
            }
            path.CloseFigure();
            return path;
        }

    }
}
