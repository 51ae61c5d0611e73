/*
 * Shares four StringFormat objects for single-line text, all with wrapping and clipping off and
 * differing only in alignment. The static constructor sets each alignment once. Each property
 * returns the same object on every call, so any change a caller makes to one is seen by every
 * other user.
 */
using System.Drawing;

namespace Zenvitor.ScreenCapture.Drawing
{
    public static class StrFormat
    {
        private static StringFormat _bothCentered = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
        private static StringFormat _hCentered = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
        private static StringFormat _vCenteredHNear = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
        private static StringFormat _vCenteredHFar = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);

        static StrFormat()
        {
            _bothCentered.Alignment = StringAlignment.Center;
            _bothCentered.LineAlignment = StringAlignment.Center;

            // Only horizontal centering is set here; line alignment keeps the StringFormat
            // default, Near.
            _hCentered.Alignment = StringAlignment.Center;

            // Vertically centered, with text starting at the near edge.
            _vCenteredHNear.Alignment = StringAlignment.Near;
            _vCenteredHNear.LineAlignment = StringAlignment.Center;

            // Vertically centered, with text ending at the far edge.
            _vCenteredHFar.Alignment = StringAlignment.Far;
            _vCenteredHFar.LineAlignment = StringAlignment.Center;
        }

        public static StringFormat BothCentered
        {
            get { return _bothCentered; }
        }

        public static StringFormat HCentered
        {
            get { return _hCentered; }
        }

        public static StringFormat VCenteredHNear
        {
            get { return _vCenteredHNear; }
        }

        public static StringFormat VCenteredHFar
        {
            get { return _vCenteredHFar; }
        }

    }
}
