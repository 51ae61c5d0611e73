/*
 * Ribbon panel that edits the settings of numbered step markers: shape, numbering style (digits,
 * capitals or small letters), opacity, and the next number or letter to place. A menu click parses
 * the item's Value, assigns a property, and the property's change method updates the menu
 * selection and enabled controls and raises a property change; OnBindProperties links the three
 * properties to the editing surface's fields. The number box, letter menus and reset button work
 * through static StepContainer members and refresh its undrawn instance. StepContainer's static
 * CurIndexChaned event pushes index changes back into the displayed values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Drawing;
using System.Reflection.Emit;
using System.Xml.Schema;
using System.Reflection;
using Zenvitor.ScreenCapture.ResourceMgr;

namespace Zenvitor.ScreenCapture.Controls
{
    public partial class RibbonPanelStepNew : RibbonPanelNew
    {
        /// <summary>
        /// 0 is the circle entry of the shape menu; the setter and menu handler accept only 0 and
        /// 1.
        /// </summary>
        private int stepShape = 0;
        /// <summary>
        /// Starts at -1 so that CreateIndexItems assigning 0 differs from it, which makes the
        /// setter run OnStepIndexTypeChanged and set the enabled state of the number box and letter
        /// buttons from the first build.
        /// </summary>
        private int stepIndexType = -1;
        /// <summary>
        /// 100 matches the first entry of the opacity menu.
        /// </summary>
        private int stepOpacity = 100;

        #region properity

        /// <summary>
        /// Hides the base property with new, so OnVisibleChanged runs only when Visible is set
        /// through a RibbonPanelStepNew reference; a set through a base-type reference skips it.
        /// </summary>
        public new bool Visible
        {
            get { return base.Visible; }
            set
            {
                // Only a real change passes on to the base and the child controls.
                if (base.Visible != value)
                {
                    base.Visible = value;
                    OnVisibleChanged();
                }
            }
        }

        public int StepShape
        {
            get { return this.stepShape; }
            set
            {
                // An equal value is ignored, so the menu selection and property change notice
                // happen only on an actual change; the same holds for the two setters below.
                if (this.stepShape != value)
                {
                    this.stepShape = value;
                    this.OnStepShapeChanged();
                }
            }
        }

        public int StepIndexType
        {
            get { return this.stepIndexType; }
            set
            {
                if (stepIndexType != value)
                {
                    stepIndexType = value;
                    this.OnStepIndexTypeChanged();
                }
            }
        }

        public int StepOpacity
        {
            get { return this.stepOpacity; }
            set
            {
                if (stepOpacity != value)
                {
                    stepOpacity = value;
                    this.OnStepOpacityChanged();
                }
            }
        }
        #endregion

        #region constructor

        /// <summary>
        /// The menu renderers and items can only be set up after InitializeComponent, because the
        /// drop-down menus are created there.
        /// </summary>
        public RibbonPanelStepNew()
        {
            InitializeComponent();

            // The shape and numbering-style menus share one renderer with a DPI-scaled 16x16 image
            // size, as their items carry images; the opacity and letter menus share a second
            // renderer with default settings.
            this.btnShape.DropDownMenu.Renderer = this.btnSerialNumber.DropDownMenu.Renderer
                = new AdvcapMainMenuRender() { ImageSize = DpiProcessor.GetScaledSize(16, 16) };
            this.btnOpacity.DropDownMenu.Renderer = this.btnUpperCase.DropDownMenu.Renderer
                = this.btnLowerCase.DropDownMenu.Renderer = new AdvcapMainMenuRender();
            CreateShapeItems();
            CreateIndexItems();
            CreateOpacityItems();
            LoadLetters();

            //绑定类变量，实现编辑器之间的stepcontainer的类变量共享,目前这块只适合单线程
            StepContainer.CurIndexChaned += StepContainer_CurIndexChaned;
            // The event is static, so without this removal it would keep a reference to the
            // disposed panel and keep calling into it.
            this.Disposed += (s, e) => { StepContainer.CurIndexChaned -= StepContainer_CurIndexChaned; };
        }

        /// <summary>
        /// Runs whenever StepContainer reports an index change, including changes made from another
        /// editor, and refreshes the number box and letter captions.
        /// </summary>
        private void StepContainer_CurIndexChaned(object s, object r)
        {
            UpdateCurIndex();
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Texts and DPI-dependent layout are applied once the control loads, not in the
            // constructor.
            OnLanguageChanged();
        }

        #region binding

        /// <summary>
        /// Each binding links one panel property to the Value of a surface field, with a single
        /// validator shared by all three; the binding objects are not kept in fields here.
        /// </summary>
        protected override void OnBindProperties(EditSurface surf)
        {
            base.OnBindProperties(surf);
            // With a null surface only the base binding runs.
            if (surf != null)
            {
                EditingSurfaceValidator validator = new EditingSurfaceValidator(surf);
                BidirectionalBinding bid = new BidirectionalBinding(this, "StepShape",
                    surf.FieldAggregator.GetField(FieldType.STEP_SHAPE), "Value", validator);
                bid = new BidirectionalBinding(this, "StepIndexType",
                    surf.FieldAggregator.GetField(FieldType.STEP_INDEX), "Value", validator);
                bid = new BidirectionalBinding(this, "StepOpacity",
                    surf.FieldAggregator.GetField(FieldType.OPACITY), "Value", validator);
            }
        }

        #endregion

        #region inner method

        protected override void OnLanguageChanged()
        {
            //change the control's text by language
            this.TitleText = LangEx.Get("ImageEditorRibbonFormat");
            this.btnShape.SetToolTip(LangEx.Get("ImageEditorRibbonShape"));            
            this.btnOpacity.SetToolTip(LangEx.Get("ImageEditorRibbonOpacity"));
            this.btnReset.Text = LangEx.Get("ImageEditorRibbonReset");
            this.btnReset.SetToolTip(LangEx.Get("ImageEditorRibbonReset"));
            // The shape menu is rebuilt because its item captions come from LangEx.
            this.CreateShapeItems();
            UpdateLayout();
        }

        /// <summary>
        /// Sizes and spacings go through DpiProcessor so the panel scales with the display DPI;
        /// layout is suspended so the many changes cause one layout pass.
        /// </summary>
        private void UpdateLayout()
        {
            SuspendLayout();

            //update resource
            btnReset.ImageSize = DpiProcessor.GetScaledSize(32, 32);
            btnReset.SetImage(ResourceAdv.editor_ribbtn_reset, ResourceAdv.editor_ribbtn_reset, ResourceAdv.editor_ribbtn_reset);
            
            btnOpacity.ImageSize = DpiProcessor.GetScaledSize(16, 16);
            btnOpacity.SetImage(ResourceAdv.editor_ribbtn_opacity, ResourceAdv.editor_ribbtn_opacity, ResourceAdv.editor_ribbtn_opacity);

            btnShape.ImageSize = DpiProcessor.GetScaledSize(16, 16);
            btnSerialNumber.ImageSize = DpiProcessor.GetScaledSize(16, 16);

            btnOpacity.SpaceLeft = btnOpacity.SpaceRight
                = btnSerialNumber.SpaceLeft = btnSerialNumber.SpaceRight = DpiProcessor.GetScaledValue(8, ScaleXY.X);

            // The negative left spacing pulls the letter buttons' captions to the left of their
            // default position.
            btnUpperCase.SpaceLeft = btnLowerCase.SpaceLeft = DpiProcessor.GetScaledValue(-6, ScaleXY.X);
            btnUpperCase.Font = btnLowerCase.Font = btnSerialNumber.Font = btnOpacity.Font = btnShape.Font = Fonts.Font12;

            nudNum.ArrowSize = DpiProcessor.GetScaledSize(9, 9);
            nudNum.SpaceHeight = DpiProcessor.GetScaledValue(2, ScaleXY.Y);
            nudNum.SpaceWidth = DpiProcessor.GetScaledValue(14, ScaleXY.X);
            ResumeLayout();
        }

        /// <summary>
        /// Does nothing while StepContainer has no undrawn instance; otherwise it passes normal on
        /// to that instance.
        /// </summary>
        private void UpdateUndrawnStepContainer(bool normal = true)
        {
            if (StepContainer.UndrawnInstance != null)
            {
                StepContainer.UndrawnInstance.UpdateMyIndex(normal);
            }
        }

        /// <summary>
        /// A LatestNumberIndex of 0 is shown as 1, so the number box never displays 0 from this
        /// path.
        /// </summary>
        private void UpdateCurIndex()
        {
            nudNum.Number = (StepContainer.LatestNumberIndex == 0 ? 1 : StepContainer.LatestNumberIndex);
            btnUpperCase.Text = StepContainer.LatestUpperCharIndex.ToString();
            btnLowerCase.Text = StepContainer.LatestLowerCharIndex.ToString();
        }

        /// <summary>
        /// Builds the two-entry shape menu (0 circle, 1 rectangle) with captions from LangEx and a
        /// matching image for each entry.
        /// </summary>
        private void CreateShapeItems()
        {
            int[] vals = new int[] { 0, 1 };
            Image[] imagedirs = new Image[] { ResourceAdv.editor_ribbtn_circle, ResourceAdv.editor_ribbtn_square };

            RibbonPanelNew.TextFormatter formatter = (val) => { return val == 0 ? LangEx.Get("ImageEditorRibbonCircle") : LangEx.Get("ImageEditorRibbonRectangle"); };
            // The handler is attached to ItemClick only around CreateDropDownItems, so it is in
            // place while this menu's items are built and removed before the menus of other
            // buttons are built.
            this.ItemClick += btnShape_DropDownItemClicked;
            this.CreateDropDownItems(this.btnShape, vals, this.StepShape, imagedirs, formatter);
            this.ItemClick -= btnShape_DropDownItemClicked;

            // Rebuilding the items keeps the current shape. OnLanguageChanged calls this method
            // too, so a language change keeps the chosen shape.
            int shapeIdx = this.StepShape == 1 ? 1 : 0;
            this.btnShape.SetImage(imagedirs[shapeIdx], imagedirs[shapeIdx], imagedirs[shapeIdx]);
        }

        /// <summary>
        /// Entries 0, 1 and 2 stand for digits, capitals and small letters, with captions "123",
        /// "ABC" and "abc".
        /// </summary>
        private void CreateIndexItems()
        {
            int[] vals = new int[] { 0, 1, 2 };
            Image[] imagedirs = new Image[] { ResourceAdv.editor_ribbtn_numbers, ResourceAdv.editor_ribbtn_upper_char, ResourceAdv.editor_ribbtn_lower_char };

            RibbonPanelNew.TextFormatter formatter = (val) => { return val == 2 ? "abc" : val == 1 ? "ABC" : "123"; };
            ItemClick += btnSerialNumber_DropDownItemClicked;
            this.CreateDropDownItems(this.btnSerialNumber, vals, this.StepIndexType, imagedirs, formatter);
            ItemClick -= btnSerialNumber_DropDownItemClicked;
            // Each build resets the numbering style to digits and the button image to the digits
            // icon.
            this.StepIndexType = vals[0];
            this.btnSerialNumber.SetImage(imagedirs[0], imagedirs[0], imagedirs[0]);
        }

        private void CreateOpacityItems()
        {
            // Each value is shown with a percent sign, e.g. 75 becomes "75%".
            int[] vals = new int[] { 100, 90, 75, 50, 25, 10 };
            RibbonPanelNew.TextFormatter formatter = (val) => { return val.ToString() + "%"; };
            ItemClick += btnOpacity_DropDownItemClicked;
            this.CreateDropDownItems(this.btnOpacity, vals, this.StepOpacity, null, formatter);
            ItemClick -= btnOpacity_DropDownItemClicked;
        }

        /// <summary>
        /// Fills the capital menu with 'A'..'Z' and the small-letter menu with 'a'..'z', each
        /// item's Value and Text being its letter and its width that of its menu.
        /// </summary>
        private void LoadLetters()
        {
            for (char ch = 'A'; ch <= 'Z'; ch++)
            {
                ToolStripMenuItemEx item = new ToolStripMenuItemEx();
                item.Value = item.Text = ch.ToString();
                item.Width = this.btnUpperCase.DropDownMenu.Width;
                item.Click += btnUpperCase_DropDownItemClicked;
                this.btnUpperCase.DropDownMenu.Items.Add(item);
            }
            for (char ch = 'a'; ch <= 'z'; ch++)
            {
                ToolStripMenuItemEx item = new ToolStripMenuItemEx();
                item.Value = item.Text = ch.ToString();
                item.Width = this.btnLowerCase.DropDownMenu.Width;
                item.Click += btnLowerCase_DropDownItemClicked;
                this.btnLowerCase.DropDownMenu.Items.Add(item);
            }
            // Initial captions before any index update from StepContainer.
            btnUpperCase.Text = "A";
            btnLowerCase.Text = "a";
        }

        private void OnStepShapeChanged()
        {
            this.SelectDropDownItem(this.btnShape, this.StepShape.ToString(), true);
            RaisePropertyChanged("StepShape");
        }

        /// <summary>
        /// Only the input for the chosen style stays enabled: 0 enables the number box, 1 the
        /// capital button, 2 the small-letter button, e.g. choosing 1 disables the number box and
        /// the small-letter button.
        /// </summary>
        private void OnStepIndexTypeChanged()
        {
            this.SelectDropDownItem(this.btnSerialNumber, this.StepIndexType.ToString(), true);
            this.nudNum.Enabled = StepIndexType == 0;
            this.btnUpperCase.Enabled = this.StepIndexType == 1;
            this.btnLowerCase.Enabled = this.StepIndexType == 2;
            RaisePropertyChanged("StepIndexType");
        }

        private void OnStepOpacityChanged()
        {
            this.SelectDropDownItem(this.btnOpacity, this.StepOpacity.ToString(), false);
            RaisePropertyChanged("StepOpacity");
        }

        /// <summary>
        /// Applies the panel's visibility to every child control.
        /// </summary>
        private void OnVisibleChanged()
        {
            this.btnShape.Visible = this.btnSerialNumber.Visible = this.btnReset.Visible
                = this.btnOpacity.Visible = this.btnUpperCase.Visible = this.btnLowerCase.Visible = this.nudNum.Visible = Visible;
        }

        #endregion

        #region control event

        /// <summary>
        /// Items whose Value does not parse as an integer in 0..1 are ignored; the panel is
        /// repainted in every case.
        /// </summary>
        void btnShape_DropDownItemClicked(object sender, EventArgs e)
        {
            int val = 0;
            if (sender is ToolStripMenuItemEx)
            {
                ToolStripMenuItemEx menuItem = sender as ToolStripMenuItemEx;
                if (int.TryParse(menuItem.Value, out val))
                {
                    if (val >= 0 && val <= 1)
                    {
                        this.StepShape = val;
                        // The button takes the clicked item's image so it shows the chosen shape.
                        this.btnShape.SetImage(menuItem.Image, menuItem.Image, menuItem.Image);
                    }
                }
            }
            Invalidate();
        }

        void btnSerialNumber_DropDownItemClicked(object sender, EventArgs e)
        {
            int val = 0;
            if (sender is ToolStripMenuItemEx)
            {
                ToolStripMenuItemEx menuItem = sender as ToolStripMenuItemEx;
                if (int.TryParse(menuItem.Value, out val))
                {
                    if (val >= 0 && val <= 2)
                    {
                        // Before the style changes, every StepContainer among the surface's
                        // elements is disposed.
                        foreach (var dr in EditingSurface.Elements)
                        {
                            if (dr is StepContainer)
                            {
                                (dr as StepContainer).Dispose();
                            }
                        }

                        this.StepIndexType = val;
                        this.btnSerialNumber.SetImage(menuItem.Image, menuItem.Image, menuItem.Image);
                    }
                }
            }
            Invalidate();
        }

        void btnOpacity_DropDownItemClicked(object sender, EventArgs e)
        {
            int val = 0;
            if (sender is ToolStripMenuItemEx)
            {
                if (int.TryParse((sender as ToolStripMenuItemEx).Value, out val))
                {
                    // Any parsed value in 0..100 is accepted; values outside are ignored.
                    if (val >= 0 && val <= 100)
                    {
                        this.StepOpacity = val;
                    }
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Sets NumberChange before increasing the number index, then refreshes the undrawn marker.
        /// </summary>
        private void nudNum_UpClick(object sender, EventArgs e)
        {
            StepContainer.NumberChange = true;
            StepContainer.IncreaseIndex(0);
            UpdateUndrawnStepContainer();
            Invalidate();
        }

        /// <summary>
        /// After decreasing, the undrawn marker is refreshed with normal set to false and
        /// NumberChange cleared when the number index has reached 1; otherwise both are true.
        /// </summary>
        private void nudNum_DownClick(object sender, EventArgs e)
        {
            StepContainer.DecreaseIndex(0);
            UpdateUndrawnStepContainer(!(StepContainer.CurNumberIndex == 1));
            StepContainer.NumberChange = !(StepContainer.CurNumberIndex == 1);
            Invalidate();
        }

        private void btnReset_WholeClick(object sender, EventArgs e)
        {
            // The reset acts on the current numbering style; the undrawn element is refreshed only
            // while the surface is in step drawing mode, and the surface may be null.
            StepContainer.ResetIndex(false, StepIndexType);
            if (EditingSurface != null && EditingSurface.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Step)
            {
                EditingSurface.UpdateUndrawnElement();
            }

            Invalidate();
        }

        /// <summary>
        /// The index is set to the letter after the chosen one, wrapping at the end, e.g. choosing
        /// 'c' passes 'd' and choosing 'z' passes 'a'; an empty caption or a character outside
        /// 'a'..'z' returns without change.
        /// </summary>
        private void btnLowerCase_DropDownItemClicked(object sender, EventArgs e)
        {
            string text = "";
            if (sender is ToolStripMenuItemEx)
            {
                text = (sender as ToolStripMenuItemEx).Text;
            }
            if (text.Length == 0) { return; }
            char ch = text[0];
            if (ch < 'a' || ch > 'z') { return; }
            if (ch == 'z')
            {
                ch = 'a';
            }
            else
            {
                ch++;
            }
            // 2 selects the small-letter index, matching StepIndexType 2.
            StepContainer.SetCurCharIndex(ch, 2);
            UpdateUndrawnStepContainer();
            StepContainer.LowerChange = true;
            Invalidate();
        }

        /// <summary>
        /// Same steps as the small-letter handler for 'A'..'Z', e.g. 'Q' passes 'R' and 'Z' wraps
        /// to 'A'.
        /// </summary>
        private void btnUpperCase_DropDownItemClicked(object sender, EventArgs e)
        {
            string text = "";
            if (sender is ToolStripMenuItemEx)
            {
                text = (sender as ToolStripMenuItemEx).Text;
            }
            if (text.Length == 0) { return; }
            char ch = text[0];
            if (ch < 'A' || ch > 'Z') { return; }
            if (ch == 'Z')
            {
                ch = 'A';
            }
            else
            {
                ch++;
            }
            // 1 selects the capital-letter index, matching StepIndexType 1.
            StepContainer.SetCurCharIndex(ch, 1);
            UpdateUndrawnStepContainer();
            StepContainer.UpperChange = true;
            Invalidate();
        }
        #endregion
    }
}
