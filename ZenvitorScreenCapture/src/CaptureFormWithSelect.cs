/*
 * Shows a full-screen capture form whose editing surface carries a floating QuickEditSelectTool
 * toolbar that ends the dialog. The constructor builds the toolbar hidden on the surface inherited
 * from CaptureFormEditable, then enters the EDITING state. State changes show or hide the toolbar,
 * and canvas moves or resizes reposition or hide it. The toolbar's Finished and Canceled events
 * and the Escape key set DialogResult, which closes the form when it runs as a modal dialog. With
 * FreeSelectable, Escape in EDITING instead returns to CAPTURING so a new region can be selected.
 */
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Zenvitor.ScreenCapture
{
    public class CaptureFormWithSelect : CaptureFormEditable
    {
        public bool FreeSelectable { get; set; }
        QuickEditSelectTool operToolbar;
        private IContainer components;

        log4net.ILog log = log4net.LogManager.GetLogger(typeof(CaptureFormWithSelect));

        #region Constructors

        public CaptureFormWithSelect(CaptureSurface surf, List<WindowDetails> winDetails)
            : base(surf, winDetails)
        {
            InitializeComponent();
            // Surf comes from the base constructor. The toolbar is built before
            // CurrentCaptureState is assigned because ShowToolbar, reached from
            // OnCurrentCaptureStateChanged, uses operToolbar without a null check.
            this.CreateToolbar();

            this.Bounds = ScreenProcessor.GetAllScreenBounds();

            CurrentCaptureState = CaptureState.EDITING;

            if (!this.DesignMode)
            {
                this.Text = App.Name;
            }
        }

        #endregion

        #region Event Handlers

        protected override bool OnKeyMsg(ref Message msg, Keys keyData)
        {
            // Only Escape is reported as handled (true); every other key returns false.
            bool finishMsg = false;
            if (keyData == Keys.Escape)
            {
                if (FreeSelectable && CurrentCaptureState == CaptureState.EDITING)
                {
                    CurrentCaptureState = CaptureState.CAPTURING;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                finishMsg = true;
            }
            return finishMsg;
        }

        #endregion

        #region Surface Event Handlers 

        protected override void OnSurfaceCanvasRectChanged()
        {
            UpdateToolbarLocation();
        }

        /// <summary>
        /// The toolbar is hidden only while both flags are true. Any other combination shows it
        /// again and recomputes its position.
        /// </summary>
        protected override void OnSurfaceCanvasResizing(bool reszing, bool changing)
        {
            ShowToolbar(!(reszing && changing));
        }

        #endregion

        #region Private helper Classes/Methods

        protected override void OnCurrentCaptureStateChanged()
        {
            base.OnCurrentCaptureStateChanged();
            // States other than CAPTURING and EDITING leave the toolbar as it is.
            switch (CurrentCaptureState)
            {
                case CaptureState.CAPTURING:
                    this.Surf.DrawingMode = DrawingModes.None;
                    ShowToolbar(false);
                    break;
                case CaptureState.EDITING:
                    ShowToolbar(true);
                    break;
            }
        }

        private void OnScreenshotToolbarFinished(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void OnScreenshotToolbarCanceled(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        #endregion

        #region Control Methods

        private void CreateToolbar()
        {
            operToolbar = new QuickEditSelectTool();
            operToolbar.Visible = false;
            operToolbar.Surf = this.Surf;
            this.Surf.Controls.Add(operToolbar);
            operToolbar.Finished += this.OnScreenshotToolbarFinished;
            operToolbar.Canceled += this.OnScreenshotToolbarCanceled;
        }

        private void ShowToolbar(bool show)
        {
            this.operToolbar.Visible = show;
            
            if (show)
            {
                this.UpdateToolbarLocation();
                this.operToolbar.BringToFront();
            }
        }

        private void UpdateToolbarLocation()
        {
            this.SuspendLayout();
            int interval = DpiProcessor.GetScaledValue(4, ScaleXY.Y);

            Rectangle rcCanvas = Surf.CanvasRectangle;
            Rectangle rcScreen = ScreenProcessor.GetControlInsideScreenBounds(operToolbar, true);
            // Placement prefers the outside of the canvas's right edge, then the outside of its
            // left edge, and otherwise sits inside the right edge. The fit tests use
            // QuickEditOperTool.WideWidth, while the left placement uses the toolbar's own Width.
            // Example: with canvas Right 1800, screen Right 1920 and a WideWidth of 100, 1800 + 4
            // + 100 = 1904 fits, so Left becomes 1804 and Inverse is false.
            if (rcCanvas.Right + interval + QuickEditOperTool.WideWidth <= rcScreen.Right)
            {
                operToolbar.Left = rcCanvas.Right + interval;
                operToolbar.Inverse = false;
            }
            else if (rcCanvas.Left - interval - QuickEditOperTool.WideWidth >= rcScreen.Left)
            {
                operToolbar.Left = rcCanvas.Left - interval - operToolbar.Width;
                operToolbar.Inverse = true;
            }
            else
            {
                operToolbar.Left = rcCanvas.Right - interval - operToolbar.Width;
                operToolbar.Inverse = true;
            }
            // The toolbar's bottom lines up with the canvas bottom unless that would put its top
            // above 0, in which case its top lines up with the canvas top.
            if (rcCanvas.Bottom - operToolbar.Height >= 0)
            {
                operToolbar.Top = rcCanvas.Bottom - operToolbar.Height;
            }
            else
            {
                operToolbar.Top = rcCanvas.Top;
            }
            operToolbar.Refresh();
            this.ResumeLayout();
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureFormWithSelect));
            this.SuspendLayout();
            // 
            // CaptureFormWithSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(620, 493);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "CaptureFormWithSelect";
            this.ShowIcon = false;
            this.Text = "CaptureFormWithSelect";
            this.ResumeLayout(false);

        }
        #endregion

        
    }
}
