using System.Drawing.Printing;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Converts the print settings' millimeters to the inch units of System.Drawing.Printing.
    /// </summary>
    public static class UnitConverter
    {
        public static float MillimeterToInch(float millimeter)
        {
            return millimeter / 25.4f;
        }

        /// <summary>
        /// Margins in millimeters to margins in hundredths of an inch, rounded.
        /// </summary>
        public static Margins MillimeterToPercentInch(Margins millimeters)
        {
            return new Margins(ToPercentInch(millimeters.Left), ToPercentInch(millimeters.Right), ToPercentInch(millimeters.Top), ToPercentInch(millimeters.Bottom));
        }

        private static int ToPercentInch(int millimeter)
        {
            return (int)System.Math.Round(MillimeterToInch(millimeter) * 100);
        }
    }
}
