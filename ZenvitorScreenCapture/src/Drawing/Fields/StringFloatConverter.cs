using System.Globalization;

namespace Zenvitor.ScreenCapture.Drawing.Binding
{
    /// <summary>
    /// Converts between the text of a size box and a float field value.
    /// </summary>
    public class StringFloatConverter : AbstractBindingConverter<string, float>
    {
        private static readonly StringFloatConverter instance = new StringFloatConverter();

        public static StringFloatConverter GetInstance()
        {
            return instance;
        }

        protected override float Convert(string o)
        {
            return float.Parse(o, CultureInfo.CurrentCulture);
        }

        protected override string Convert(float o)
        {
            return o.ToString(CultureInfo.CurrentCulture);
        }
    }
}
