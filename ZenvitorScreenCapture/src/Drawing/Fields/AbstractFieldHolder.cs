using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Zenvitor.ScreenCapture.Drawing.Fields
{
    /// <summary>
    /// Holds the fields of a drawable element or filter and raises FieldChanged when one of their values changes.
    /// </summary>
    [Serializable]
    public abstract class AbstractFieldHolder
    {
        private readonly Dictionary<FieldType, Field> fieldsByType = new Dictionary<FieldType, Field>();
        private readonly List<Field> fields = new List<Field>();

        [NonSerialized]
        private FieldChangedEventHandler fieldChanged;

        public event FieldChangedEventHandler FieldChanged
        {
            add { fieldChanged += value; }
            remove { fieldChanged -= value; }
        }

        public void AddField(Type requestingType, FieldType fieldType, object fieldValue)
        {
            AddField(requestingType, fieldType, fieldValue, true);
        }

        /// <summary>
        /// Adds a field, or gives an existing one the new default. aggregated false keeps the field out of the
        /// tool bar aggregator.
        /// </summary>
        public void AddField(Type requestingType, FieldType fieldType, object fieldValue, bool aggregated)
        {
            if (!fieldsByType.TryGetValue(fieldType, out Field field))
            {
                field = new Field(fieldType);
                field.PropertyChanged += FieldPropertyChanged;
                fieldsByType[fieldType] = field;
                fields.Add(field);
            }
            field.Aggregated = aggregated;
            field.Value = fieldValue;
        }

        public List<Field> GetFields()
        {
            return fields;
        }

        public virtual Field GetField(FieldType fieldType)
        {
            fieldsByType.TryGetValue(fieldType, out Field field);
            return field;
        }

        public bool HasField(FieldType fieldType)
        {
            return fieldsByType.ContainsKey(fieldType);
        }

        public bool HasFieldValue(FieldType fieldType)
        {
            return HasField(fieldType) && fieldsByType[fieldType].HasValue;
        }

        public object GetFieldValue(FieldType fieldType)
        {
            return GetField(fieldType)?.Value;
        }

        public string GetFieldValueAsString(FieldType fieldType)
        {
            return Convert.ToString(GetFieldValue(fieldType));
        }

        public int GetFieldValueAsInt(FieldType fieldType)
        {
            object value = GetFieldValue(fieldType);
            return value == null ? 0 : Convert.ToInt32(value);
        }

        public float GetFieldValueAsFloat(FieldType fieldType)
        {
            object value = GetFieldValue(fieldType);
            return value == null ? 0f : Convert.ToSingle(value);
        }

        public bool GetFieldValueAsBool(FieldType fieldType)
        {
            object value = GetFieldValue(fieldType);
            return value != null && Convert.ToBoolean(value);
        }

        public Color GetFieldValueAsColor(FieldType fieldType)
        {
            object value = GetFieldValue(fieldType);
            return value is Color color ? color : Color.Empty;
        }

        public void SetFieldValue(FieldType fieldType, object value)
        {
            Field field = GetField(fieldType);
            if (field == null)
            {
                throw new ArgumentException(string.Format("Field '{0}' does not exist in {1}", fieldType, GetType()));
            }
            field.Value = value;
        }

        private void FieldPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnFieldChanged(new FieldChangedEventArgs((Field)sender));
        }

        protected virtual void OnFieldChanged(FieldChangedEventArgs e)
        {
            fieldChanged?.Invoke(this, e);
        }
    }
}
