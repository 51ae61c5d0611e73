/*
 * A ribbon panel with two buttons: smooth blur and pixelate. Each button opens an intensity dialog
 * limited to 1..20, and on OK stores the result in BlurRadius or PixelSize. Those properties raise
 * change notifications. OnBindProperties links them both ways to the edit surface's BLUR_RADIUS
 * and PIXEL_SIZE fields, so a value chosen in a dialog reaches the surface. Captions, tooltips and
 * button images are applied on load and again whenever the language changes.
 */
namespace Zenvitor.ScreenCapture.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Zenvitor.ScreenCapture.ResourceMgr;
    using Zenvitor.ScreenCapture.Drawing;
    using Size = System.Drawing.Size;

    public class RibbonPanelBlurNew : RibbonPanelNew
    {
        private int blurRadius = 5;
        private int pixelSize = 4;

        private IContainer components = null;
        private SelectRegionButton btnSmooth;
        private SelectRegionButton btnPixelate;

        /// <summary>
        /// This property hides the base Visible rather than overriding it. Only assignments made
        /// through a RibbonPanelBlurNew reference update the buttons; assignments through a
        /// base-type reference do not.
        /// </summary>
        public new bool Visible
        {
            get { return base.Visible; }
            set
            {
                if (base.Visible != value)
                {
                    base.Visible = value;
                    this.OnVisibleChanged();
                }
            }
        }

        public int BlurRadius
        {
            get { return this.blurRadius; }
            set
            {
                if (blurRadius != value)
                {
                    this.blurRadius = value;
                    // The string passed here must match the property name given to the binding in
                    // OnBindProperties.
                    this.RaisePropertyChanged("BlurRadius");
                }
            }
        }

        public int PixelSize
        {
            get { return this.pixelSize; }
            set
            {
                if (pixelSize != value)
                {
                    this.pixelSize = value;
                    this.RaisePropertyChanged("PixelSize");
                }
            }
        }

        public RibbonPanelBlurNew()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLanguageChanged();
        }

        protected override void OnBindProperties(EditSurface surf)
        {
            base.OnBindProperties(surf);

            if (surf != null)
            {
                var validator = new EditingSurfaceValidator(surf);

                // The names "BlurRadius" and "PixelSize" are passed as strings, so they must stay
                // identical to the property names.
                var fieldBindingBlurRadius = new BidirectionalBinding(this, "BlurRadius", surf.FieldAggregator.GetField(FieldType.BLUR_RADIUS), "Value", validator);
                var fieldBindingBlurMode = new BidirectionalBinding(this, "PixelSize", surf.FieldAggregator.GetField(FieldType.PIXEL_SIZE), "Value", validator);
            }
        }

        protected override void OnLanguageChanged()
        {
            this.TitleText = LangEx.Get("PaintEditBlur");
            btnSmooth.Text = LangEx.Get("PaintEditBlurSmooth");
            btnPixelate.Text = LangEx.Get("PaintEditBlurPixelate");
            btnPixelate.SetToolTip(LangEx.Get("PaintEditBlurPixelate"));
            btnSmooth.SetToolTip(LangEx.Get("PaintEditBlurSmooth"));

            // The images are applied here because the designer leaves ImageSize at 0x0 and all
            // images null.
            this.UpdateLayout();
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();
            btnSmooth.ImageSize = DpiProcessor.GetScaledSize(32, 32);
            // The same image is used for the normal, hover and down states.
            btnSmooth.SetImage(ResourceAdv.smoothblur32, ResourceAdv.smoothblur32, ResourceAdv.smoothblur32);
            btnPixelate.ImageSize = DpiProcessor.GetScaledSize(32, 32);
            btnPixelate.SetImage(ResourceAdv.pixelate32, ResourceAdv.pixelate32, ResourceAdv.pixelate32);
            this.ResumeLayout();
        }

        private void btnSmooth_WholeClick(object sender, EventArgs e)
        {
            using (var dlg = new BlurIntensityForm())
            {
                dlg.MinValue = 1;
                dlg.MaxValue = 20;
                dlg.Value = this.BlurRadius;
                dlg.Text = LangEx.Get("PaintEditBlurSmooth");
                dlg.Desc = LangEx.Get("Intensity");
                // The value is written back only when the dialog returns OK; cancelling keeps the
                // current radius. The setter then notifies only if the value actually changed.
                if (dlg.ShowDialog(this.OwnerForm) == DialogResult.OK)
                {
                    this.BlurRadius = dlg.Value;
                }
            }
        }

        private void Pixelate_WholeClick(object sender, EventArgs e)
        {
            using (var dlg = new BlurIntensityForm())
            {
                dlg.MinValue = 1;
                dlg.MaxValue = 20;
                dlg.Value = this.PixelSize;
                dlg.Text = LangEx.Get("PaintEditBlurPixelate");
                dlg.Desc = LangEx.Get("Intensity");
                if (dlg.ShowDialog(this.OwnerForm) == DialogResult.OK)
                {
                    this.PixelSize = dlg.Value;
                }
            }
        }

        private void OnVisibleChanged()
        {
            // The chained assignment gives both buttons the panel's visibility.
            this.btnSmooth.Visible = btnPixelate.Visible = this.Visible;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the two buttons sit side by side, with a 96 DPI auto-scale base.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RibbonPanelBlurNew));
            this.btnSmooth = new SelectRegionButton();
            this.btnPixelate = new SelectRegionButton();
            this.SuspendLayout();
            // 
            // btnSmooth
            // 
            this.btnSmooth.Check = false;
            this.btnSmooth.DownArrowImage = (Image)resources.GetObject("btnSmooth.DownArrowImage");
            this.btnSmooth.DownImage = null;
            this.btnSmooth.DropDownMenu = null;
            this.btnSmooth.DropDownRect = new Rectangle(0, 37, 60, 60);
            this.btnSmooth.HoverArrowImage = (Image)resources.GetObject("btnSmooth.HoverArrowImage");
            this.btnSmooth.HoverImage = null;
            this.btnSmooth.ImageSize = new Size(0, 0);
            this.btnSmooth.IsSelected = false;
            this.btnSmooth.Location = new Point(10, 14);
            this.btnSmooth.Name = "btnSmooth";
            this.btnSmooth.NormalArrowImage = (Image)resources.GetObject("btnSmooth.NormalArrowImage");
            this.btnSmooth.NormalImage = null;
            this.btnSmooth.ShowArrow = false;
            this.btnSmooth.Size = new Size(60, 60);
            this.btnSmooth.TabIndex = 0;
            this.btnSmooth.WholeClick += new EventHandler(this.btnSmooth_WholeClick);
            // 
            // btnPixelate
            // 
            this.btnPixelate.Check = false;
            this.btnPixelate.DownArrowImage = (Image)resources.GetObject("btnPixelate.DownArrowImage");
            this.btnPixelate.DownImage = null;
            this.btnPixelate.DropDownMenu = null;
            this.btnPixelate.DropDownRect = new Rectangle(0, 37, 65, 60);
            this.btnPixelate.HoverArrowImage = (Image)resources.GetObject("btnPixelate.HoverArrowImage");
            this.btnPixelate.HoverImage = null;
            this.btnPixelate.ImageSize = new Size(0, 0);
            this.btnPixelate.IsSelected = false;
            this.btnPixelate.Location = new Point(80, 14);
            this.btnPixelate.Name = "btnPixelate";
            this.btnPixelate.NormalArrowImage = (Image)resources.GetObject("btnPixelate.NormalArrowImage");
            this.btnPixelate.NormalImage = null;
            this.btnPixelate.ShowArrow = false;
            this.btnPixelate.Size = new Size(65, 60);
            this.btnPixelate.TabIndex = 1;
            this.btnPixelate.WholeClick += new EventHandler(this.Pixelate_WholeClick);
            // 
            // RibbonPanelBlurNew
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(this.btnPixelate);
            this.Controls.Add(this.btnSmooth);
            this.Name = "RibbonPanelBlurNew";
            this.Size = new Size(181, 128);
            this.ResumeLayout(false);
        }
    }
}
