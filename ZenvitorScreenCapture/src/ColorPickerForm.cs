/*
 * Freezes a full-screen capture behind a topmost window and lets the user pick a pixel colour from
 * it. A static ShowForm captures all screens, builds the form around that surface and runs it
 * modally. The static instance field stops a second call from opening another picker, and it is
 * cleared in finally even if the capture or the dialog throws. While the picker is open, mouse
 * moves update the current position and colour and repaint. Painting draws the frozen image,
 * crosshair, pipette icon and zoomer text, and a left or right click ends the dialog.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using log4net;

using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Properties;

namespace Zenvitor.ScreenCapture
{
    public class ColorPickerForm : CaptureForm
    {
        ILog log = LogManager.GetLogger(typeof(ColorPickerForm));

        /// <summary>
        /// Non-null only while a picker dialog is running; both ShowForm overloads check it to
        /// refuse re-entry and bring the open picker forward instead.
        /// </summary>
        private static ColorPickerForm instance;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 显示颜色获取窗口
        /// </summary>
        public static void ShowForm()
        {
            if (instance != null)
            {
                instance.BringToFront();
                return;
            }

            try
            {
                // Lets the windows uncovered by a just-closed menu or dialog repaint before the capture.
                Application.DoEvents();
                // The surface outlives the form: the inner using disposes the form first, and only
                // then is this capture released.
                using (CaptureSurface surf = CaptureHandler.CaptureFullScreen(AppConfig.CaptureIncludeCursor))
                {
                    using (instance = new ColorPickerForm(surf))
                    {
                        instance.ShowDialog();
                    }
                }
            }
            finally
            {
                instance = null;
            }
        }

        /// <summary>
        /// 显示颜色获取窗口，并做回调
        /// </summary>
        /// <param name="color"></param>
        public static bool ShowForm(ref Color color)
        {
            if (instance != null)
            {
                instance.BringToFront();
                return false;
            }

            try
            {
                Application.DoEvents();
                using (CaptureSurface surf = CaptureHandler.CaptureFullScreen(AppConfig.CaptureIncludeCursor))
                {
                    using (instance = new ColorPickerForm(surf))
                    {
                        if (instance.ShowDialog() == DialogResult.OK)
                        {
                            // The colour is written only on OK. On cancel, or when a picker is
                            // already open, the caller's value is left unchanged and false is
                            // returned.
                            color = instance.PickedColor;
                            return true;
                        }
                    }
                }
            }
            finally
            {
                instance = null;
            }
            return false;
        }

        //准心图标
        System.Drawing.Image pipette = Resources.color_picker_board;

        /// <summary>
        /// 显示 颜色获取窗口
        /// </summary>
        private ColorPickerForm(CaptureSurface surf)
            : base(surf)
        {
            InitializeComponent();

            // Spans the union of all screens so the frozen capture covers every monitor, replacing
            // the designer's ClientSize.
            this.Bounds = ScreenProcessor.GetAllScreenBounds();
            this.TopMost = true;
            InitializeZoomer();//放大镜

            this.Text = LangEx.Get("AdvancedCaptureColorPicker");
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The stored position drives the crosshair, pipette and zoomer drawn in OnPaint, which
            // Invalidate then triggers.
            mouseCurPos = e.Location;
            UpdateCurColor();

            //放大
            VerifyZoomAnimation(mouseCurPos, Rectangle.Empty, true);

            Invalidate();
        }

        protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Left click terminates the capturing.
            if (e.Button == MouseButtons.Left)
            {
                // Setting DialogResult on a modal form closes it and returns control to ShowForm;
                // a middle or other button leaves the picker open.
                DialogResult = DialogResult.OK;
            }
            else if (e.Button == MouseButtons.Right)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            if (Surf != null && Surf.Image != null)
            {
                // The capture is stretched over the whole client area, so the screen appears
                // frozen beneath the overlays.
                e.Graphics.DrawImage(Surf.Image, this.ClientRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            //准星
            if (crossLine != null)
            {
                crossLine.Draw(e.Graphics, mouseCurPos);
            }

            //取色器
            if (pipette != null)
            {
                // Places the icon with its bottom-left pixel on the cursor. With a 32-pixel-high
                // icon and the cursor at Y 100, the rectangle spans rows 69 to 100.
                e.Graphics.DrawImage(pipette, new Rectangle(mouseCurPos.X, mouseCurPos.Y - pipette.Height + 1, pipette.Width, pipette.Height));
            }

            //放大镜
            if(Zoomer!=null)
            {
                string rgbColor = ColorValueProcessor.ColorToRgb(PickedColor);
                // The zoomer shows the plain RGB string when IsRGB is set, otherwise the colour in
                // the preferred format.
                Zoomer.Draw(e.Graphics, mouseCurPos, IsRGB ? rgbColor : ColorValueProcessor.ColorToFormattedText(ColorValueProcessor.PreferredFormat, PickedColor, true), "");
            }
        }
		
		#region Form Construction
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The pipette image belongs to this form and is released with it; it is nulled so
            // OnPaint skips it afterwards.
            if (disposing && pipette != null)
            {
                pipette.Dispose();
                pipette = null;
            }
            base.Dispose(disposing);
        }
		
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPickerForm));
            this.SuspendLayout();
            // 
            // ColorPickerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ColorPickerForm";
            this.Text = "";
            this.ResumeLayout(false);
		}
		#endregion

    }
}
