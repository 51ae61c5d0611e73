/*
 * Keeps one zoom value, ZoomScale, in step with step buttons, a percentage list and a reset-to-100
 * button. Every change goes through the ZoomScale setter. The setter pushes the value to
 * EditingSurface.ShowScale, selects the matching list entry and then raises a property-changed
 * notification. The full-screen button changes no zoom; it only passes an operation to
 * OperHandler. The constructor fills the list before wiring its selection event. OnLoad then
 * applies texts and lays out the large buttons, which also sets the panel width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Ribbon panel that steps the zoom, picks it from a list, resets to 100% and requests
    /// full-screen view.
    /// </summary>
    public class RibbonPanelShowNew : RibbonPanelNew
    {
        private System.ComponentModel.IContainer components;

        private DropDownButton btnZoomIn;
        private DropDownButton btnZoomOut;
        private SelectRegionButton btnReal;
        private SelectRegionButton btnScreenAll;
        private RoundDropDownList cboZoom;
        System.Windows.Forms.ContextMenuStrip cmsZoom;
        System.Windows.Forms.ToolStripMenuItem dffToolStripMenuItem;

        #region Public Properties

        /// <summary>
        /// Starts at 100, which matches the "100%" entry in the zoom list.
        /// </summary>
        int zoomScale = 100;
        public int ZoomScale
        {
            get
            {
                return this.zoomScale;
            }
            set
            {
                // Assigning the current value does nothing, so the surface and list are only
                // updated on a real change.
                if (this.zoomScale != value)
                {
                    this.zoomScale = value;
                    this.OnZoomScaleChanged();
                }
            }
        }

        #endregion

        public RibbonPanelShowNew()
        {
            InitializeComponent();
            // The list is filled before SelectedIndexChanged is wired, so building it does not run
            // the zoom handler through that event.
            CreateZoomScaleItems();

            this.cboZoom.ComboBox.SelectedIndexChanged += cboZoom_DropDownItemClicked;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLanguageChanged();
        }

        protected override void OnLanguageChanged()
        {
            this.TitleText = LangEx.Get("ImageEditorRibbonShow");

            btnZoomIn.Text = LangEx.Get("ImageEditorRibbonZoomIn");
            btnZoomOut.Text = LangEx.Get("ImageEditorRibbonZoomOut");
            btnReal.Text = LangEx.Get("ImageEditorRibbonActualSize");
            btnScreenAll.Text = LangEx.Get("ImageEditorRibbonFullScreen");
            btnReal.SetToolTip(LangEx.Get("ImageEditorRibbonActualSize"));
            btnScreenAll.SetToolTip(LangEx.Get("ImageEditorRibbonFullScreen"));

            UpdateLayout();
        }

        private void UpdateLayout()
        {
            SuspendLayout();

            // The list's font, text colour and border are re-applied on each language change
            // together with the button images.
            cboZoom.ComboBox.Font = Fonts.Font10;
            cboZoom.ComboBox.ForeColor = Color.FromArgb(85, 85, 85);
            cboZoom.NormalBorderPen = new Pen(Color.FromArgb(42, 123, 244));

            // The chained assignment gives both small zoom buttons the same scaled 20x20 size.
            this.btnZoomIn.ImageSize = 
                this.btnZoomOut.ImageSize = DpiProcessor.GetScaledSize(20, 20);
            this.btnZoomIn.SetImage(
                ResMgr.Table.Zoomin,
                ResMgr.Table.ZoominHover,
                ResMgr.Table.ZoominDown);
            this.btnZoomOut.SetImage(
                ResMgr.Table.Zoomout,
                ResMgr.Table.ZoomoutHover,
                ResMgr.Table.ZoomoutDown);

            this.btnReal.ImageSize =
                this.btnScreenAll.ImageSize = DpiProcessor.GetScaledSize(32, 32);
            this.btnReal.SetImage(
                ResMgr.Table.SizeRea,
                ResMgr.Table.SizeReaHover,
                ResMgr.Table.SizeReaDown);
            this.btnScreenAll.SetImage(
                ResMgr.Table.SizeAll,
                ResMgr.Table.SizeAllHover,
                ResMgr.Table.SizeAllDown);

            this.btnZoomIn.Font = btnZoomOut.Font = Fonts.Font12;

            // The two large buttons sit 5 scaled pixels right of whichever is widest among the
            // zoom buttons and the list.
            btnReal.Left = GetMaxRight() 
                + DpiProcessor.GetScaledValue(5, ScaleXY.X);
            btnScreenAll.Left = btnReal.Right 
                + DpiProcessor.GetScaledValue(1, ScaleXY.X);

            // The panel width follows the last button, so it grows or shrinks with the scaled
            // layout.
            this.Width = btnScreenAll.Right 
                + DpiProcessor.GetScaledValue(2, ScaleXY.X);

            ResumeLayout();
        }

        /// <summary>
        /// Returns the rightmost edge of the zoom-in button, the zoom-out button and the zoom list.
        /// </summary>
        private int GetMaxRight()
        {
            int maxRight = btnZoomOut.Right;
            // The taller of the two stacked zoom buttons does not matter here; only the right
            // edges are compared.
            if (btnZoomIn.Right > btnZoomOut.Right)
            {
                maxRight = btnZoomIn.Right;
            }
            if (maxRight < cboZoom.Right)
            {
                maxRight = cboZoom.Right;
            }
            return maxRight;
        }

        #region Private Methods

        private void CreateZoomScaleItems()
        {
            // Formats each value as, for example, 25 -> "25%". cboZoom_DropDownItemClicked strips
            // this form back to a number.
            TextFormatter tf = delegate(int val)
            {
                return val.ToString() + "%";
            };
            // Every value the step buttons can reach from the default 100 is in this list, so
            // OnZoomScaleChanged finds a matching entry for it.
            int[] items = new int[] { 25, 50, 75, 100, 200, 300, 400, 500, 600, 700, 800 };
            
            // The handler is attached only while the items are built and detached right after.
            // Later list picks reach it through SelectedIndexChanged, which the constructor wires.
            this.ItemClick += cboZoom_DropDownItemClicked;
            // The current ZoomScale, 100 at this point, is handed over together with the values
            // and the formatter.
            CreateDropDownItems(this.cboZoom, items, this.ZoomScale, null, tf);
            this.ItemClick -= cboZoom_DropDownItemClicked;
        }

        private void OnZoomScaleChanged()
        {
            // With no editing surface the value is still stored and the list still follows it.
            if (this.EditingSurface != null)
            {
                // The surface gets the raw percentage, for example 200 for "200%".
                this.EditingSurface.ShowScale = this.ZoomScale;
            }

            // Item values are compared as plain numbers without "%". A scale missing from the list
            // leaves the selection as it was.
            string text = ZoomScale.ToString();
            foreach (ToolStripMenuItemEx item in cboZoom.ComboBox.Items)
            {
                if (item.Value == text)
                {
                    // Selecting the item raises SelectedIndexChanged, which reaches
                    // cboZoom_DropDownItemClicked and assigns ZoomScale again. When the parsed
                    // value equals the current one, the setter's equality check ends this round
                    // trip.
                    cboZoom.ComboBox.SelectedItem = item;
                    break;
                }
            }

            // Listeners are notified last, once the surface and the list already show the new
            // value.
            RaisePropertyChanged("ZoomScale");
        }

        #endregion

        #region 事件区

        void btnZoomOut_ButtonClick(object sender, EventArgs e)
        {
            // Above 100 the zoom drops by 100, at 100 or below by 25, e.g. 300 -> 200 -> 100 ->
            // 75. 25 is the floor. Values above 800 are not changed.
            if (ZoomScale > 100 && ZoomScale <= 800)
            {
                ZoomScale -= 100;
            }
            else if (ZoomScale <= 100 && ZoomScale > 25)
            {
                ZoomScale -= 25;
            }
        }

        void btnZoomIn_ButtonClick(object sender, EventArgs e)
        {
            // Below 100 the zoom rises by 25, from 100 up by 100, e.g. 75 -> 100 -> 200. 800 is
            // the ceiling. Values above 800 are not changed.
            if (ZoomScale >= 100 && ZoomScale < 800)
            {
                ZoomScale += 100;
            }
            else if (ZoomScale < 100)
            {
                ZoomScale += 25;
            }
        }

        void btnReal_WholeClick(object sender, EventArgs e)
        {
            // Has no effect when the zoom is already 100, because the setter ignores equal values.
            ZoomScale = 100;
        }

        void btnScreenAll_WholeClick(object sender, EventArgs e)
        {
            if (this.OperHandler != null)
            {
                // Full screen is only requested through OperHandler. Nothing happens when no
                // handler is set.
                this.OperHandler(EditorOperation.FullScreenShow);
            }
        }

        void cboZoom_DropDownItemClicked(object sender, EventArgs e)
        {
            int tempZoom = 0;
            // Only a CustomComboBox sender is handled; events from any other sender leave the zoom
            // unchanged.
            if (sender is CustomComboBox)
            {
                string text = (sender as CustomComboBox).SelectedItem.ToString();
                // Items are formatted as number plus "%", so the last character is dropped before
                // parsing, e.g. "200%" gives 200. Text that fails to parse leaves the zoom
                // unchanged.
                if (int.TryParse(text.Substring(0, text.Length - 1), out tempZoom))
                {
                    ZoomScale = tempZoom;
                }
            }
        }

        #endregion

        #region 释放
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and holds cmsZoom, so disposing it also
            // disposes that menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs after the owned components are released.
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonPanelShowNew));
            this.cmsZoom = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cboZoom = new RoundDropDownList();
            this.btnScreenAll = new SelectRegionButton();
            this.btnReal = new SelectRegionButton();
            this.btnZoomOut = new DropDownButton();
            this.btnZoomIn = new DropDownButton();
            this.cmsZoom.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsZoom
            // 
            this.cmsZoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dffToolStripMenuItem});
            this.cmsZoom.Name = "cmsZoom";
            this.cmsZoom.Size = new System.Drawing.Size(93, 26);
            // 
            // dffToolStripMenuItem
            // 
            this.dffToolStripMenuItem.Name = "dffToolStripMenuItem";
            this.dffToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.dffToolStripMenuItem.Text = "dff";
            // 
            // cboZoom
            // 
            this.cboZoom.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboZoom.Location = new System.Drawing.Point(18, 69);
            this.cboZoom.Name = "cboZoom";
            this.cboZoom.Size = new System.Drawing.Size(82, 26);
            this.cboZoom.TabIndex = 4;
            // 
            // btnScreenAll
            // 
            this.btnScreenAll.Check = false;
            this.btnScreenAll.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("btnScreenAll.DownArrowImage")));
            this.btnScreenAll.DownImage = null;
            this.btnScreenAll.DropDownMenu = null;
            this.btnScreenAll.DropDownRect = new System.Drawing.Rectangle(0, 34, 52, 20);
            this.btnScreenAll.HoverArrowImage = ((System.Drawing.Image)(resources.GetObject("btnScreenAll.HoverArrowImage")));
            this.btnScreenAll.HoverImage = null;
            this.btnScreenAll.ImageSize = new System.Drawing.Size(0, 0);
            this.btnScreenAll.IsSelected = false;
            this.btnScreenAll.Location = new System.Drawing.Point(175, 14);
            this.btnScreenAll.Name = "btnScreenAll";
            this.btnScreenAll.NormalArrowImage = ((System.Drawing.Image)(resources.GetObject("btnScreenAll.NormalArrowImage")));
            this.btnScreenAll.NormalImage = null;
            this.btnScreenAll.ShowArrow = false;
            this.btnScreenAll.Size = new System.Drawing.Size(52, 55);
            this.btnScreenAll.TabIndex = 3;
            this.btnScreenAll.TabStop = false;
            this.btnScreenAll.WholeClick += new System.EventHandler(this.btnScreenAll_WholeClick);
            // 
            // btnReal
            // 
            this.btnReal.Check = false;
            this.btnReal.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("btnReal.DownArrowImage")));
            this.btnReal.DownImage = null;
            this.btnReal.DropDownMenu = null;
            this.btnReal.DropDownRect = new System.Drawing.Rectangle(0, 34, 72, 20);
            this.btnReal.HoverArrowImage = ((System.Drawing.Image)(resources.GetObject("btnReal.HoverArrowImage")));
            this.btnReal.HoverImage = null;
            this.btnReal.ImageSize = new System.Drawing.Size(0, 0);
            this.btnReal.IsSelected = false;
            this.btnReal.Location = new System.Drawing.Point(102, 14);
            this.btnReal.Name = "btnReal";
            this.btnReal.NormalArrowImage = ((System.Drawing.Image)(resources.GetObject("btnReal.NormalArrowImage")));
            this.btnReal.NormalImage = null;
            this.btnReal.ShowArrow = false;
            this.btnReal.Size = new System.Drawing.Size(72, 55);
            this.btnReal.TabIndex = 2;
            this.btnReal.TabStop = false;
            this.btnReal.WholeClick += new System.EventHandler(this.btnReal_WholeClick);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Check = false;
            this.btnZoomOut.DisableImage = null;
            this.btnZoomOut.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.DownArrowImage")));
            this.btnZoomOut.DownImage = null;
            this.btnZoomOut.DropDownMenu = null;
            this.btnZoomOut.DropDownRect = new System.Drawing.Rectangle(0, 12, 60, 7);
            this.btnZoomOut.HoverArrowImage = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.HoverArrowImage")));
            this.btnZoomOut.HoverImage = null;
            this.btnZoomOut.ImageSize = new System.Drawing.Size(0, 0);
            this.btnZoomOut.IsSelected = false;
            this.btnZoomOut.Location = new System.Drawing.Point(18, 43);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.NormalArrowImage = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.NormalArrowImage")));
            this.btnZoomOut.NormalImage = null;
            this.btnZoomOut.ShowArrow = false;
            this.btnZoomOut.Size = new System.Drawing.Size(60, 20);
            this.btnZoomOut.SpaceLeft = 0;
            this.btnZoomOut.SpaceRight = 0;
            this.btnZoomOut.TabIndex = 1;
            this.btnZoomOut.ButtonClick += new System.EventHandler(this.btnZoomOut_ButtonClick);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Check = false;
            this.btnZoomIn.DisableImage = null;
            this.btnZoomIn.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.DownArrowImage")));
            this.btnZoomIn.DownImage = null;
            this.btnZoomIn.DropDownMenu = null;
            this.btnZoomIn.DropDownRect = new System.Drawing.Rectangle(0, 12, 60, 7);
            this.btnZoomIn.HoverArrowImage = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.HoverArrowImage")));
            this.btnZoomIn.HoverImage = null;
            this.btnZoomIn.ImageSize = new System.Drawing.Size(0, 0);
            this.btnZoomIn.IsSelected = false;
            this.btnZoomIn.Location = new System.Drawing.Point(18, 14);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.NormalArrowImage = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.NormalArrowImage")));
            this.btnZoomIn.NormalImage = null;
            this.btnZoomIn.ShowArrow = false;
            this.btnZoomIn.Size = new System.Drawing.Size(60, 20);
            this.btnZoomIn.SpaceLeft = 0;
            this.btnZoomIn.SpaceRight = 0;
            this.btnZoomIn.TabIndex = 0;
            this.btnZoomIn.ButtonClick += new System.EventHandler(this.btnZoomIn_ButtonClick);
            // 
            // RibbonPanelShowNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cboZoom);
            this.Controls.Add(this.btnScreenAll);
            this.Controls.Add(this.btnReal);
            this.Controls.Add(this.btnZoomOut);
            this.Controls.Add(this.btnZoomIn);
            this.Name = "RibbonPanelShowNew";
            this.Size = new System.Drawing.Size(316, 128);
            this.cmsZoom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
