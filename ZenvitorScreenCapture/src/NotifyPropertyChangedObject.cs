/*
 * SetValue stores a new value and raises PropertyChanged only when the type's default equality
 * sees a change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zenvitor.ScreenCapture {
  internal abstract class NotifyPropertyChangedObject {
    /// <summary>
    /// The empty default handler lets raising skip a null check when there are no subscribers.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged = (a, b) => { }; 

    protected void RaisePropertyChanged(string propertyName) {
      PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    protected void SetValue<T>(ref T field, T value, string propertyName) {
      if (!EqualityComparer<T>.Default.Equals(field, value)) {
        field = value;
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
