/*
 * Shared base window that sets the application icon and title, can refuse closes started by the
 * user while still closing from code, and answers the Windows end-of-session query itself.
 * DisableUserClose flips the private canUserClose flag and raises EnableSafeCloseChanged.
 * OnFormClosing reads both, and DoClose re-enables closing just before it closes.
 */
using Zenvitor.ScreenCapture.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.BaseForms
{
    public class BaseForm : Form
    {
        public delegate void FormCallback();

        private IContainer components;

        private bool disableUserClose = false;
        public bool DisableUserClose
        {
            get
            {
                return disableUserClose;
            }
            set
            {
                // Only a real change updates canUserClose and raises the event, so setting the
                // same value twice fires nothing.
                if (disableUserClose != value)
                {
                    disableUserClose = value;
                    canUserClose = !value;
                    EnableSafeCloseChanged(this, EventArgs.Empty);
                }
            }
        }

        public FormWindowState StateBeforeMinimize { get; set; }

        /// <summary>
        /// Starts with an empty handler so the setter can raise it without a null check.
        /// </summary>
        public event EventHandler EnableSafeCloseChanged = (a, b) => { };
        bool canUserClose = true;
        public BaseForm() : base()
        {
            InitializeComponent();

            Icon = App.IsFreeVersion ? global::Zenvitor.ScreenCapture.Properties.Resources.screenshot_free : global::Zenvitor.ScreenCapture.Properties.Resources.screenshot;
            if (!DesignMode)
                Text = App.Name;
        }

        public void DoClose()
        {
            // Set first so OnFormClosing does not cancel the close below, even while
            // DisableUserClose is true.
            canUserClose = true;
            Close();
        }

        public void CenterToOwnerOrScreen()
        {
            // This only chooses where the form appears the next time it is shown; a hidden or
            // minimized owner falls back to centering on the screen.
            StartPosition = Owner != null && Owner.Visible && (Owner.WindowState != FormWindowState.Minimized) ?
                FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Icon = App.IsFreeVersion ? global::Zenvitor.ScreenCapture.Properties.Resources.screenshot_free : global::Zenvitor.ScreenCapture.Properties.Resources.screenshot;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Runs after base.OnFormClosing, so FormClosing subscribers see the close before this
            // check may cancel it; closes with any other CloseReason always go through.
            if (DisableUserClose && e.CloseReason == CloseReason.UserClosing)
            {
                // The assignment itself does the work: Cancel becomes true exactly when
                // canUserClose is false.
                if (e.Cancel = !canUserClose) { };
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0011)//WM_QUERYENDSESSION
            {
                // A result of 1 tells Windows the session may end, and the message skips base
                // handling.
                m.Result = (IntPtr)1;
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "BaseForm";
            this.ResumeLayout(false);

        }
    }
}
