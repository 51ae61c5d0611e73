/*
 * Edits a capture rectangle through width and height spinners, a list of preset sizes and an OK
 * button. SelectedRegion is the one piece of shared state: spinner edits, preset picks and outside
 * assignments all go through its setter. While the form is visible, the setter refreshes the
 * spinners and the list selection, then raises SelectedRegionChanged. Refreshing a control fires
 * that control's handler again, which assigns the same rectangle, and the setter's equality check
 * ends that loop. The OK and close buttons are only forwarded as events for the owner to act on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Zenvitor.Utils.Record;
using Zenvitor.ScreenCapture.Controls;

namespace Zenvitor.ScreenCapture
{
    public class SelectRgionSettingForm : FrameForm 
    {
        /// <summary>
        /// Each event starts with an empty handler so it can be raised without a null check; `new`
        /// hides the FrameForm members of the same name.
        /// </summary>
        public new event EventHandler SelectedRegionChanged = (a, b) => { };
        public new event EventHandler CloseButtonClicked = (a, b) => { };
        public event EventHandler OkButtonClicked = (a, b) => { };

        /// <summary>
        /// Maps preset name to size, holding only presets that fit the screen, so the current size
        /// can be matched back to a list entry.
        /// </summary>
        private Dictionary<string, Size> presetSizes = new Dictionary<string, Size>();
        /// <summary>
        /// Fixed positions, because AddPresetSizes always adds the custom entry and then the
        /// full-screen entry before any preset.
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

        private Rectangle selectedRegion = Rectangle.Empty;
        public new Rectangle SelectedRegion
        {
            get { return this.selectedRegion; }
            set
            {
                // Without this check, the echo from the spinners would raise SelectedRegionChanged
                // again for an unchanged rectangle.
                if (selectedRegion != value)
                {
                    this.selectedRegion = value;
                    this.OnSelectedRegionChanged();
                }
            }
        }

        private bool evenValueOnly = false;
        /// <summary>
        /// Switching this only changes the spinner step; odd values are corrected in the
        /// ValueChanged handlers.
        /// </summary>
        public bool EvenValueOnly
        {
            get { return this.evenValueOnly; }
            set
            {
                if (this.evenValueOnly != value)
                {
                    this.evenValueOnly = value;
                    this.OnEvenValueOnlyChanged();
                }
            }
        }

        public SelectRgionSettingForm()
        {
            InitializeComponent();

            this.Font = Fonts.Font12;
            this.AddPresetSizes();

            // The setter leaves the controls alone while the form is hidden, so they are brought
            // up to date whenever it is shown.
            this.VisibleChanged += (a, b) =>
                {
                    if (this.Visible)
                    {
                        this.UpdateSizeValue();
                        this.UpdateSelectedPresetSize();
                    }
                };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Texts and layout are applied on load, because label widths depend on the translated
            // text.
            this.OnLanguageChanged();
            // Mono maps the window already when ShowInTaskbar recreates it in InitializeComponent, so the first
            // Show raises no VisibleChanged and the boxes would keep their design value 1.
            this.UpdateSizeValue();
            this.UpdateSelectedPresetSize();
        }

        protected override void OnCloseButtonClicked()
        {
            // Passes the FrameForm close button on to this form's own event instead of closing the
            // form.
            CloseButtonClicked(this, EventArgs.Empty);
        }

        private void OnSelectedRegionChanged()
        {
            if (this.Visible)
            {
                this.UpdateSizeValue();
                this.UpdateSelectedPresetSize();
            }
            SelectedRegionChanged(this, EventArgs.Empty);
        }

        private void OnEvenValueOnlyChanged()
        {
            // A step of 2 keeps an even value even; a typed odd value is still possible and is
            // handled in the ValueChanged handlers.
            this.numWidth.Increment = this.EvenValueOnly ? 2 : 1;
            this.numHeight.Increment = this.EvenValueOnly ? 2 : 1;
        }

        private void AddPresetSizes()
        {
            this.cboPresetSize.Items.Clear();
            this.cboPresetSize.Items.Add(LangEx.Get("CommCustom"));
            // Reading Handle creates the window if needed, so presets are judged against the
            // screen the form is on when it is built.
            var screenSize = Screen.FromHandle(this.Handle).Bounds;
            this.cboPresetSize.Items.Add(String.Format("{0}({1}x{2})", LangEx.Get("CommRegionFullScreen"), screenSize.Width, screenSize.Height));
            foreach (var presetRegion in RecordEnv.PresetRegions)
            {
                var presetSize = RecordEnv.GetPresetRegionSize(presetRegion);
                // For example, a 1920x1080 preset on a 1366x768 screen is left out, as are sizes
                // with a zero or negative side.
                if (presetSize.Width > 0 && presetSize.Height > 0 && presetSize.Width <= screenSize.Width && presetSize.Height <= screenSize.Height)
                {
                    this.cboPresetSize.Items.Add(presetRegion);
                    // A name that appears twice in PresetRegions is added to the list twice but
                    // stored only once here.
                    if (!this.presetSizes.ContainsKey(presetRegion))
                    {
                        this.presetSizes.Add(presetRegion, presetSize);
                    }
                }
            }
            if (this.cboPresetSize.Items.Count > 0)
            {
                // Index 0 is the custom entry, which the selection handler ignores, so this does
                // not change the region.
                this.cboPresetSize.SelectedIndex = 0;
            }
        }

        private void UpdateSizeValue()
        {
            // Assigning a value outside the spinner range of 1 to 9999 throws, so the region's
            // sides must lie in that range.
            this.numWidth.Value = this.SelectedRegion.Width;
            this.numHeight.Value = this.SelectedRegion.Height;
        }

        private void UpdateSelectedPresetSize()
        {
            if (this.cboPresetSize.Items.Count == 0)
            {
                return;
            }
            // If the current entry already matches the size, it is kept, so another preset with
            // the same size does not take over.
            if (this.cboPresetSize.SelectedItem != null)
            {
                var item = this.cboPresetSize.SelectedItem.ToString();
                if (this.presetSizes.ContainsKey(item))
                {
                    if (this.presetSizes[item] == this.SelectedRegion.Size)
                    {
                        return;
                    }
                }
            }
            // Full screen needs the whole rectangle, position included, to equal the screen
            // bounds; size alone is not enough.
            if (this.SelectedRegion == Screen.FromHandle(this.Handle).Bounds)
            {
                this.cboPresetSize.SelectedIndex = this.cboPresetSize.Items.Count > 0 ? FULL_SCREEN_INDEX : CUSTOM_ITEM_INDEX;
                return;
            }            
            // Presets are tried in RecordEnv order, and the first one whose size matches wins.
            for (int i = 0; i < RecordEnv.PresetRegions.Length; i++)
            {
                var presetRegion = RecordEnv.PresetRegions[i];
                if (this.presetSizes.ContainsKey(presetRegion))
                {
                    if (this.presetSizes[presetRegion] == this.SelectedRegion.Size)
                    {
                        // The position is looked up in the list, because presets that did not
                        // fit the screen were never added.
                        int index = this.cboPresetSize.Items.IndexOf(presetRegion);
                        if (index >= 0 && index < this.cboPresetSize.Items.Count)
                        {
                            this.cboPresetSize.SelectedIndex = index;
                        }
                        return;
                    }
                }
            }
            // No preset matches, so the list falls back to custom; the handler ignores that entry
            // and leaves the region as it is.
            this.cboPresetSize.SelectedIndex = CUSTOM_ITEM_INDEX;
        }

        private void btnSetOk_Click(object sender, EventArgs e)
        {
            this.OkButtonClicked(this, EventArgs.Empty);
        }

        private void cboPresetSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedItemIndex = this.cboPresetSize.SelectedIndex;
            if (selectedItemIndex < 0 || selectedItemIndex >= this.cboPresetSize.Items.Count)
            {
                return;
            }

            var screenSize = Screen.FromHandle(this.Handle).Bounds;
            if (selectedItemIndex == FULL_SCREEN_INDEX) 
            {
                this.SelectedRegion = screenSize;
            }
            else if (selectedItemIndex != CUSTOM_ITEM_INDEX)
            {
                // The size is read from RecordEnv by the entry's text; an empty size leaves the
                // region unchanged.
                var size = RecordEnv.GetPresetRegionSize(this.cboPresetSize.SelectedItem.ToString());
                if (size != Size.Empty)
                {
                    // Keeps the new size centred on the old region. For example, Left 100 and
                    // Width 800 with a 640 preset give 100 + 80 = 180. If the result leaves the
                    // screen, it snaps to the screen's left edge.
                    int left = this.SelectedRegion.Left + (this.SelectedRegion.Width - size.Width) / 2;
                    if (left < screenSize.Left || left + size.Width > screenSize.Right)
                    {
                        left = screenSize.Left;
                    }
                    int top = this.SelectedRegion.Top + (this.SelectedRegion.Height - size.Height) / 2;
                    if (top < screenSize.Top || top + size.Height > screenSize.Bottom)
                    {
                        top = screenSize.Top;
                    }
                    var newRect = new Rectangle(left, top, size.Width, size.Height);
                    this.SelectedRegion = newRect;
                }
            }
        }

        private void numWidth_ValueChanged(object sender, EventArgs e)
        {
            var val = (int)this.numWidth.Value;
            // An odd value moves to the next even value, or down by one if that passes Maximum
            // (9999 becomes 9998). The assignment runs this handler again with the even value, and
            // that call updates the region.
            if (this.EvenValueOnly && val % 2 == 1)
            {
                this.numWidth.Value = ((decimal)(val + 1) > this.numWidth.Maximum) ? val - 1 : val + 1;
            }
            else
            {
                // Only the width changes; the top-left corner stays where it was.
                this.SelectedRegion = new Rectangle(this.SelectedRegion.Left, this.SelectedRegion.Top, val, this.SelectedRegion.Height);
            }
        }

        private void numHeight_ValueChanged(object sender, EventArgs e)
        {
            var val = (int)this.numHeight.Value;
            if (this.EvenValueOnly && val % 2 == 1)
            {
                this.numHeight.Value = ((decimal)(val + 1) > this.numHeight.Maximum) ? val - 1 : val + 1;
            }
            else
            {
                this.SelectedRegion = new Rectangle(this.SelectedRegion.Left, this.SelectedRegion.Top, this.SelectedRegion.Width, val);
            }
        }

        private void UpdateLayout()
        {
            // Places the labels, spinners and list in one row, from left to right, centred on the
            // OK button's vertical midpoint, with DPI-scaled gaps.
            this.SuspendLayout();

            this.lblHeight.Height = this.lblWidth.Height = DpiProcessor.GetScaledValue(24, ScaleXY.Y);
            var padding = DpiProcessor.GetScaledValue(4, ScaleXY.X);
            var pos_y = btnSetOk.Top + btnSetOk.Height / 2;
            this.lblWidth.Width = this.lblWidth.PreferredWidth + padding;
            this.lblWidth.Top  = pos_y - lblWidth.Height / 2;
            this.numWidth.Left = this.lblWidth.Right + padding;
            this.numWidth.Top  = pos_y - numWidth.Height / 2;
            this.lblHeight.Width = this.lblHeight.PreferredWidth + padding;
            this.lblHeight.Left  = this.numWidth.Right + padding * 2;
            this.lblHeight.Top = pos_y - lblHeight.Height / 2;
            this.numHeight.Left = this.lblHeight.Right + padding;
            this.numHeight.Top  = pos_y - numHeight.Height / 2;
            this.cboPresetSize.Left = this.numHeight.Right + padding * 4;
            this.cboPresetSize.Top = pos_y - cboPresetSize.Height / 2;
            // The list stretches to fill the space up to 10 scaled pixels left of the OK button.
            this.cboPresetSize.Width = this.btnSetOk.Left - this.cboPresetSize.Left - DpiProcessor.GetScaledValue(10, ScaleXY.X);

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            // Reapplies the translated texts and then lays out again, because the label widths
            // follow their text.
            this.Text = LangEx.Get("CommSelectRegion");
            this.lblWidth.Text = LangEx.Get("CommWidth");
            this.lblHeight.Text = LangEx.Get("CommHeight");
            this.btnSetOk.Text = LangEx.Get("ButtonOK");
            this.UpdateLayout();
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container when disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: both spinners range from 1 to 9999 and start at 1, and UpdateLayout
        /// later replaces these positions.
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
            ((ISupportInitialize)(this.numHeight)).BeginInit();
            ((ISupportInitialize)(this.numWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // cboPresetSize
            // 
            this.cboPresetSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPresetSize.FormattingEnabled = true;
            this.cboPresetSize.Location = new Point(243, 45);
            this.cboPresetSize.Name = "cboPresetSize";
            this.cboPresetSize.Size = new Size(271, 25);
            this.cboPresetSize.TabIndex = 10;
            this.cboPresetSize.SelectedIndexChanged += new EventHandler(this.cboPresetSize_SelectedIndexChanged);
            // 
            // btnSetOk
            // 
            this.btnSetOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSetOk.CustomBackColor = true;
            this.btnSetOk.FlatStyle = FlatStyle.Flat;
            this.btnSetOk.ForeColor = Color.White;
            this.btnSetOk.IsCancel = false;
            this.btnSetOk.Location = new Point(531, 42);
            this.btnSetOk.Name = "btnSetOk";
            this.btnSetOk.Size = new Size(84, 28);
            this.btnSetOk.TabIndex = 5;
            this.btnSetOk.Text = "OK";
            this.btnSetOk.UseVisualStyleBackColor = false;
            this.btnSetOk.Click += new EventHandler(this.btnSetOk_Click);
            // 
            // numHeight
            // 
            this.numHeight.Location = new Point(186, 46);
            this.numHeight.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new Size(50, 23);
            this.numHeight.TabIndex = 9;
            this.numHeight.TextAlign = HorizontalAlignment.Center;
            this.numHeight.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numHeight.ValueChanged += new EventHandler(this.numHeight_ValueChanged);
            // 
            // numWidth
            // 
            this.numWidth.Location = new Point(74, 46);
            this.numWidth.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new Size(50, 23);
            this.numWidth.TabIndex = 8;
            this.numWidth.TextAlign = HorizontalAlignment.Center;
            this.numWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numWidth.ValueChanged += new EventHandler(this.numWidth_ValueChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new Point(130, 44);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new Size(50, 24);
            this.lblHeight.TabIndex = 7;
            this.lblHeight.Text = "Height";
            this.lblHeight.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblWidth
            // 
            this.lblWidth.BackColor = Color.White;
            this.lblWidth.Location = new Point(18, 44);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new Size(50, 24);
            this.lblWidth.TabIndex = 6;
            this.lblWidth.Text = "Width";
            this.lblWidth.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // SelectRgionSettingForm
            // 
            this.AcceptButton = this.btnSetOk;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(629, 80);
            this.Controls.Add(this.cboPresetSize);
            this.Controls.Add(this.btnSetOk);
            this.Controls.Add(this.numHeight);
            this.Controls.Add(this.numWidth);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.lblWidth);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Location = new Point(0, 0);
            this.Name = "SelectRgionSettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "SelectRgionSettingForm";
            ((ISupportInitialize)(this.numHeight)).EndInit();
            ((ISupportInitialize)(this.numWidth)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
