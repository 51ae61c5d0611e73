/*
 * A ribbon-style control whose top panel holds a File orb button and a row of header buttons, with
 * one button per tab. The bottom panel stacks all tab bodies, but only one is visible at a time.
 * Selecting a header button makes its tab visible, hides the others, and reports every tab to
 * TabsHandler. OnPaint draws an outline with a notch around the selected header. Layout is redone
 * whenever the header height, orb text, tab titles, language or size change. OperHandler and
 * OwnerForm must be set before the control loads, because they are handed to the orb menu only in
 * OnLoad.
 */
namespace Zenvitor.ScreenCapture.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using log4net;
    using Zenvitor.ScreenCapture.Drawing;
    using Zenvitor.ScreenCapture.Processors;
    using System.ComponentModel;

    public class RibbonNew : UserControl
    {
        ILog log = LogManager.GetLogger(typeof(RibbonNew));
        /// <summary>
        /// Each tab is stored with its header button. List order is the index ShowTab uses.
        /// </summary>
        List<Tuple<RibbonTabNew, FlatButton>> tabs = new List<Tuple<RibbonTabNew, FlatButton>>();
        RibbonOrbNew orb = new RibbonOrbNew();
        private FlatButton selectedButton;
        private readonly Pen borderPen = new Pen(Color.FromArgb(239, 243, 250));

        /// <summary>
        /// Height of the header strip in pixels; the outline's horizontal edge is drawn at this y.
        /// </summary>
        private int headerHeight = 26;

        private IContainer components = null;
        private FlatButton btnOrb;
        private Panel pnlTop;
        private Panel pnlBottom;

        public Form OwnerForm { get; set; }

        public bool Minimized { get; set; }

        public Action<EditorOperation> OperHandler { get; set; }

        public Action<RibbonTabNew> TabsHandler { get; set; }

        public int HeaderHeight
        {
            get { return headerHeight; }
            set
            {
                if (headerHeight != value)
                {
                    headerHeight = value;
                    UpdateLayout();
                }
            }
        }

        public string OrbText
        {
            get { return btnOrb.TextStr; }
            set
            {
                if (btnOrb.TextStr != value)
                {
                    btnOrb.TextStr = value;
                    UpdateLayout();
                }
            }
        }

        public RibbonNew()
        {
            InitializeComponent();
            // Double buffering with user painting avoids flicker when the outline is redrawn on
            // every selection change.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            this.Padding = new Padding(1);

            OnLanguageChanged();
            LanguageProcessor.LanguageChanged += OnLanguageChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            UpdateLayout();
            this.SizeChanged += (a, b) =>
            {
                UpdateLayout();
            };
            ShowTab(0);
            // The orb receives these values only here; if they are assigned after load, the orb
            // keeps the old ones.
            orb.OperHandler = OperHandler;
            orb.OwnerForm = OwnerForm;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (this.selectedButton != null)
            {
                // The button's coordinates are relative to pnlTop, so pnlTop.Left is added to
                // convert them to ribbon coordinates.
                int lf = selectedButton.Left + pnlTop.Left;
                int rt = selectedButton.Right + pnlTop.Left;
                // The outline runs along the header line, up and over the selected button, back
                // down, and then around the body. This leaves the bottom of the selected header
                // open. For example, with the button at 100..160 in pnlTop, pnlTop.Left 1 and a
                // header of 26, the notch goes (101,26)-(101,0)-(161,0)-(161,26).
                var pts = new[]
                {
                    new Point(0, headerHeight),
                    new Point(lf, headerHeight),
                    new Point(lf, 0),
                    new Point(rt, 0),
                    new Point(rt, headerHeight),
                    new Point(this.Width - 1, headerHeight),
                    new Point(this.Width - 1, this.Height - 1),
                    new Point(0, this.Height - 1),
                    new Point(0, headerHeight)
                };
                e.Graphics.DrawLines(borderPen, pts);
            }
        }

        public void OnEditingSurfaceChanged(EditSurface oldEditingSurf, EditSurface newEditingSurf)
        {
            orb.OnEditingSurfaceChanged(oldEditingSurf, newEditingSurf);
        }

        public void AddTab(RibbonTabNew tab, bool relayout = false)
        {
            // A null tab, or one already added, is ignored.
            if (tab == null) return;
            foreach (var t in tabs)
            {
                if (t.Item1 == tab) return;
            }

            var btn = tab.Button;
            btn.Selected += OnButtonSelected;
            btn.Dock = DockStyle.Left;
            tab.TitleTextChanged += onTabTitleTextChanged;
            tab.Dock = DockStyle.Fill;
            tabs.Add(new Tuple<RibbonTabNew, FlatButton>(tab, btn));
            pnlTop.Controls.Add(btn);
            // Left-docked controls are laid out from the back of the z-order. Bringing each new
            // button to the front places it to the right of the orb and of earlier tabs.
            btn.BringToFront();
            pnlBottom.Controls.Add(tab);
            // Callers can leave relayout false while adding many tabs; OnLoad and later triggers
            // lay them out anyway.
            if (relayout)
                UpdateLayout();
        }

        public void ShowTab(int index)
        {
            // An out-of-range index is ignored.
            if (index >= 0 && index < tabs.Count)
            {
                tabs[index].Item2.IsSelected = true;
            }
        }

        private void OnButtonSelected(object sender, EventArgs e)
        {
            var btn = sender as FlatButton;
            if (btn != null)
            {
                this.selectedButton = btn;
                foreach (var t in tabs)
                {
                    t.Item1.Visible = btn == t.Item2;
                    t.Item2.IsSelected = t.Item2 == btn;
                    // TabsHandler is called once for every tab, after that tab's visibility has
                    // been set, not only for the newly selected one.
                    TabsHandler?.Invoke(t.Item1);
                }
            }

            this.Invalidate();
        }

        private void onTabTitleTextChanged(object sender, EventArgs e)
        {
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            // With a HeaderHeight of 26 and padding 1, pnlTop is 24 high. pnlBottom is docked at
            // the bottom with height Height-26-1, so its top lands exactly at y = HeaderHeight.
            pnlTop.Height = HeaderHeight - 1 - this.Padding.Top;
            pnlBottom.Height = this.Height - HeaderHeight - this.Padding.Bottom;

            // Header widths depend on the text and font, so they are recomputed after any language
            // or title change.
            btnOrb.UpdateWidth();

            foreach (var tab in tabs)
            {
                tab.Item2.UpdateWidth();
            }
            this.Invalidate();
        }

        private void btnOrb_Click(object sender, EventArgs e)
        {
            orb.ShowOnDropDown(this.PointToScreen(new Point(btnOrb.Left, btnOrb.Bottom)));
            orb.Focus();
        }

        private void OnLanguageChanged()
        {
            UpdateLayout();
        }

        private void RepeateCapture()
        {
            if (CaptureProcessor.CanRepeatLast && AdvancedCaptureForm.Instance.LastCaptureParams != null)
            {
                // The last capture's mode is reused, but the output is always sent to the image
                // editor.
                var param = new CaptureParams(AdvancedCaptureForm.Instance.LastCaptureParams.Mode, CaptureOutputType.ImageEditor);
                CaptureProcessor.ScreenCapture(OwnerForm, param);
            }
        }

        private void DoCapture(CaptureMode mode)
        {
            var param = new CaptureParams(mode, CaptureOutputType.ImageEditor);
            CaptureProcessor.ScreenCapture(OwnerForm, param);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing from the processor's LanguageChanged event stops it from calling
                // back into this disposed control.
                LanguageProcessor.LanguageChanged -= OnLanguageChanged;
                borderPen.Dispose();
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.btnOrb = new FlatButton();
            this.pnlBottom = new Panel();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = Color.Transparent;
            this.pnlTop.Controls.Add(this.btnOrb);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(852, 26);
            this.pnlTop.TabIndex = 1;
            // 
            // btnOrb
            // 
            this.btnOrb.Dock = DockStyle.Left;
            this.btnOrb.DownBackColor = Color.FromArgb(235, 242, 255);
            this.btnOrb.DownForeColor = Color.Black;
            this.btnOrb.HoverBackColor = Color.FromArgb(235, 242, 255);
            this.btnOrb.HoverForeColor = Color.Black;
            this.btnOrb.Location = new Point(0, 0);
            this.btnOrb.Name = "btnOrb";
            this.btnOrb.NormalBackColor = Color.Transparent;
            this.btnOrb.NormalForeColor = Color.Black;
            this.btnOrb.Size = new Size(100, 26);
            this.btnOrb.TabIndex = 0;
            this.btnOrb.TextStr = "File";
            this.btnOrb.Click += new EventHandler(this.btnOrb_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = Color.Transparent;
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(1, 49);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(852, 100);
            this.pnlBottom.TabIndex = 2;
            // 
            // RibbonNew
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Name = "RibbonNew";
            this.Padding = new Padding(1);
            this.Size = new Size(854, 150);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
