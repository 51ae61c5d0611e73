/*
 * A small tool window for editing a capture rectangle by width, height or a preset size.
 * SelectedRegion is the shared state. The combo box and both numeric fields write to it through
 * its setter. When the value changes, the setter refreshes those controls if the form is visible
 * and raises SelectedRegionChanged. The refresh can set control values again and re-enter the
 * handlers, but the setter's inequality check ends the cycle once the rectangle stops changing.
 * Close and OK clicks are only forwarded as events, and texts and layout are rebuilt on load and
 * on every language change.
 */
namespace Zenvitor.ScreenCapture.Forms
{
    using Zenvitor.ScreenCapture.Controls;
    using Zenvitor.ScreenCapture.Processors;
    using Zenvitor.ScreenCapture.Recording;
    using Zenvitor.ScreenCaptureLanguage;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SelectRgionSettingForm : FrameForm
    {
        /// <summary>
        /// Combo box positions are fixed: 0 is the custom entry, 1 is full screen, and
        /// RecordEnv.PresetRegions entries start at 2, which is why UpdateSelectedPresetSize adds 2
        /// to a preset's array index.
        /// </summary>
        private static readonly int CUSTOM_ITEM_INDEX = 0;
        private static readonly int FULL_SCREEN_INDEX = 1;
        private IContainer components;
        private ComboBox cboPresetSize;
        private CustomButton btnSetOk;
        private NumericUpDown numHeight;
        private NumericUpDown numWidth;
        private Label lblHeight;
        private Label lblWidth;
        /// <summary>
        /// When true, both numeric fields step by 2 and their handlers turn odd entries into even
        /// ones.
        /// </summary>
        private bool evenValueOnly;

        /// <summary>
        /// Starts as Rectangle.Empty and is changed only through the SelectedRegion setter, so
        /// every change raises SelectedRegionChanged.
        /// </summary>
        private Rectangle selectedRegion;

        public event EventHandler SelectedRegionChanged;

        public event EventHandler CloseButtonClicked;

        public event EventHandler OkButtonClicked;

        /// <summary>
        /// The events start with empty delegates so they can be raised without a null check. The
        /// controls must exist before the font is set and the presets are added.
        /// </summary>
        public SelectRgionSettingForm()
        {
            this.SelectedRegionChanged = delegate (object param0, EventArgs param1) {
            };
            this.CloseButtonClicked = delegate (object param0, EventArgs param1) {
            };
            this.OkButtonClicked = delegate (object param0, EventArgs param1) {
            };
            this.selectedRegion = Rectangle.Empty;
            this.InitializeComponent();
            this.Font = GloableConfig.Fonts.Font12;
            this.AddPresetSizes();
            // The handler is attached to a static event, which keeps a reference to this form, so
            // OnClosed removes it.
            Lang.LanguageChanged += new Lang.LanguageChangedEventHandler(this.OnLanguageChanged);
            // OnSelectedRegionChanged skips updating the controls while the form is hidden, so
            // they are brought up to date each time the form becomes visible.
            this.VisibleChanged += delegate (object param0, EventArgs param1) {
                if (this.Visible)
                {
                    this.UpdateSizeValue();
                    this.UpdateSelectedPresetSize();
                }
            };
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            Lang.LanguageChanged -= new Lang.LanguageChangedEventHandler(this.OnLanguageChanged);
        }

        protected override void OnCloseButtonClicked()
        {
            this.CloseButtonClicked(this, EventArgs.Empty);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.OnLanguageChanged();
        }

        private void OnSelectedRegionChanged()
        {
            // A hidden form only raises the event, and the controls catch up in the VisibleChanged
            // handler.
            if (this.Visible)
            {
                this.UpdateSizeValue();
                this.UpdateSelectedPresetSize();
            }
            this.SelectedRegionChanged(this, EventArgs.Empty);
        }

        private void OnEvenValueOnlyChanged()
        {
            // A step of 2 keeps an even value even when the arrows are used. Typed odd values are
            // corrected in the ValueChanged handlers.
            uint num = this.EvenValueOnly ? ((uint) 2) : ((uint) 1);
            this.numWidth.Increment = num;
            this.numHeight.Increment = num;
        }

        private void AddPresetSizes()
        {
            this.cboPresetSize.Items.Clear();
            this.cboPresetSize.Items.Add(Lang.commCustom);
            // The full-screen label shows the primary screen's size at the moment this list is
            // built.
            this.cboPresetSize.Items.Add(string.Format("{0}({1}x{2})", Lang.commRegionFullScreen, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height));
            foreach (string str in RecordEnv.PresetRegions)
            {
                this.cboPresetSize.Items.Add(str);
            }
            if (this.cboPresetSize.Items.Count > 0)
            {
                // Index 0 is the custom entry, so the selection handler leaves SelectedRegion
                // unchanged here.
                this.cboPresetSize.SelectedIndex = 0;
            }
        }

        private void UpdateSizeValue()
        {
            this.numWidth.Value = this.SelectedRegion.Width;
            this.numHeight.Value = this.SelectedRegion.Height;
        }

        private void UpdateSelectedPresetSize()
        {
            if (this.cboPresetSize.Items.Count != 0)
            {
                // Full screen is recognised only when the location also matches the primary screen
                // bounds, not just the size.
                if (this.SelectedRegion == Screen.PrimaryScreen.Bounds)
                {
                    this.cboPresetSize.SelectedIndex = (this.cboPresetSize.Items.Count > 0) ? FULL_SCREEN_INDEX : 0;
                }
                else
                {
                    // Presets are matched by size alone, whatever the region's position, and the
                    // first match wins. For example, a 640x480 region matching PresetRegions[0]
                    // selects combo index 2. Entries whose size resolves to Size.Empty are
                    // skipped.
                    for (int i = 0; i < RecordEnv.PresetRegions.Length; i++)
                    {
                        Size size = RecordEnv.GetPresetRegionSize(RecordEnv.PresetRegions[i]);
                        if (size != Size.Empty)
                        {
                            if (size == this.SelectedRegion.Size)
                            {
                                int index = i + 2;
                                if ((index >= 0) && (index < this.cboPresetSize.Items.Count))
                                {
                                    this.cboPresetSize.SelectedIndex = index;
                                }
                                return;
                            }
                        }
                    }
                    // No preset matched, so the custom entry is shown.
                    this.cboPresetSize.SelectedIndex = CUSTOM_ITEM_INDEX;
                }
            }
        }

        private void btnSetOk_Click(object sender, EventArgs e)
        {
            this.OkButtonClicked(this, EventArgs.Empty);
        }

        private void cboPresetSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = this.cboPresetSize.SelectedIndex;
            if ((selectedIndex >= 0) && (selectedIndex < this.cboPresetSize.Items.Count))
            {
                if (selectedIndex == FULL_SCREEN_INDEX)
                {
                    this.SelectedRegion = Screen.PrimaryScreen.Bounds;
                }
                else if (selectedIndex != CUSTOM_ITEM_INDEX)
                {
                    // Index 0 is the custom entry and does nothing. Any other preset keeps the
                    // current centre and applies the new size.
                    Size presetRegionSize = RecordEnv.GetPresetRegionSize(this.cboPresetSize.SelectedItem.ToString());
                    if (presetRegionSize != Size.Empty)
                    {
                        Rectangle rectangle;
                        Rectangle selectedRegion = this.SelectedRegion;
                        // The centre uses integer division. For example, a region at (100,100)
                        // sized 800x600 and a 640x480 preset give Left 100+400-320=180 and Top
                        // 100+300-240=160.
                        rectangle = new Rectangle((selectedRegion.Left + (this.SelectedRegion.Width / 2)) - (presetRegionSize.Width / 2), (this.SelectedRegion.Top + (this.SelectedRegion.Height / 2)) - (presetRegionSize.Height / 2), presetRegionSize.Width, presetRegionSize.Height);
                        this.SelectedRegion = rectangle;
                    }
                }
            }
        }

