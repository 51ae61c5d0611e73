/*
 * Shows a single modal settings dialog whose left column of tab buttons pairs with stacked setting
 * controls in a scrolling right panel. Selecting a button scrolls the panel to the summed height
 * of the controls paired before it, and scrolling the panel selects the button whose control spans
 * the new offset. A flag keeps the two handlers from re-triggering each other. OK saves every
 * control, then updates hotkeys, and writes the app config only when UpdateHotkeys returns false.
 */
using Zenvitor.ScreenCapture.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    public partial class SettingForm : FrameForm
    {
        #region Instance
        private static SettingForm showingInstance = null;
        /// <summary>
        /// Only one instance is tracked; a call while the dialog is open just brings it to front.
        /// ShowDialog blocks until close, so the finally block disposes the form and clears the
        /// field for the next call.
        /// </summary>
        public static void ShowForm(Form owner)
        {
            if (showingInstance != null)
            {
                showingInstance.BringToFront();
                return;
            }

            try
            {
                SettingForm ins = new SettingForm();
                ins.Owner = owner;
                showingInstance = ins;
                // Centers on the owner only when it exists, is visible and is not minimized;
                // otherwise centers on the screen.
                ins.StartPosition = ((owner?.Visible ?? false) && owner.WindowState != FormWindowState.Minimized) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
                ins.ShowDialog();
            }
            finally
            {
                showingInstance?.Dispose();
                showingInstance = null;
            }
        }
        #endregion

        /// <summary>
        /// Both scroll handlers walk this map in enumeration order and sum control heights,
        /// treating that order as the panel's top-to-bottom order.
        /// </summary>
        Dictionary<TabIndexButton, SettingCtrlBase> indexCtrls = new Dictionary<TabIndexButton, SettingCtrlBase>();

        /// <summary>
        /// Set while OnMainPanelScroll changes button selection, so the resulting GotSelected
        /// events do not scroll the panel again.
        /// </summary>
        bool scrolling = false;

        #region Form Operation
        SettingForm()
        {
            InitializeComponent();
            InitializeIndexCtrls();
            // Scaled for DPI; 30 matches the form's top padding set in InitializeComponent.
            HeaderHeight = DpiProcessor.GetScaledValue(30, ScaleXY.Y);//30
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Applies localized texts first, then recalculates layout, which depends on the new
            // button text widths.
            OnLanguageChanged();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            pnlMain.Focus();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }
        #endregion

        #region Control operation
        void pnlMain_Scroll(object sender, ScrollEventArgs e)
        {
            OnMainPanelScroll(e.NewValue);
        }

        void pnlMain_MouseWheel(object sender, MouseEventArgs e)
        {
            OnMainPanelScroll(pnlMain.VerticalScroll.Value);
        }

        void InitializeIndexCtrls()
        {
            indexCtrls.Add(btnOutput, scOutput);
            indexCtrls.Add(btnScreenshot, scScreenshot);
            indexCtrls.Add(btnVideo, scVideo);
            indexCtrls.Add(btnRecording, scRecording);
            indexCtrls.Add(btnHotkeys, scHotkeys);
            indexCtrls.Add(btnUpload, scUpload);
            indexCtrls.Add(btnStart, scStart);
            indexCtrls.Add(btnMainPanel, scMainPanel);

            // With a single language the tab and its control are hidden and left out of the map,
            // so they take no part in offsets.
            if (LangEx.LangCount > 1)
            {
                indexCtrls.Add(btnLang, scLang);
            }
            else
            {
                btnLang.Visible = scLang.Visible = false;
            }
            foreach (var kv in indexCtrls)
            {
                TabIndexButton tib = kv.Key;
                SettingCtrlBase sc = kv.Value;
                tib.Dock = sc.Dock = DockStyle.Top;
                kv.Key.GotSelected += OnIndexButtonGotSelected;
                // Focusing the panel on click lets it receive the mouse-wheel events that drive
                // OnMainPanelScroll.
                kv.Value.Click += (o, e) =>
                {
                    pnlMain.Focus();
                };
            }
        }

        void OnIndexButtonGotSelected(object sender, EventArgs e)
        {
            if (scrolling)
                return;

            var btn = sender as TabIndexButton;
            if (btn != null)
            {
                // Offset is the sum of heights before the chosen pair; with scOutput 75 and
                // scScreenshot 295 high, the video button scrolls to 370.
                int offset = 0;
                foreach (var kv in indexCtrls)
                {
                    if (btn == kv.Key)
                    {
                        pnlMain.VerticalScroll.Value = offset;
                        pnlMain.VerticalScroll.Value = offset;
                    }
                    else
                        kv.Key.Selected = false;
                    offset += kv.Value.Height;
                }
            }
        }

        /// <summary>
        /// Selects the first pair whose height range holds the offset and deselects the rest. With
        /// heights 75 and 295, offset 100 fails 0..74, matches 75..369, and selects the screenshot
        /// button. An offset past the total leaves none selected.
        /// </summary>
        void OnMainPanelScroll(int scrollValue)
        {
            scrolling = true;
            int accumulate_value = 0;
            bool foundSelected = false;
            foreach (var kv in indexCtrls)
            {
                if (foundSelected)
                {
                    kv.Key.Selected = false;
                    continue;
                }
                //开始检测区段
                kv.Key.Selected = (foundSelected = scrollValue >= accumulate_value && scrollValue < (accumulate_value + kv.Value.Height));
                //累加区段值
                accumulate_value += kv.Value.Height;
            }
            scrolling = false;
        }

        void UpdateLayout()
        {
            SuspendLayout();

            // The last visible control is stretched to the panel height so scrolling can bring its
            // top edge to the panel's top.
            if (scLang.Visible)
                scLang.Height = pnlMain.Height;
            else
                scMainPanel.Height = pnlMain.Height;

            btnResetDialog.UpdateWidth();

            ResumeLayout();
        }

        void OnLanguageChanged()
        {
            this.Text = LangEx.Get("ButtonSettings");
            btnScreenshot.Text = LangEx.Get("ButtonTakeScreenshot");
            btnOutput.Text = LangEx.Get("CommOuputFolder");
            btnVideo.Text = LangEx.Get("OptionsVideo");
            btnRecording.Text = LangEx.Get("RecordRecord");
            btnStart.Text = LangEx.Get("OptionsStart");
            btnUpload.Text = LangEx.Get("ImageEditorRibbonUpload");
            btnMainPanel.Text = LangEx.Get("OptionsMainPanel");
            btnLang.Text = LangEx.Get("CommLanguage");
            btnHotkeys.Text = LangEx.Get("OptionsHotkeyEnable");
            btnResetDialog.Text = LangEx.Get("OptionsRestoreDefault");
            btnOptOk.Text = LangEx.Get("ButtonOK");
            UpdateLayout();
        }
        #endregion

        private void btnOptOk_Click(object sender, EventArgs e)
        {
            // scLang is saved even when it is hidden.
            foreach (var sc in new SettingCtrlBase[] { scOutput, scScreenshot, scVideo, scRecording, scHotkeys, scUpload, scStart, scMainPanel, scLang })
            {
                sc.SaveConfigs();
            }

            // DialogResult and the config file are set only when UpdateHotkeys returns false; tips
            // are refreshed and the form closes either way.
            if (!AdvancedCaptureForm.Instance.UpdateHotkeys())
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                AppConfig.SaveConfig();
            }
            AdvancedCaptureForm.Instance.UpdateTips();
            Close();
        }

        private void btnResetDialog_Click(object sender, EventArgs e)
        {
            // Re-enables three dialog warnings, then resets every control except scLang.
            AppConfig.CaptureShowCopyTips = true;
            AppConfig.EditorShowCloseWarning = true;
            AppConfig.RecShowHotkeyReminder = true;
            foreach (var sc in new SettingCtrlBase[] { scOutput, scScreenshot, scVideo, scRecording, scHotkeys, scUpload, scStart, scMainPanel })
            {
                sc.Reset();
            }
        }
    }
}
