using System;
using System.ComponentModel;
using System.Reflection;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing.Fields
{
    /// <summary>
    /// Keeps a property of a control and a property of a field in step, each way, through their
    /// PropertyChanged events. An optional converter changes the value between the two sides and an optional
    /// validator decides whether a value is passed on at all.
    /// </summary>
    public class BidirectionalBinding
    {
        private readonly INotifyPropertyChanged controlObject;
        private readonly INotifyPropertyChanged fieldObject;
        private readonly string controlPropertyName;
        private readonly string fieldPropertyName;
        private readonly IBindingConverter converter;
        private readonly IBindingValidator validator;
        private bool updatingControl;
        private bool updatingField;

        public BidirectionalBinding(INotifyPropertyChanged controlObject, string controlPropertyName, INotifyPropertyChanged fieldObject, string fieldPropertyName)
        {
            this.controlObject = controlObject;
            this.fieldObject = fieldObject;
            this.controlPropertyName = controlPropertyName;
            this.fieldPropertyName = fieldPropertyName;
            controlObject.PropertyChanged += ControlPropertyChanged;
            fieldObject.PropertyChanged += FieldPropertyChanged;
        }

        public BidirectionalBinding(INotifyPropertyChanged controlObject, string controlPropertyName, INotifyPropertyChanged fieldObject, string fieldPropertyName, IBindingValidator validator)
            : this(controlObject, controlPropertyName, fieldObject, fieldPropertyName)
        {
            this.validator = validator;
        }

        public BidirectionalBinding(INotifyPropertyChanged controlObject, string controlPropertyName, INotifyPropertyChanged fieldObject, string fieldPropertyName, IBindingConverter converter)
            : this(controlObject, controlPropertyName, fieldObject, fieldPropertyName)
        {
            this.converter = converter;
        }

        public BidirectionalBinding(INotifyPropertyChanged controlObject, string controlPropertyName, INotifyPropertyChanged fieldObject, string fieldPropertyName, IBindingConverter converter, IBindingValidator validator)
            : this(controlObject, controlPropertyName, fieldObject, fieldPropertyName, converter)
        {
            this.validator = validator;
        }

        public void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!updatingControl && e.PropertyName.Equals(controlPropertyName))
            {
                updatingField = true;
                try
                {
                    Transfer(controlObject, controlPropertyName, fieldObject, fieldPropertyName);
                }
                finally
                {
                    updatingField = false;
                }
            }
        }

        public void FieldPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!updatingField && e.PropertyName.Equals(fieldPropertyName))
            {
                updatingControl = true;
                try
                {
                    Transfer(fieldObject, fieldPropertyName, controlObject, controlPropertyName);
                }
                finally
                {
                    updatingControl = false;
                }
            }
        }

        private void Transfer(object source, string sourceProperty, object target, string targetProperty)
        {
            PropertyInfo from = source.GetType().GetProperty(sourceProperty);
            PropertyInfo to = target.GetType().GetProperty(targetProperty);
            if (from == null || to == null)
            {
                throw new ArgumentException(string.Format("Cannot bind {0}.{1} to {2}.{3}", source.GetType(), sourceProperty, target.GetType(), targetProperty));
            }
            object value = from.GetValue(source, null);
            if (converter != null && value != null)
            {
                value = converter.Convert(value);
            }
            if (validator != null && !validator.validate(value))
            {
                return;
            }
            if (value != null && !to.PropertyType.IsInstanceOfType(value) && to.PropertyType != typeof(object))
            {
                value = to.PropertyType.IsEnum ? Enum.ToObject(to.PropertyType, value) : Convert.ChangeType(value, to.PropertyType);
            }
            to.SetValue(target, value, null);
        }
    }

    public interface IBindingValidator
    {
        bool validate(object o);
    }

    /// <summary>
    /// Passes every value but null.
    /// </summary>
    public class NotNullValidator : IBindingValidator
    {
        private static readonly NotNullValidator instance = new NotNullValidator();

        public static NotNullValidator GetInstance()
        {
            return instance;
        }

        public bool validate(object o)
        {
            return o != null;
        }
    }

    /// <summary>
    /// Passes values only while the bound surface is still the one being edited, so a tool bar bound to a
    /// closed or hidden tab no longer changes anything.
    /// </summary>
    public class EditingSurfaceValidator : IBindingValidator
    {
        private readonly EditSurface surface;

        public EditingSurfaceValidator(EditSurface surface)
        {
            this.surface = surface;
        }

        public bool validate(object o)
        {
            return o != null && surface != null && !surface.IsDisposed && surface.Visible;
        }
    }
}