        private void numWidth_ValueChanged(object sender, EventArgs e)
        {
            int num = (int) this.numWidth.Value;
            if (this.EvenValueOnly && ((num % 2) == 1))
            {
                // An odd value is rounded up to even, or down at the limit: 9999 becomes 9998
                // because 10000 exceeds Maximum. Setting Value fires this handler again, which
                // then takes the else branch with the even number.
                this.numWidth.Value = ((decimal) (num + 1)) > this.numWidth.Maximum ? (num - 1) : (num + 1);
            }
            else
            {
                // Only the width changes. The position and height are kept.
                this.SelectedRegion = new Rectangle(this.SelectedRegion.Left, this.SelectedRegion.Top, num, this.SelectedRegion.Height);
            }
        }

        private void numHeight_ValueChanged(object sender, EventArgs e)
        {
            int num = (int) this.numHeight.Value;
            if (this.EvenValueOnly && ((num % 2) == 1))
            {
                this.numHeight.Value = ((decimal) (num + 1)) > this.numHeight.Maximum ? (num - 1) : (num + 1);
            }
            else
            {
                // Only the height changes. The position and width are kept.
                this.SelectedRegion = new Rectangle(this.SelectedRegion.Left, this.SelectedRegion.Top, this.SelectedRegion.Width, num);
            }
        }

