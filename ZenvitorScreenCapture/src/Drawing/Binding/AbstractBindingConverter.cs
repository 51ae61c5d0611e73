/*
 * Base for two-way converters between T1 and T2: the untyped Convert picks the typed overload from
 * the argument's runtime type.
 */
using System;

namespace Zenvitor.ScreenCapture.Drawing.Binding
{
    public abstract class AbstractBindingConverter<T1, T2> : IBindingConverter
    {
        public AbstractBindingConverter()
        {
        }

        protected abstract T2 Convert(T1 o);

        protected abstract T1 Convert(T2 o);

        public object Convert(object o)
        {
            // Null passes through unconverted, and T1 is tested before T2, so a value matching
            // both goes to Convert(T1).
            if (o == null)
            {
                return null;
            }
            else if (o is T1)
            {
                return Convert((T1)o);
            }
            else if (o is T2)
            {
                return Convert((T2)o);
            }
            else
            {
                throw new ArgumentException("Cannot handle argument of type " + o.GetType());
            }
        }
    }
}
