/*
 * Maps values both ways between two types behind the untyped Convert(object). Null passes through,
 * and any other type throws ArgumentException.
 */
using System;
using System.Resources;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
    public abstract class AbstractBindingConverter<T1, T2> : IBindingConverter
    {
        protected abstract T2 Convert(T1 o);
        protected abstract T1 Convert(T2 o);

        public object Convert(object o)
        {
            if (o == null)
            {
                return null;
            }
            // T1 is tested first, so a value that matches both types goes to the T2-returning
            // overload.
            if (o is T1)
            {
                return Convert((T1)o);
            }
            else if (o is T2)
            {
                return Convert((T2)o);
            }
            throw new ArgumentException("Cannot handle argument of type " + o.GetType());
        }
    }
}