        /// <summary>
        /// All controls are placed in one row, each centred on the OK button's vertical midpoint.
        /// The gap is 4 pixels scaled for DPI: one gap after each label, two before the height
        /// label and four before the combo box. Label widths come from PreferredWidth so translated
        /// text fits.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();
            int value = DpiProcessor.GetScaledValue(4, ScaleXY.X);
            int y = this.btnSetOk.Top + (this.btnSetOk.Height / 2);
            this.lblWidth.Width = this.lblWidth.PreferredWidth + value;
            this.lblWidth.Top = y - (this.lblWidth.Height / 2);
            this.numWidth.Left = this.lblWidth.Right + value;
            this.numWidth.Top = y - (this.numWidth.Height / 2);
            this.lblHeight.Width = this.lblHeight.PreferredWidth + value;
            this.lblHeight.Left = this.numWidth.Right + (value * 2);
            this.lblHeight.Top = y - (this.lblHeight.Height / 2);
            this.numHeight.Left = this.lblHeight.Right + value;
            this.numHeight.Top = y - (this.numHeight.Height / 2);
            this.cboPresetSize.Left = this.numHeight.Right + (value * 4);
            this.cboPresetSize.Top = y - (this.cboPresetSize.Height / 2);
            this.ResumeLayout();
        }

        /// <summary>
        /// Runs on load and on each language change, because new text changes the label widths that
        /// UpdateLayout relies on.
        /// </summary>
        private void OnLanguageChanged()
        {
            this.Text = Lang.commSelectRegion;
            this.lblWidth.Text = Lang.commWidth;
            this.lblHeight.Text = Lang.commHeight;
            this.btnSetOk.Text = Lang.btnOK;
            this.UpdateLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The numeric fields accept 1 to 9999. AcceptButton lets Enter trigger the OK click, and
        /// the form is placed manually rather than by Windows.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectRgionSettingForm));
            this.cboPresetSize = new ComboBox();
            this.btnSetOk = new CustomButton();
            this.numHeight = new NumericUpDown();
            this.numWidth = new NumericUpDown();
            this.lblHeight = new Label();
            this.lblWidth = new Label();
            this.numHeight.BeginInit();
            this.numWidth.BeginInit();
            base.SuspendLayout();
            this.cboPresetSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPresetSize.FormattingEnabled = true;
            this.cboPresetSize.Location = new Point(0xf3, 0x2d);
            this.cboPresetSize.Name = "cboPresetSize";
            this.cboPresetSize.Size = new Size(0xb3, 0x19);
            this.cboPresetSize.TabIndex = 10;
            this.cboPresetSize.SelectedIndexChanged += new EventHandler(this.cboPresetSize_SelectedIndexChanged);
            this.btnSetOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSetOk.CustomBackColor = true;
            this.btnSetOk.FlatStyle = FlatStyle.Flat;
            this.btnSetOk.ForeColor = Color.White;
            this.btnSetOk.IsCancel = false;
            this.btnSetOk.Location = new Point(0x1c4, 0x2a);
            this.btnSetOk.Name = "btnSetOk";
            this.btnSetOk.Size = new Size(0x54, 0x1c);
            this.btnSetOk.TabIndex = 5;
            this.btnSetOk.Text = "OK";
            this.btnSetOk.UseVisualStyleBackColor = false;
            this.btnSetOk.Click += new EventHandler(this.btnSetOk_Click);
            this.numHeight.Location = new Point(0xba, 0x2e);
            this.numHeight.Maximum = 9999M;
            this.numHeight.Minimum = 1M;
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new Size(50, 0x17);
            this.numHeight.TabIndex = 9;
            this.numHeight.TextAlign = HorizontalAlignment.Center;
            this.numHeight.Value = 1M;
            this.numHeight.ValueChanged += new EventHandler(this.numHeight_ValueChanged);
            this.numWidth.Location = new Point(0x4a, 0x2e);
            this.numWidth.Maximum = 9999M;
            this.numWidth.Minimum = 1M;
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new Size(50, 0x17);
            this.numWidth.TabIndex = 8;
            this.numWidth.TextAlign = HorizontalAlignment.Center;
            this.numWidth.Value = 1M;
            this.numWidth.ValueChanged += new EventHandler(this.numWidth_ValueChanged);
            this.lblHeight.Location = new Point(130, 0x2c);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new Size(50, 0x18);
            this.lblHeight.TabIndex = 7;
            this.lblHeight.Text = "Height";
            this.lblHeight.TextAlign = ContentAlignment.MiddleLeft;
            this.lblWidth.Location = new Point(0x12, 0x2c);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new Size(50, 0x18);
            this.lblWidth.TabIndex = 6;
            this.lblWidth.Text = "Width";
            this.lblWidth.TextAlign = ContentAlignment.MiddleLeft;
            base.AcceptButton = this.btnSetOk;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(550, 80);
            base.Controls.Add(this.cboPresetSize);
            base.Controls.Add(this.btnSetOk);
            base.Controls.Add(this.numHeight);
            base.Controls.Add(this.numWidth);
            base.Controls.Add(this.lblHeight);
            base.Controls.Add(this.lblWidth);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "SelectRgionSettingForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "SelectRgionSettingForm";
            this.numHeight.EndInit();
            this.numWidth.EndInit();
            base.ResumeLayout(false);
        }

        public bool EvenValueOnly
        {
            get => 
                this.evenValueOnly;
            set
            {
                // Increments are reset only on an actual change.
                if (this.evenValueOnly != value)
                {
                    this.evenValueOnly = value;
                    this.OnEvenValueOnlyChanged();
                }
            }
        }

        public Rectangle SelectedRegion
        {
            get => 
                this.selectedRegion;
            set
            {
                // This equality check is what stops the feedback between this setter and the
                // control handlers it triggers.
                if (this.selectedRegion != value)
                {
                    this.selectedRegion = value;
                    this.OnSelectedRegionChanged();
                }
            }
        }
    }
}
