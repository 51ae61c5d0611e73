/*
 * Extends the editable capture form with a floating settings panel that shows and edits the
 * selection in all-screen coordinates. Canvas changes on the surface are copied into the panel's
 * SelectedRegion, and region edits in the panel come back through SelectedRegionChanged to resize
 * the canvas and move the panel next to it. The panel appears on entering editing and hides on
 * returning to capturing or while the canvas is being resized. Its close button sends the form
 * back to capturing, and its OK button ends the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture
{
    public class CaptureFormSelRegion : CaptureFormEditable
    {
        private SelectRgionSettingForm regionSettingForm = new SelectRgionSettingForm();
        private bool settingFormShowed = false;

        public Rectangle SelectedRegion
        {
            get
            {
                return regionSettingForm.SelectedRegion;
            }
            set
            {
                regionSettingForm.SelectedRegion = value;
            }
        }
        public bool EvenValueOnly
        {
            get
            {
                return regionSettingForm.EvenValueOnly;
            }
            set
            {
                regionSettingForm.EvenValueOnly = value;
            }
        }

        public CaptureFormSelRegion(CaptureSurface surf, List<WindowDetails> winDetails)
            : base(surf, winDetails)
        {
            InitializeComponent();

            this.Bounds = ScreenProcessor.GetAllScreenBounds();

            // A translucent white brush (alpha 51 of 255) is given to the surface as its drawing
            // mask, and the mask is enabled.
            surf.drawingMaskBrush = new SolidBrush(Color.FromArgb(51, 255, 255, 255));
            surf.UseDrawingMask = true;

            // The panel starts with the canvas rectangle converted from client to all-screen
            // coordinates.
            this.SelectedRegion = ScreenProcessor.ClientToAllScreen(surf.CanvasRectangle);

            regionSettingForm.Owner = this;
            regionSettingForm.Visible = false;

            BindSettingFormEvents();
        }

        protected override void OnClosed(EventArgs e)
        {
            this.regionSettingForm.Close();
            base.OnClosed(e);
        }

        protected override void OnCurrentCaptureStateChanged()
        {
            base.OnCurrentCaptureStateChanged();

            if (CurrentCaptureState == CaptureFormEditable.CaptureState.CAPTURING)
            {
                regionSettingForm.Visible = false;
            }
            else if (CurrentCaptureState == CaptureFormEditable.CaptureState.EDITING)
            {
                // The first time, the panel is shown with this form as owner; later entries only
                // make it visible again.
                if (!settingFormShowed)
                {
                    regionSettingForm.Show(this);
                    settingFormShowed = true;
                }
                else
                {
                    regionSettingForm.Visible = true;
                }
                // The panel's window is older than the overlay's; without a window manager (X11) owning
                // it does not keep it above, so it is raised here.
                regionSettingForm.BringToFront();
            }
        }
        protected override void OnSurfaceCanvasRectChanged()
        {
            base.OnSurfaceCanvasRectChanged();

            this.SelectedRegion = ScreenProcessor.ClientToAllScreen(Surf.CanvasRectangle);
        }


        protected override void OnSurfaceCanvasResizing(bool reszing, bool changing)
        {
            // Hidden only while a resize is in progress (true, true); the start and end messages
            // show it again.
            regionSettingForm.Visible = !(reszing && changing);
        }

        private void BindSettingFormEvents()
        {
            regionSettingForm.SelectedRegionChanged += new EventHandler(this.OnSelectedRegionChanged);
            regionSettingForm.CloseButtonClicked += (a, b) =>
            {
                CurrentCaptureState = CaptureFormEditable.CaptureState.CAPTURING;
            };
            regionSettingForm.OkButtonClicked += (a, b) =>
            {
                DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// Centres the panel horizontally on the canvas with a 3-pixel gap below it; if it would
        /// reach the client bottom it goes above the canvas, and if neither fits it overlaps the
        /// canvas top. Example: canvas (100, 100, 400, 300), panel 300 × 40 on a 1080-pixel-high
        /// client gives left = 100 + 200 - 150 = 150 and top = 403. Left is then clamped to the
        /// client edges and the point converted to screen coordinates, since the panel is its own
        /// window.
        /// </summary>
        private void UpdateSettingPanelLocation()
        {
            Rectangle rect = Surf.CanvasRectangle;
            int left = rect.Left + rect.Width / 2 - regionSettingForm.Width / 2;
            int top = rect.Top + 3;

            if (rect.Bottom + 3 + regionSettingForm.Height < this.ClientRectangle.Bottom)
            {
                top = rect.Bottom + 3;
            }
            else if (rect.Top - 3 - regionSettingForm.Height > this.ClientRectangle.Top)
            {
                top = rect.Top - 3 - regionSettingForm.Height;
            }
            left = left + regionSettingForm.Width > this.ClientRectangle.Right ? this.ClientRectangle.Right - regionSettingForm.Width : left;
            left = left < this.ClientRectangle.Left ? this.ClientRectangle.Left : left;

            Point pt = new Point(left, top);
            regionSettingForm.Location = this.PointToScreen(pt);
        }

        private void OnSelectedRegionChanged(object sender, EventArgs e)
        {
            // Edits with zero or negative width or height are ignored; valid ones are converted
            // back to client coordinates for the surface canvas.
            if(this.SelectedRegion.Width > 0)
            {
                if(this.SelectedRegion.Height > 0)
                {
                    Surf.SetCanvasRect(ScreenProcessor.AllScreenToClient(this.SelectedRegion));
                    this.UpdateSettingPanelLocation();
                }
            }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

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
            // As in CaptureFormWithEdit: under Mono a borderless form that shows an icon never gets its own painting on
            // screen, so the overlay stayed blank until the selection was made.
            this.ShowIcon = false;
            this.Text = "CaptureFormSelRegion";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
