/*
 * Hides and reshows the application's two windows, the AdvancedCaptureForm and ImageEditorForm
 * singletons. HideFormFast stores a window's Top by handle, and ShowFormFast uses that value to
 * bring the window back on screen if it has moved above the top edge. HideAllSelfWindows saves
 * each window's visibility, state and Top before hiding it, and ResotreAllSelfWindows applies
 * those saved values again. After RegisterForms runs, activation events keep a most-recent-last
 * list, so HideCurrentForm hides the latest active window and ShowCurrntForm shows it again, or
 * shows the capture window if there is nothing to restore. All of this state is static and has no
 * locking.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    public class FormShowProcessor
    {
        /// <summary>
        /// Entries are keyed by window handle and removed when the form is shown again.
        /// </summary>
        static Dictionary<IntPtr, int> hideFormTops = new Dictionary<IntPtr, int>();

        private FormShowProcessor()
        {
        }

        public static void ShowFormFast(Form frm)
        {
            if (frm == null)
            {
                return;
            }
            if (frm.WindowState != FormWindowState.Minimized)
            {
                int top = 0;
                // When no Top was saved, the fallback is 0.
                if (hideFormTops.ContainsKey(frm.Handle))
                {
                    top = hideFormTops[frm.Handle];
                    hideFormTops.Remove(frm.Handle);
                }

                // The saved Top is used only when the form is above the screen: hidden at 150 and
                // now at -20 gives 150, a saved -10 gives 0, and a form at Top ≥ 0 is left where
                // it is.
                if (frm.Top < 0)
                {
                    frm.Top = top >= 0 ? top : 0;
                }
            }
            frm.Show();
        }

        public static void HideFormFast(Form frm)
        {
            // A form that is already hidden is not recorded, so an earlier saved Top is kept.
            if (frm == null || !frm.Visible)
            {
                return;
            }
            if (frm.WindowState != FormWindowState.Minimized)
            {
                // Minimized forms have no Top saved.
                hideFormTops[frm.Handle] = frm.Top;
            }
            frm.Hide();
        }

        /// <summary>
        /// Immutable snapshot of one form, taken before it is hidden.
        /// </summary>
        class FormState 
        {
            public Form SavedForm
            {
                get;
                private set;
            }
            public bool Visible
            {
                get;
                private set;
            }
            public FormWindowState State 
            {
                get;
                private set;
            }
            public int Top
            {
                get;
                private set;
            }
            public FormState(Form frm, bool visible, FormWindowState state, int top) 
            {
                SavedForm = frm;
                Visible = visible;
                State = state;
                Top = top;
            }
        }
        /// <summary>
        /// Holds the snapshots from the last HideAllSelfWindows; activedSelfForms is in activation
        /// order with the newest last, and lastHideForm is the form hidden by HideCurrentForm.
        /// </summary>
        static List<FormState> states = new List<FormState>();
        static List<Form> activedSelfForms = new List<Form>();
        static Form lastHideForm = null;

        public static void HideAllSelfWindows() 
        {
            // Each call replaces the previous snapshot; Visible is read before hiding, so the
            // snapshot holds the state before the hide.
            states.Clear();
            states.Add(new FormState(AdvancedCaptureForm.Instance, AdvancedCaptureForm.Instance.Visible, AdvancedCaptureForm.Instance.WindowState, AdvancedCaptureForm.Instance.Top));
            states.Add(new FormState(ImageEditorForm.Instance, ImageEditorForm.Instance.Visible, ImageEditorForm.Instance.WindowState, ImageEditorForm.Instance.Top));
            HideFormFast(AdvancedCaptureForm.Instance);
            HideFormFast(ImageEditorForm.Instance);
            // X takes the windows off and the windows under them repaint before the screen is captured.
            Application.DoEvents();
            Thread.Sleep(100);
            Application.DoEvents();
        }
        
        // restore form state and z-order in windows
        public static void ResotreAllSelfWindows(bool notRestoreMainCapWin = false, bool ingoreCurVisible = false) 
        {
            // Forms are restored in snapshot order, capture window first; each visible form in
            // Normal state is sent to the back in that order, so the image editor ends up below
            // the capture window.
            foreach (FormState fs in states)
            {
                // ingoreCurVisible skips forms already shown again since the hide, and
                // notRestoreMainCapWin leaves the capture window as it is.
                if (ingoreCurVisible && fs.SavedForm.Visible)   
                {
                    continue;
                }
                else if (notRestoreMainCapWin && fs.SavedForm == AdvancedCaptureForm.Instance)
                {
                    continue;
                }
                RestoreFormState(fs);
            }

        }

        static void RestoreFormState(FormState fs) 
        {
            if (fs != null && fs.SavedForm != null)
            {
                if (fs.State != FormWindowState.Minimized)
                {
                    fs.SavedForm.Top = fs.Top; // to show in original position
                }
                // Setting Visible also re-hides a form that was hidden when the snapshot was
                // taken.
                fs.SavedForm.Visible = fs.Visible;

                if (fs.SavedForm.Visible && fs.SavedForm.WindowState == FormWindowState.Normal)
                {
                    fs.SavedForm.SendToBack();
                }
            }
        }

        public static void RegisterForms() 
        {
            // The activation list stays empty until this runs, so HideCurrentForm does nothing
            // before it.
            AdvancedCaptureForm.Instance.Activated += OnSelfFormActivated;
            AdvancedCaptureForm.Instance.VisibleChanged += OnSelfFormVisibleChanged;
            ImageEditorForm.Instance.Activated += OnSelfFormActivated;
            ImageEditorForm.Instance.VisibleChanged += OnSelfFormVisibleChanged;
        }

        static void OnSelfFormActivated(object sender, EventArgs e) 
        {
            Form frm = sender as Form;
            if (frm != null)
            {
                int cntForm = activedSelfForms.Count;
                // Moves the form to the end: with [A, B], activating A gives [B, A]; activating
                // the form that is already last changes nothing.
                if (cntForm <= 0 || !activedSelfForms[cntForm-1].Equals(frm))
                {
                    activedSelfForms.Remove(frm);
                    activedSelfForms.Add(frm);
                }
            }
        }

        static void OnSelfFormVisibleChanged(object sender, EventArgs e) 
        {
            Form frm = sender as Form;
            // Hidden forms leave the list, so HideCurrentForm only chooses forms that are still
            // visible.
            if (frm != null && !frm.Visible)
            {
                activedSelfForms.Remove(frm);
            }
        }

        public static void ShowCurrntForm() 
        {
            // Falls back to the capture window when HideCurrentForm hid nothing or that form has
            // already been shown again.
            if (lastHideForm == null || lastHideForm.Visible)
            {
                FormShowProcessor.ShowFormFast(AdvancedCaptureForm.Instance);
                AdvancedCaptureForm.Instance.BringToFront();
            }
            else
            {
                FormShowProcessor.ShowFormFast(lastHideForm);
                lastHideForm.BringToFront();
            }
            // Cleared so the next call falls back to the capture window unless another form is
            // hidden first.
            lastHideForm = null;
        }

        public static void HideCurrentForm() 
        {
            int cntForm = activedSelfForms.Count;
            if (cntForm > 0)
            {
                Form frm = activedSelfForms[cntForm - 1];
                // The form is removed before Hide; the VisibleChanged handler then finds nothing
                // left to remove.
                activedSelfForms.RemoveAt(cntForm-1);
                if (frm != null)
                {
                    // Plain Hide is used rather than HideFormFast, so no Top is saved for this
                    // form.
                    frm.Hide();
                    lastHideForm = frm;
                }
            }
        }
    }
}
