/*
 * Converts between the program's HAlignment values and GDI+ StringAlignment: LEFT with Near,
 * CENTER with Center, and RIGHT with Far. Each direction throws NotImplementedException for any
 * other value. Callers share one instance from GetInstance, which creates it on the first call and
 * returns the same object afterwards. Untyped callers go through the base class's Convert(object),
 * which picks the direction from the argument's runtime type.
 */
using System;
using System.Drawing;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
    public class HAlignmentConverter : AbstractBindingConverter<HAlignment, StringAlignment>
    {
        /// <summary>
        /// Stays null until the first GetInstance call.
        /// </summary>
        private static HAlignmentConverter uniqueInstance;

        protected override HAlignment Convert(StringAlignment stringAlignment)
        {
            switch (stringAlignment)
            {
                case StringAlignment.Near:
                    return HAlignment.LEFT;
                case StringAlignment.Center:
                    return HAlignment.CENTER;
                case StringAlignment.Far:
                    return HAlignment.RIGHT;
                default:
                    // Reached only by values outside the three named members, for example an
                    // integer cast to StringAlignment.
                    throw new NotImplementedException("Cannot handle: " + stringAlignment);
            }
        }

        protected override StringAlignment Convert(HAlignment horizontalAligment)
        {
            switch (horizontalAligment)
            {
                case HAlignment.LEFT:
                    return StringAlignment.Near;
                case HAlignment.CENTER:
                    return StringAlignment.Center;
                case HAlignment.RIGHT:
                    return StringAlignment.Far;
                default:
                    throw new NotImplementedException("Cannot handle: " + horizontalAligment);
            }
        }

        public static HAlignmentConverter GetInstance()
        {
            if (uniqueInstance == null)
            {
                uniqueInstance = new HAlignmentConverter();
            }
            return uniqueInstance;
        }
    }
}
