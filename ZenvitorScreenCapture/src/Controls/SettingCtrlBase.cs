using System;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// A section of the settings page: it loads its values and texts when it loads, follows
    /// language changes, and saves or resets on the page's command.
    /// </summary>
    public class SettingCtrlBase : UserControl
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                LoadConfigs();
                OnLanguageChanged();
                LanguageProcessor.LanguageChanged += OnLanguageChanged;
            }
        }

        protected override void Dispose(bool disposing)
        {
            LanguageProcessor.LanguageChanged -= OnLanguageChanged;
            base.Dispose(disposing);
        }

        public virtual void LoadConfigs()
        {
        }

        public virtual void SaveConfigs()
        {
        }

        /// <summary>
        /// Puts the section's controls back to the defaults; saving makes them stick.
        /// </summary>
        public virtual void Reset()
        {
        }

        protected virtual void OnLanguageChanged()
        {
        }
    }
}
