/*
 * Rectangle-selection capture that pairs the editable canvas with a separate owned
 * SelectRgionSettingForm for editing the rectangle. SelectedRegion and EvenValueOnly only forward
 * to that form, so it holds the values. Canvas changes on the surface are copied into the form,
 * and edits in the form raise SelectedRegionChanged, which pushes a non-empty rectangle back to
 * the surface and repositions the panel. The panel is visible in the EDITING state and hidden
 * while CAPTURING or resizing. Its close button returns to CAPTURING and its OK button ends the
 * dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Zenvitor.ScreenCapture.Drawing;
using System.Drawing.Imaging;

namespace Zenvitor.ScreenCapture.Forms
{
    public class CaptureFormSelRegion : CaptureFormEditable
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Records whether Show has already been called, since the first display needs Show(this)
        /// and later ones only toggle Visible.
        /// </summary>
        private bool settingFormShowed = false;
        /// <summary>
        /// Created with this form and closed in OnClosed, so it never outlives it.
        /// </summary>
        private SelectRgionSettingForm regionSettingForm = new SelectRgionSettingForm();
        public Rectangle SelectedRegion
        {
            get
            {
                return this.regionSettingForm.SelectedRegion;
            }
            set
            {
                this.regionSettingForm.SelectedRegion = value;
            }
        }
        public bool EvenValueOnly
        {
            get
            {
                return this.regionSettingForm.EvenValueOnly;
            }
            set
            {
                this.regionSettingForm.EvenValueOnly = value;
            }
        }

        public CaptureFormSelRegion(CaptureSurface surf, List<Processors.WindowDetails> winDetails)
            : base(surf, winDetails)
        {
            this.InitializeComponent();

            this.Font = GloableConfig.Fonts.Font12;

            // A white brush at alpha 51 of 255, about 20% opacity, is installed as the surface's
            // drawing mask.
            surf.drawingMaskBrush = new SolidBrush(Color.FromArgb(51, 255, 255, 255));

            surf.UseDrawingMask = true;

            this.SetBoundsToWholeScreen();

            // Seeds the setting form with the surface's current canvas rectangle before its events
            // are bound.
            this.SelectedRegion = surf.CanvasRectangle;

            // Making this form the owner keeps the panel above it and ties it to this form's
            // lifetime.
            this.regionSettingForm.Owner = this;
            this.regionSettingForm.Visible = false;
            
            this.BindSettingFormEvents();
        }

        protected override void OnClosed(EventArgs e)
        {
            this.regionSettingForm.Close();
            base.OnClosed(e);
        }

        protected override void OnCurrentCaptureStateChanged()
        {
            base.OnCurrentCaptureStateChanged();
            if (this.CurrentCaptureState == CaptureState.CAPTURING)
            {
                this.regionSettingForm.Visible = false;
            }
            else if (this.CurrentCaptureState == CaptureState.EDITING)
            {
                if (!this.settingFormShowed)
                {
                    // Show(this) is used only once; after that, visibility is toggled, because the
                    // panel stays created.
                    this.regionSettingForm.Show(this);
                    this.settingFormShowed = true;
                }
                else
                {
                    this.regionSettingForm.Visible = true;
                }
            }
        }

        protected override void OnSurfaceCanvasRectChanged()
        {
            base.OnSurfaceCanvasRectChanged();

            // Copies every canvas change from the surface into the setting form, so its fields
            // follow mouse edits.
            this.SelectedRegion = this.surf.CanvasRectangle;
        }

        protected override void OnSurfaceCanvasResizing(bool reszing)
        {
            // Hides the panel while the canvas is being resized and shows it again when resizing
            // ends.
            this.regionSettingForm.Visible = !reszing;
        }

        #region Private Methods

        private void BindSettingFormEvents()
        {
            this.regionSettingForm.SelectedRegionChanged += new EventHandler(OnSelectedRegionChanged);
            // Closing the panel does not close the capture; it returns to the CAPTURING state,
            // which hides the panel.
            this.regionSettingForm.CloseButtonClicked += delegate(object param, EventArgs e)
                {
                    this.CurrentCaptureState = CaptureState.CAPTURING;
                };
            this.regionSettingForm.OkButtonClicked += delegate(object param, EventArgs e)
                {
                    this.DialogResult = DialogResult.OK;
                };
        }

        private void UpdateSettingPanelLocation()
        {
            Rectangle rect = this.surf.CanvasRectangle;

            // Centres the panel horizontally on the canvas and clamps it at 0: a canvas at left
            // 100 and width 200 with a 300-wide panel gives 100 + 100 - 150 = 50.
            int left = rect.Left + rect.Width / 2 - this.regionSettingForm.Width / 2;
            this.regionSettingForm.Left = left < 0 ? 0 : left;

            // Tries below the canvas with a 3-pixel gap, then above it, and finally places the
            // panel just inside the canvas's top edge when neither fits within this form.
            if (rect.Bottom + 3 + this.regionSettingForm.Height <= this.Bottom)
            {
                this.regionSettingForm.Top = rect.Bottom + 3;
            }
            else if (rect.Top - 3 - this.regionSettingForm.Height >= this.Top)
            {
                this.regionSettingForm.Top = rect.Top - 3 - this.regionSettingForm.Height;
            }
            else
            {
                this.regionSettingForm.Top = rect.Top + 3;
            }
        }

        private void OnSelectedRegionChanged(object sender, EventArgs e)
        {
            Rectangle selRect = this.SelectedRegion;
            // A zero or negative width or height from the panel is ignored, so the surface never
            // receives an empty canvas.
            if (selRect.Width > 0 && selRect.Height > 0)
            {
                this.surf.SetCanvasRect(this.SelectedRegion);
                this.UpdateSettingPanelLocation();
            }
        }


        #endregion

        #region Win code generated

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CaptureFormSelRegion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(684, 262);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "CaptureFormSelRegion";
            this.Text = "CaptureFormSelRegion";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
