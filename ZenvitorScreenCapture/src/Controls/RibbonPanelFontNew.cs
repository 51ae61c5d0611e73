/*
 * Edits text font settings (family, size, bold, italic, underline) from a ribbon panel and keeps
 * them in step with an edit surface. The constructor fills the family list from the installed
 * fonts and the size list with whole sizes, then applies default values. Each property setter
 * stores its value, updates the matching combo box or toggle button, and raises a property-change
 * notification. OnBindProperties links each of the five properties to a field of the surface in
 * both directions. Combo selections and button clicks go back through the same setters, so every
 * path ends in the same update and notification.
 */
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.ResourceMgr;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// 文本工具栏
    /// </summary>
    public partial class RibbonPanelFontNew : RibbonPanelNew
    {
        #region Fields

        //字体
        private string selectedFontName;

        //字号
        private float selectedFontSize;

        //加粗
        private bool bold;

        //斜体
        private bool italic;

        //下划线
        private bool underline;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The order matters: InitializeComponent creates the child controls, and each list is
        /// filled before its default is set, so the default can be found and selected.
        /// </summary>
        public RibbonPanelFontNew()
        {
            InitializeComponent();
            this.cboSize.NormalBorderPen = new Pen(Color.FromArgb(42, 123, 244));
            this.cboStyle.NormalBorderPen = new Pen(Color.FromArgb(42, 123, 244));
            this.cboSize.ComboBox.ForeColor = Color.FromArgb(0,0,0);
            this.cboStyle.ComboBox.ForeColor = Color.FromArgb(0, 0, 0);

            LoadFontFamilies();
            // If this name is not among the installed family names, no item is selected. The field
            // still keeps the name and the notification still fires.
            SelectedFontName = FontFamily.GenericSansSerif.Name;

            LoadFontSizes();
            // 18 matches the item "18", which is index 13 because the list starts at 5.
            SelectedFontSize = 18;
            // The handlers are attached only after the defaults are applied, so setting up the
            // selections above does not run them.
            this.cboSize.ComboBox.SelectedIndexChanged += cboSize_SelectedIndexChanged;
            this.cboStyle.ComboBox.SelectedIndexChanged += cboStyle_SelectedIndexChanged;
        }

        #endregion Constructors

        

        #region Properties

        /// <summary>
        /// 控件是否可见
        /// </summary>
        [
        Category("Behavior"),
        Browsable(true),
        DefaultValue(false),
        Description("Visible")
        ]
        public new bool Visible
        {
            get { return base.Visible; }
            set
            {
                // Assigning the current value again does nothing. A real change is passed on to
                // the child controls through OnVisibleChanged.
                if (base.Visible != value)
                {
                    base.Visible = value;
                    this.OnVisibleChanged();
                }
            }
        }

        /// <summary>
        /// 选中字体
        /// </summary>
        public string SelectedFontName
        {
            get
            {
                return this.selectedFontName;
            }
            set
            {
                // The SelectedIndex == -1 test lets the same name be applied again while the combo
                // shows no selection. A null or empty name is dropped silently, leaving the old
                // value.
                if (this.selectedFontName != value || this.cboStyle.ComboBox.SelectedIndex == -1)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        this.selectedFontName = value;
                        OnSelectedFontNameChanged();
                    }
                }
            }
        }

        /// <summary>
        ///  选中大小
        /// </summary>
        public float SelectedFontSize
        {
            get
            {
                return this.selectedFontSize;
            }
            set
            {
                // The value is not range-checked. Any float is stored and raises a notification,
                // even when no list item matches it.
                if (this.selectedFontSize != value || this.cboSize.ComboBox.SelectedIndex == -1)
                {
                    this.selectedFontSize = value;
                    OnSelectedFontSizeChanged();
                }
            }
        }

        /// <summary>
        /// 字体加粗
        /// </summary>
        public bool Bold
        {
            get
            {
                return this.bold;
            }
            set
            {
                if (this.bold != value)
                {
                    this.bold = value;
                    OnBoldChanged();
                }
            }
        }

        /// <summary>
        ///  字体斜体
        /// </summary>
        public bool Italic
        {
            get
            {
                return this.italic;
            }
            set
            {
                if (this.italic != value)
                {
                    this.italic = value;
                    OnItalicChanged();
                }
            }
        }

        /// <summary>
        ///  字体下划线
        /// </summary>
        public bool Underline
        {
            get
            {
                return this.underline;
            }
            set
            {
                if (this.underline != value)
                {
                    this.underline = value;
                    this.OnUnderlineChanged();
                }
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// 绑定属性
        /// </summary>
        /// <param name="surf"></param>
        protected override void OnBindProperties(EditSurface surf)
        {
            base.OnBindProperties(surf);
            if (surf != null)
            {
                // All five bindings share one validator built for this surface. The names passed
                // as strings must match the property names above exactly.
                EditingSurfaceValidator val = new EditingSurfaceValidator(surf);
                new BidirectionalBinding(this, "SelectedFontName", surf.FieldAggregator.GetField(FieldType.FONT_FAMILY), "Value",val);
                new BidirectionalBinding(this, "SelectedFontSize", surf.FieldAggregator.GetField(FieldType.FONT_SIZE), "Value",val);
                new BidirectionalBinding(this, "Bold", surf.FieldAggregator.GetField(FieldType.FONT_BOLD), "Value",val);
                new BidirectionalBinding(this, "Italic", surf.FieldAggregator.GetField(FieldType.FONT_ITALIC), "Value",val);
                new BidirectionalBinding(this, "Underline", surf.FieldAggregator.GetField(FieldType.FONT_UNDERLINE), "Value",val);
            }
        }

        /// <summary>
        /// 各种改变
        /// </summary>
        protected override void OnLanguageChanged()
        {
            // Language changes also redo the DPI layout, and OnLoad calls this method once at load
            // time.
            this.TitleText = LangEx.Get("ImageEditorRibbonFonts");
            UpdateLayout();
        }

        /// <summary>
        /// 根据DPI情况适配
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();
            // Each button gets a 16×16 image size scaled for the current DPI. The same resource is
            // passed for all three image arguments, so the picture does not change between states.
            btnBold.ImageSize = DpiProcessor.GetScaledSize(16, 16);
            btnBold.SetImage(ResourceAdv.editor_fontctrl_bold, ResourceAdv.editor_fontctrl_bold, ResourceAdv.editor_fontctrl_bold);
            btnItalic.ImageSize = DpiProcessor.GetScaledSize(16, 16);
            btnItalic.SetImage(ResourceAdv.editor_fontctrl_italic, ResourceAdv.editor_fontctrl_italic, ResourceAdv.editor_fontctrl_italic);
            btnUnderline.ImageSize = DpiProcessor.GetScaledSize(16, 16);
            btnUnderline.SetImage(ResourceAdv.editor_fontctrl_underline, ResourceAdv.editor_fontctrl_underline, ResourceAdv.editor_fontctrl_underline);
            this.cboSize.ComboBox.Font = Fonts.Font12;
            this.cboStyle.ComboBox.Font = Fonts.Font12;


            this.ResumeLayout();
        }

        /// <summary>
        /// 获取字体
        /// </summary>
        private void LoadFontFamilies()
        {
            this.cboStyle.ComboBox.Items.Clear();
            // The collection is disposed once the loop ends, and only the family names are kept as
            // strings.
            using (InstalledFontCollection collection = new InstalledFontCollection())
            {
                foreach (FontFamily family in collection.Families)
                {
                    this.cboStyle.ComboBox.Items.Add(family.Name);
                }
            }
        }

        /// <summary>
        /// 加载字号
        /// </summary>
        private void LoadFontSizes()
        {
            this.cboSize.ComboBox.Items.Clear();
            // This adds 123 entries, "5" through "127", as strings. OnSelectedFontSizeChanged
            // compares against these strings, not against numbers.
            for (var i = 5; i < 128; ++i)
            {
                this.cboSize.ComboBox.Items.Add(i.ToString());
            }

        }

        private void OnVisibleChanged()
        {
            // The chained assignment gives all five child controls this panel's Visible value.
            cboSize.Visible = cboStyle.Visible = btnBold.Visible = btnItalic.Visible = btnUnderline.Visible = Visible;
        }

        /// <summary>
        /// 字体选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboStyle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cboStyle.ComboBox.SelectedIndex != -1)
            {
                // The setter selects this same index again and then raises the notification.
                SelectedFontName = cboStyle.ComboBox.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// 字号选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cboSize.ComboBox.SelectedIndex != -1)
            {
                // TryParse overwrites this 18 either way. The property is assigned only when
                // parsing succeeds, which holds for the whole-number strings in the list.
                float selectedFontSize = 18;
                if (float.TryParse(cboSize.ComboBox.SelectedItem.ToString(), out selectedFontSize))
                {
                    SelectedFontSize = selectedFontSize;
                }
            }
        }

        /// <summary>
        ///  选中字体改变
        /// </summary>
        private void OnSelectedFontNameChanged()
        {
            for (var i = 0; i < this.cboStyle.ComboBox.Items.Count; ++i)
            {
                // The match is an exact, case-sensitive string comparison. If nothing matches, the
                // previous selection stays as it is.
                if (this.selectedFontName == cboStyle.ComboBox.Items[i].ToString())
                {
                    cboStyle.ComboBox.SelectedIndex = i;
                    break;
                }
            }
            NotifyPropertifyChanged("SelectedFontName");
        }

        /// <summary>
        /// 字号改变
        /// </summary>
        private void OnSelectedFontSizeChanged()
        {
            // The cast drops the fraction, so 12.7 selects "12". Sizes outside 5–127 find no item
            // and leave the combo unchanged.
            string sizeStr = ((int)selectedFontSize).ToString();
            for (var i = 0; i < this.cboSize.ComboBox.Items.Count; ++i)
            {
                if (sizeStr == this.cboSize.ComboBox.Items[i].ToString())
                {
                    // If the matching item is already selected, the loop stops without assigning
                    // SelectedIndex again.
                    if (cboSize.ComboBox.SelectedIndex == i)
                    { break; }
                    cboSize.ComboBox.SelectedIndex = i;
                    break;
                }
            }
            // The notification is raised even when no list item matched.
            NotifyPropertifyChanged("SelectedFontSize");
        }

        /// <summary>
        /// 粗体改变
        /// </summary>
        private void OnBoldChanged()
        {
            // The button's selected look follows the stored flag, whether the change came from a
            // click or from the bound surface field.
            btnBold.IsSelected = Bold;

            NotifyPropertifyChanged("Bold");
        }

        /// <summary>
        /// 斜体改变
        /// </summary>
        private void OnItalicChanged()
        {
            btnItalic.IsSelected = Italic;

            NotifyPropertifyChanged("Italic");
        }

        /// <summary>
        /// 下划线改变
        /// </summary>
        private void OnUnderlineChanged()
        {
            btnUnderline.IsSelected = Underline;
            NotifyPropertifyChanged("Underline");
        }

        /// <summary>
        /// 单个属性通知
        /// </summary>
        /// <param name="propertyName"></param>
        private void NotifyPropertifyChanged(string propertyName)
        {
            // The base class method reports this panel as the sender, along with the property
            // name.
            RaisePropertyChanged(this, propertyName);
        }

        private void btnBold_ButtonClick(object sender, EventArgs e)
        {
            // Toggling through the property, not the field, also updates the button and raises the
            // notification. Italic and Underline below work the same way.
            Bold = !Bold;
        }

        private void btnItalic_ButtonClick(object sender, EventArgs e)
        {
            Italic = !Italic;
        }

        private void btnUnderline_ButtonClick(object sender, EventArgs e)
        {
            Underline = !Underline;
        }

        /// <summary>
        /// The title and the scaled button images are first applied here, after the base load has
        /// run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.OnLanguageChanged();
        }

        #endregion Methods
    }
}
