/*
 * Lets the user view and edit the recording options. LoadConfigs copies AppConfig values into
 * fourteen image checkboxes and two rows of four colour swatches, and SaveConfigs writes them
 * back. The two rows pick the click highlight colour and the cursor-area colour. Reset restores
 * the default checkbox states. OnLanguageChanged relabels every control and then calls
 * UpdateLayout, which restyles the checkboxes and stacks all controls top to bottom.
 * CheckedChanged handlers enable the dependent options and swatches. GotSelected handlers,
 * attached in LoadBtnColor, keep exactly one swatch selected per row, and SelectedColor reads that
 * choice back at save time.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Fills in the SaveConfigs, LoadConfigs, Reset and OnLanguageChanged members of
    /// SettingCtrlBase. No AppConfig value is read or written outside those methods.
    /// </summary>
    public class SettingCtrlRecording : SettingCtrlBase
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Label lblTitle;
        /// <summary>
        /// Each row of swatches has three presets and one custom swatch ("Add"). The custom swatch
        /// keeps its own colour in AppConfig, separate from the row's selected colour.
        /// </summary>
        private ColorCursor btnAddRegion;
        private ColorCursor btnRedRegion;
        private ColorCursor btnYellowRegion;
        private ColorCursor btnBlueRegion;
        /// <summary>
        /// Click-highlight row. It matches the cursor-area row above it swatch for swatch, and
        /// UpdateLayout copies each column's Left from that row.
        /// </summary>
        private ColorCursor btnAddClick;
        private ColorCursor btnRedClick;
        private ColorCursor btnYellowClick;
        private ColorCursor btnBlueClick;
        /// <summary>
        /// Checkbox field names do not follow the setting names. SaveConfigs and LoadConfigs give
        /// the real mapping, for example chkProveEfficiencyOfCollection to RecDXGI and
        /// chkImprovePerformance to RecHardCode.
        /// </summary>
        private ImageCheckBox chkProveEfficiencyOfCollection;
        private ImageCheckBox chkImprovePerformance;
        private ImageCheckBox chkPreventScreenStill;
        private ImageCheckBox chkTranslucentForm;
        private ImageCheckBox chkHideIcon;
        private ImageCheckBox chkHideTaskbar;
        private ImageCheckBox chkCloseScreenProtect;
        private ImageCheckBox chkChangeRegion;
        private ImageCheckBox chkRecordRegionBorder;
        private ImageCheckBox chkAudioTips;
        private ImageCheckBox chkShowCountDown;
        private ImageCheckBox chkShowMouseRegin;
        private ImageCheckBox chkRecordMouseClick;
        private ImageCheckBox chkRecIncludeMouse;

        /// <summary>
        /// Controls start with their designer values. No setting is shown until LoadConfigs runs,
        /// and no computed layout exists until OnLanguageChanged calls UpdateLayout.
        /// </summary>
        public SettingCtrlRecording()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each checkbox maps to exactly one AppConfig flag. Only the colours need logic:
        /// SelectedColor reads which swatch in each row is selected, falling back to red or yellow
        /// when none is.
        /// </summary>
        public override void SaveConfigs()
        {
            AppConfig.RecIncludeMouse = chkRecIncludeMouse.Checked;
            AppConfig.RecShowCountdown = chkShowCountDown.Checked;
            AppConfig.RecBeepOnStartStop = chkAudioTips.Checked;
            AppConfig.RecShowBoundary = chkRecordRegionBorder.Checked;
            AppConfig.RecEnableMoveRegion = chkChangeRegion.Checked;
            AppConfig.RecDisableScreenSaver = chkCloseScreenProtect.Checked;
            AppConfig.RecHideDesktopIcons = chkHideIcon.Checked;
            AppConfig.RecHideSystemTaskbar = chkHideTaskbar.Checked;
            AppConfig.RecCaptureBlt = chkTranslucentForm.Checked;
            AppConfig.RecForceHDC = chkPreventScreenStill.Checked;
            AppConfig.RecHardCode = chkImprovePerformance.Checked;
            // RecDXGI comes from chkProveEfficiencyOfCollection, not from a checkbox named after
            // it.
            AppConfig.RecDXGI = chkProveEfficiencyOfCollection.Checked;

            AppConfig.RecAnimateClickEnabled = chkRecordMouseClick.Checked;
            AppConfig.RecHotspotEnabled = chkShowMouseRegin.Checked;

            // The custom swatch colour is stored on its own, whether or not that swatch is the
            // selected one.
            AppConfig.RecAnimateCustomColor = btnAddClick.Color;
            // The selected colour is written to both left and right click colours, so this page
            // always saves them equal. LoadBtnColor matches against the left colour only.
            var color = SelectedColor(true);
            AppConfig.RecAnimateRightColor = color;
            AppConfig.RecAnimateLeftColor = color;

            // Cursor-area highlighting has a single colour, unlike clicks, which store separate
            // left and right colours.
            AppConfig.RecHotspotCustomColor = btnAddRegion.Color;
            AppConfig.RecHotspotColor = SelectedColor(false);
        }

        /// <summary>
        /// Mirrors SaveConfigs field for field. The colour rows are restored last through
        /// LoadBtnColor, which may rewrite the stored custom colours in AppConfig while loading.
        /// </summary>
        public override void LoadConfigs()
        {
            chkRecIncludeMouse.Checked = AppConfig.RecIncludeMouse;
            chkShowCountDown.Checked = AppConfig.RecShowCountdown;
            chkAudioTips.Checked = AppConfig.RecBeepOnStartStop;

            chkRecordRegionBorder.Checked = AppConfig.RecShowBoundary;

            chkChangeRegion.Checked = AppConfig.RecEnableMoveRegion;
            chkCloseScreenProtect.Checked = AppConfig.RecDisableScreenSaver;

            chkHideIcon.Checked = AppConfig.RecHideDesktopIcons;
            chkHideTaskbar.Checked = AppConfig.RecHideSystemTaskbar;
            chkTranslucentForm.Checked = AppConfig.RecCaptureBlt;
            chkPreventScreenStill.Checked = AppConfig.RecForceHDC;
            // The checkbox is hidden when hardware coding is unsupported, but its Checked state is
            // still loaded. SaveConfigs then writes that state back unchanged.
            chkImprovePerformance.Visible = RecordEnv.SupportHardCoding;
            chkImprovePerformance.Checked = AppConfig.RecHardCode;
            chkProveEfficiencyOfCollection.Checked = AppConfig.RecDXGI;

            chkRecordMouseClick.Checked = AppConfig.RecAnimateClickEnabled;
            chkShowMouseRegin.Checked = AppConfig.RecHotspotEnabled;

            // IsCustom is set true here before LoadBtnColor runs. That call may set it false again
            // when the saved colour matches no preset.
            btnAddRegion.IsCustom = btnAddClick.IsCustom = true;
            btnAddClick.showImage = btnAddRegion.showImage = true;
            // Click row first, then cursor-area row. The two calls touch disjoint swatches and
            // settings, so their order does not matter.
            LoadBtnColor(true);
            LoadBtnColor(false);
        }

        /// <summary>
        /// Restores default checkbox states only. Colour selections and custom colours stay as they
        /// are.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            // Five of the fourteen options default to checked: cursor capture, countdown,
            // recording bounds, moving the region, and the RecDXGI option. The values set here
            // reach AppConfig only when SaveConfigs runs.
            chkRecIncludeMouse.Checked = true;
            chkShowCountDown.Checked = true;
            chkAudioTips.Checked = false;
            chkRecordRegionBorder.Checked = true;
            chkChangeRegion.Checked = true;
            chkCloseScreenProtect.Checked = false;
            chkHideIcon.Checked = false;
            chkHideTaskbar.Checked = false;
            chkTranslucentForm.Checked = false;
            chkPreventScreenStill.Checked = false;
            chkImprovePerformance.Checked = false;
            chkProveEfficiencyOfCollection.Checked = true;
            chkRecordMouseClick.Checked = false;
            chkShowMouseRegin.Checked = false;
        }

        protected override void OnLanguageChanged()
        {
            // Every DescText assigned in InitializeComponent is overwritten here with the text
            // LangEx.Get returns for each key.
            lblTitle.Text = LangEx.Get("RecordRecord");
            chkRecIncludeMouse.DescText = LangEx.Get("OptionsRecordingShowMouse");
            chkRecordMouseClick.DescText = LangEx.Get("OptionsRecordMouseClick");
            chkShowMouseRegin.DescText = LangEx.Get("OptionsShowMouseRegin");
            chkShowCountDown.DescText = LangEx.Get("OptionsShowCountDown");
            chkAudioTips.DescText = LangEx.Get("OptionsAudioTips");
            chkRecordRegionBorder.DescText = LangEx.Get("OptionsShowBoundary");
            chkChangeRegion.DescText = LangEx.Get("EnableMoveRegion");
            chkCloseScreenProtect.DescText = LangEx.Get("OptionsDisableScreenSaver");
            chkHideIcon.DescText = LangEx.Get("OptionsHideDesktopIcons");
            chkHideTaskbar.DescText = LangEx.Get("OptionsHideTaskbar");
            chkTranslucentForm.DescText = LangEx.Get("ImproveForTranslucent");
            chkPreventScreenStill.DescText = LangEx.Get("PreventFrozen");
            chkImprovePerformance.DescText = LangEx.Get("UseHardCoding");
            chkProveEfficiencyOfCollection.DescText = LangEx.Get("UseDXGI");
            // Translated text changes label widths, so positions and sizes are recomputed after
            // every relabel.
            UpdateLayout();
        }

        /// <summary>
        /// Sets fonts, restyles the checkboxes, stacks them vertically, places both swatch rows,
        /// and finally sets the control's Height from the last checkbox. Nothing here reads
        /// settings, so it can run again after any relabel.
        /// </summary>
        private void UpdateLayout()
        {
            // The braces only group the statements. ResumeLayout must still run after every
            // change, so nothing between the two calls should return early.
            SuspendLayout();
            {
                // Fonts are assigned before SetCheckBoxImage and the Top chain so that the Bottom
                // values read later already reflect the new font.
                chkAudioTips.Font = chkChangeRegion.Font = chkCloseScreenProtect.Font =
                    chkHideIcon.Font = chkHideTaskbar.Font = chkImprovePerformance.Font =
                    chkPreventScreenStill.Font = chkProveEfficiencyOfCollection.Font =
                    chkRecIncludeMouse.Font = chkRecordMouseClick.Font = chkRecordRegionBorder.Font =
                    chkShowCountDown.Font = chkShowMouseRegin.Font = chkTranslucentForm.Font = Fonts.Font12;
                lblTitle.Font = Fonts.Font14;

                // This is the shared gap between consecutive checkboxes: 12 pixels at 96 DPI,
                // scaled on the vertical axis.
                var m = DpiProcessor.GetScaledValue(12, ScaleXY.Y);
                // Must run before the Top chain below. It sets Left and TextMaxWidth, which can
                // change each auto-sized checkbox's size, and the chain reads those Bottom values.
                SetCheckBoxImage();

                // Each Top is taken from the previous control's Bottom, so these lines must stay
                // in this order. Reordering them would read stale positions. The larger 50 and 55
                // gaps leave room for the colour swatch rows under the click and cursor-area
                // options.
                chkRecIncludeMouse.Top = lblTitle.Bottom + DpiProcessor.GetScaledValue(10, ScaleXY.Y);
                chkRecordMouseClick.Top = chkRecIncludeMouse.Bottom + m;
                chkShowMouseRegin.Top = chkRecordMouseClick.Bottom + DpiProcessor.GetScaledValue(50, ScaleXY.Y);
                chkShowCountDown.Top = chkShowMouseRegin.Bottom + DpiProcessor.GetScaledValue(55, ScaleXY.Y);
                chkAudioTips.Top = chkShowCountDown.Bottom + m;
                chkRecordRegionBorder.Top = chkAudioTips.Bottom + m;
                chkChangeRegion.Top = chkRecordRegionBorder.Bottom + m;
                chkCloseScreenProtect.Top = chkChangeRegion.Bottom + m;
                chkHideIcon.Top = chkCloseScreenProtect.Bottom + m;
                chkHideTaskbar.Top = chkHideIcon.Bottom + m;
                chkTranslucentForm.Top = chkHideTaskbar.Bottom + m;
                chkPreventScreenStill.Top = chkTranslucentForm.Bottom + m;
                chkImprovePerformance.Top = chkPreventScreenStill.Bottom + m;
                chkProveEfficiencyOfCollection.Top = chkImprovePerformance.Bottom + m;

                // Each swatch row sits 5 scaled pixels under its checkbox. The four swatches in a
                // row share one Top.
                var y = btnRedClick.Top = btnAddClick.Top = chkRecordMouseClick.Bottom + DpiProcessor.GetScaledValue(5, ScaleXY.Y);
                btnYellowClick.Top = btnBlueClick.Top = y;
                y = btnRedRegion.Top = btnAddRegion.Top = chkShowMouseRegin.Bottom + DpiProcessor.GetScaledValue(5, ScaleXY.Y);
                btnYellowRegion.Top = btnBlueRegion.Top = y;

                // Swatch columns are placed left to right from the blue cursor-area swatch, with a
                // 16 scaled pixel gap between them. At 96 DPI the blue swatch ends at 87+30=117,
                // so yellow starts at 133, and so on. The click row copies each Left rather than
                // computing its own.
                var x = btnBlueRegion.Right + DpiProcessor.GetScaledValue(16, ScaleXY.X);
                btnYellowRegion.Left = btnYellowClick.Left = x;
                x = btnYellowRegion.Right + DpiProcessor.GetScaledValue(16, ScaleXY.X);
                btnRedRegion.Left = btnRedClick.Left = x;
                x = btnRedRegion.Right + DpiProcessor.GetScaledValue(16, ScaleXY.X);
                btnAddRegion.Left = btnAddClick.Left = x;

                // The custom swatches are resized to 30 by 30 scaled pixels, replacing the
                // designer's 60 by 60 image size. Both then receive the same three images from
                // ResMgr.Table.
                btnAddClick.ImageSize = btnAddRegion.ImageSize =
                    DpiProcessor.GetScaledSize(30, 30);
                btnAddClick.SetImages(ResMgr.Table.AddMNormal, ResMgr.Table.AddMHover, ResMgr.Table.AddMDown);
                btnAddRegion.SetImages(ResMgr.Table.AddMNormal, ResMgr.Table.AddMHover, ResMgr.Table.AddMDown);

                // The control height ends 5 unscaled pixels below the last checkbox.
                Height = chkProveEfficiencyOfCollection.Bottom + 5;
            }
            ResumeLayout();
        }

        /// <summary>
        /// Applies the shared checked and unchecked images, a common Left and a text width cap to
        /// all fourteen checkboxes. The array lists them in the same top-to-bottom order as the Top
        /// chain in UpdateLayout.
        /// </summary>
        private void SetCheckBoxImage()
        {
            var v = new[]
            {
                chkRecIncludeMouse,
                chkRecordMouseClick,
                chkShowMouseRegin,
                chkShowCountDown,
                chkAudioTips,
                chkRecordRegionBorder,
                chkChangeRegion,
                chkCloseScreenProtect,
                chkHideIcon,
                chkHideTaskbar,
                chkTranslucentForm,
                chkPreventScreenStill,
                chkImprovePerformance,
                chkProveEfficiencyOfCollection
            };

            // The count 14 must equal the length of v. Adding a checkbox to the array without
            // changing it leaves the new one unstyled.
            for (var i = 0; i < 14; i++)
            {
                // These ResMgr images replace the per-checkbox images the designer loaded from
                // resources.
                v[i].CheckedImage = ResMgr.Table.Checked;
                v[i].UncheckedImage = ResMgr.Table.Check;
                // Every checkbox is aligned to the first one's Left, including the indented ones
                // the designer placed further right.
                v[i].Left = chkRecIncludeMouse.Left;
                // Caps label text at 470 pixels at 96 DPI, scaled horizontally, so long
                // translations have a fixed width to fit.
                v[i].TextMaxWidth = DpiProcessor.GetScaledValue(470, ScaleXY.X);
            }
        }

        /// <summary>
        /// Turning off cursor capture disables the click and cursor-area options but leaves their
        /// checked state alone. Those states are still saved.
        /// </summary>
        private void chkRecIncludeMouse_CheckedChanged(object sender, EventArgs e)
        {
            chkShowMouseRegin.Enabled = chkRecordMouseClick.Enabled =
                chkRecIncludeMouse.Checked;
        }

        /// <summary>
        /// Wired in InitializeComponent to chkRecordMouseClick, despite the handler name.
        /// </summary>
        private void chkAnimateClicks_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the click colour swatches only while click highlighting is checked.
            btnAddClick.Enabled = btnBlueClick.Enabled =
                btnRedClick.Enabled =
                btnYellowClick.Enabled = chkRecordMouseClick.Checked;
        }

        /// <summary>
        /// Wired to chkShowMouseRegin in InitializeComponent. It enables the cursor-area swatches
        /// only while that option is checked.
        /// </summary>
        private void chkMouseHotSpot_CheckedChanged(object sender, EventArgs e)
        {
            btnAddRegion.Enabled = btnBlueRegion.Enabled =
                btnRedRegion.Enabled =
                btnYellowRegion.Enabled = chkShowMouseRegin.Checked;
        }

        /// <summary>
        /// Returns the colour of the first selected swatch, checked in the order blue, yellow, red,
        /// custom. If none is selected, click highlighting falls back to red and cursor-area
        /// highlighting to yellow.
        /// </summary>
        private Color SelectedColor(bool clickOrRegion)
        {
            if (clickOrRegion)
            {
                // Uses the same order as LoadBtnColor, so both methods resolve the same swatch as
                // the winner for a given selection.
                var arr = new[] { btnBlueClick, btnYellowClick, btnRedClick, btnAddClick };
                foreach (var x in arr)
                {
                    if (x.IsSelected)
                    {
                        return x.Color;
                    }
                }
                return Color.Red;
            }
            else
            {
                var arr = new[] { btnBlueRegion, btnYellowRegion, btnRedRegion, btnAddRegion };
                foreach (var x in arr)
                {
                    if (x.IsSelected)
                    {
                        return x.Color;
                    }
                }
                return Color.Yellow;
            }
        }

        /// <summary>
        /// Colours are compared with ToArgb because System.Drawing Color equality also checks
        /// whether a colour is named. For example, Color.Yellow and Color.FromArgb(255, 255, 255,
        /// 0) differ under == but share one ARGB value.
        /// </summary>
        private void LoadBtnColor(bool clickOrRegion)
        {
            if (clickOrRegion)
            {
                // The custom swatch gets its stored colour before the loop, because the loop
                // compares every swatch's Color, including the custom one, against the saved
                // selection.
                btnAddClick.Color = AppConfig.RecAnimateCustomColor;
                bool found = false;
                // Worked example: a saved left colour of Yellow fails on blue and matches yellow,
                // which sets found. Red and custom are then forced unselected, and SelectedColor
                // later returns Yellow again.
                foreach (var ctrl in new[] { btnBlueClick, btnYellowClick, btnRedClick, btnAddClick })
                {
                    // The single-selection handlers are attached here rather than in
                    // InitializeComponent. Swatch exclusivity therefore applies only after
                    // LoadConfigs has run at least once.
                    ctrl.GotSelected += OnClickColorCursorGotSelected;
                    // The !found guard lets only the first matching preset be selected. The custom
                    // swatch is never counted in found, so if it holds the same colour as a
                    // preset, the preset wins.
                    ctrl.IsSelected = !found &&
                        ctrl.Color.ToArgb() == AppConfig.RecAnimateLeftColor.ToArgb();

                    // The custom swatch is identified by its designer Name string. Renaming the
                    // control without changing this literal would let it count as a preset match.
                    if (ctrl.Name != "btnAddClick")
                        found |= ctrl.IsSelected;
                }

                // No preset matches the saved click colour. The custom swatch takes that colour,
                // is selected, and has IsCustom cleared. The custom colour setting is overwritten
                // with it as well.
                if (found == false)
                {
                    btnAddClick.Color = AppConfig.RecAnimateCustomColor = AppConfig.RecAnimateLeftColor;
                    btnAddClick.IsSelected = true;
                    btnAddClick.IsCustom = false;
                }
            }
            else
            {
                // Same steps as the click branch, driven by the hotspot colour and hotspot custom
                // colour settings.
                btnAddRegion.Color = AppConfig.RecHotspotCustomColor;
                var found = false;
                foreach (var ctrl in new[] { btnBlueRegion, btnYellowRegion, btnRedRegion, btnAddRegion })
                {
                    ctrl.GotSelected += OnRegionColorCursorGotSelected;
                    ctrl.IsSelected = !found &&
                        ctrl.Color.ToArgb() == AppConfig.RecHotspotColor.ToArgb();
                    // Same Name-based exclusion of the custom swatch, using the literal
                    // "btnAddRegion".
                    if (ctrl.Name != "btnAddRegion")
                        found |= ctrl.IsSelected;
                }

                // Same fallback as for clicks: an unmatched hotspot colour moves onto the custom
                // swatch and replaces the stored custom colour.
                if (found == false)
                {
                    btnAddRegion.Color = AppConfig.RecHotspotCustomColor = AppConfig.RecHotspotColor;
                    btnAddRegion.IsSelected = true;
                    btnAddRegion.IsCustom = false;
                }
            }
        }

        /// <summary>
        /// Keeps the click swatches mutually exclusive: selecting one deselects the other three.
        /// </summary>
        private void OnClickColorCursorGotSelected(object sender, EventArgs e)
        {
            // sender is compared by reference, so only the swatch that raised the event stays
            // selected, even if it was already selected. Handlers are attached per row, so a
            // swatch from the other row never reaches this loop.
            foreach (var ctrl in new[] { btnBlueClick, btnYellowClick, btnRedClick, btnAddClick })
                ctrl.IsSelected = ctrl == sender;
        }

        /// <summary>
        /// The same single-selection rule for the cursor-area swatches.
        /// </summary>
        private void OnRegionColorCursorGotSelected(object sender, EventArgs e)
        {
            foreach (var ctrl in new[] { btnBlueRegion, btnYellowRegion, btnRedRegion, btnAddRegion })
                ctrl.IsSelected = ctrl == sender;
        }

        /// <summary>
        /// Releases the component container when disposing, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the eight swatches and fourteen checkboxes with starting positions and wires the
        /// three CheckedChanged handlers. Once UpdateLayout runs, every Top, every checkbox Left
        /// and three swatch columns are recomputed. The blue swatches keep their Left of 87, which
        /// anchors the columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingCtrlRecording));
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnAddRegion = new Zenvitor.ScreenCapture.Controls.ColorCursor();
            this.btnRedRegion = new Zenvitor.ScreenCapture.Controls.ColorCursor();
            this.btnYellowRegion = new Zenvitor.ScreenCapture.Controls.ColorCursor();
            this.btnBlueRegion = new Zenvitor.ScreenCapture.Controls.ColorCursor();
            this.btnAddClick = new Zenvitor.ScreenCapture.Controls.ColorCursor();
            this.btnRedClick = new Zenvitor.ScreenCapture.Controls.ColorCursor();
            this.btnYellowClick = new Zenvitor.ScreenCapture.Controls.ColorCursor();
            this.btnBlueClick = new Zenvitor.ScreenCapture.Controls.ColorCursor();
            this.chkProveEfficiencyOfCollection = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.chkImprovePerformance = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.chkPreventScreenStill = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.chkTranslucentForm = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.chkHideIcon = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.chkHideTaskbar = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.chkCloseScreenProtect = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.chkChangeRegion = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.chkRecordRegionBorder = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.chkAudioTips = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.chkShowCountDown = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.chkShowMouseRegin = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.chkRecordMouseClick = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.chkRecIncludeMouse = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(31, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(59, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Recording";
            // 
            // btnAddRegion
            // 
            this.btnAddRegion.BackColor = System.Drawing.Color.Transparent;
            this.btnAddRegion.Color = System.Drawing.Color.Transparent;
            this.btnAddRegion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddRegion.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnAddRegion.ImageDown")));
            this.btnAddRegion.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnAddRegion.ImageHover")));
            this.btnAddRegion.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAddRegion.ImageNormal")));
            this.btnAddRegion.ImageSize = new System.Drawing.Size(60, 60);
            this.btnAddRegion.IsCustom = true;
            this.btnAddRegion.IsSolid = true;
            this.btnAddRegion.Location = new System.Drawing.Point(343, 186);
            this.btnAddRegion.Margin = new System.Windows.Forms.Padding(12);
            this.btnAddRegion.Name = "btnAddRegion";
            this.btnAddRegion.Size = new System.Drawing.Size(30, 30);
            this.btnAddRegion.TabIndex = 70;
            // 
            // btnRedRegion
            // 
            this.btnRedRegion.BackColor = System.Drawing.Color.Transparent;
            this.btnRedRegion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRedRegion.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnRedRegion.ImageDown")));
            this.btnRedRegion.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnRedRegion.ImageHover")));
            this.btnRedRegion.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnRedRegion.ImageNormal")));
            this.btnRedRegion.ImageSize = new System.Drawing.Size(60, 60);
            this.btnRedRegion.IsSolid = true;
            this.btnRedRegion.Location = new System.Drawing.Point(301, 186);
            this.btnRedRegion.Margin = new System.Windows.Forms.Padding(12);
            this.btnRedRegion.Name = "btnRedRegion";
            this.btnRedRegion.Size = new System.Drawing.Size(24, 24);
            this.btnRedRegion.TabIndex = 69;
            // 
            // btnYellowRegion
            // 
            this.btnYellowRegion.BackColor = System.Drawing.Color.Transparent;
            this.btnYellowRegion.Color = System.Drawing.Color.Yellow;
            this.btnYellowRegion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnYellowRegion.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnYellowRegion.ImageDown")));
            this.btnYellowRegion.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnYellowRegion.ImageHover")));
            this.btnYellowRegion.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnYellowRegion.ImageNormal")));
            this.btnYellowRegion.ImageSize = new System.Drawing.Size(60, 60);
            this.btnYellowRegion.IsSolid = true;
            this.btnYellowRegion.Location = new System.Drawing.Point(260, 186);
            this.btnYellowRegion.Margin = new System.Windows.Forms.Padding(12);
            this.btnYellowRegion.Name = "btnYellowRegion";
            this.btnYellowRegion.Size = new System.Drawing.Size(30, 30);
            this.btnYellowRegion.TabIndex = 68;
            // 
            // btnBlueRegion
            // 
            this.btnBlueRegion.BackColor = System.Drawing.Color.Transparent;
            this.btnBlueRegion.Color = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(154)))), ((int)(((byte)(251)))));
            this.btnBlueRegion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBlueRegion.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnBlueRegion.ImageDown")));
            this.btnBlueRegion.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBlueRegion.ImageHover")));
            this.btnBlueRegion.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBlueRegion.ImageNormal")));
            this.btnBlueRegion.ImageSize = new System.Drawing.Size(60, 60);
            this.btnBlueRegion.IsSolid = true;
            this.btnBlueRegion.Location = new System.Drawing.Point(87, 186);
            this.btnBlueRegion.Margin = new System.Windows.Forms.Padding(12);
            this.btnBlueRegion.Name = "btnBlueRegion";
            this.btnBlueRegion.Size = new System.Drawing.Size(30, 30);
            this.btnBlueRegion.TabIndex = 67;
            // 
            // btnAddClick
            // 
            this.btnAddClick.BackColor = System.Drawing.Color.Transparent;
            this.btnAddClick.Color = System.Drawing.Color.Transparent;
            this.btnAddClick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddClick.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnAddClick.ImageDown")));
            this.btnAddClick.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnAddClick.ImageHover")));
            this.btnAddClick.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAddClick.ImageNormal")));
            this.btnAddClick.ImageSize = new System.Drawing.Size(60, 60);
            this.btnAddClick.IsCustom = true;
            this.btnAddClick.Location = new System.Drawing.Point(343, 139);
            this.btnAddClick.Margin = new System.Windows.Forms.Padding(12);
            this.btnAddClick.Name = "btnAddClick";
            this.btnAddClick.Size = new System.Drawing.Size(30, 30);
            this.btnAddClick.TabIndex = 66;
            // 
            // btnRedClick
            // 
            this.btnRedClick.BackColor = System.Drawing.Color.Transparent;
            this.btnRedClick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRedClick.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnRedClick.ImageDown")));
            this.btnRedClick.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnRedClick.ImageHover")));
            this.btnRedClick.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnRedClick.ImageNormal")));
            this.btnRedClick.ImageSize = new System.Drawing.Size(60, 60);
            this.btnRedClick.Location = new System.Drawing.Point(301, 138);
            this.btnRedClick.Margin = new System.Windows.Forms.Padding(12);
            this.btnRedClick.Name = "btnRedClick";
            this.btnRedClick.Size = new System.Drawing.Size(30, 30);
            this.btnRedClick.TabIndex = 65;
            // 
            // btnYellowClick
            // 
            this.btnYellowClick.BackColor = System.Drawing.Color.Transparent;
            this.btnYellowClick.Color = System.Drawing.Color.Yellow;
            this.btnYellowClick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnYellowClick.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnYellowClick.ImageDown")));
            this.btnYellowClick.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnYellowClick.ImageHover")));
            this.btnYellowClick.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnYellowClick.ImageNormal")));
            this.btnYellowClick.ImageSize = new System.Drawing.Size(60, 60);
            this.btnYellowClick.Location = new System.Drawing.Point(260, 138);
            this.btnYellowClick.Margin = new System.Windows.Forms.Padding(12);
            this.btnYellowClick.Name = "btnYellowClick";
            this.btnYellowClick.Size = new System.Drawing.Size(30, 30);
            this.btnYellowClick.TabIndex = 64;
            // 
            // btnBlueClick
            // 
            this.btnBlueClick.BackColor = System.Drawing.Color.Transparent;
            this.btnBlueClick.Color = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(154)))), ((int)(((byte)(251)))));
            this.btnBlueClick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBlueClick.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnBlueClick.ImageDown")));
            this.btnBlueClick.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBlueClick.ImageHover")));
            this.btnBlueClick.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBlueClick.ImageNormal")));
            this.btnBlueClick.ImageSize = new System.Drawing.Size(60, 60);
            this.btnBlueClick.Location = new System.Drawing.Point(87, 139);
            this.btnBlueClick.Margin = new System.Windows.Forms.Padding(12);
            this.btnBlueClick.Name = "btnBlueClick";
            this.btnBlueClick.Size = new System.Drawing.Size(30, 30);
            this.btnBlueClick.TabIndex = 63;
            // 
            // chkProveEfficiencyOfCollection
            // 
            this.chkProveEfficiencyOfCollection.AutoSize = true;
            this.chkProveEfficiencyOfCollection.Checked = false;
            this.chkProveEfficiencyOfCollection.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkProveEfficiencyOfCollection.CheckedImage")));
            this.chkProveEfficiencyOfCollection.CheckOnClick = true;
            this.chkProveEfficiencyOfCollection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkProveEfficiencyOfCollection.DescText = "Improeve collection efficiency";
            this.chkProveEfficiencyOfCollection.HoverCheckedImg = null;
            this.chkProveEfficiencyOfCollection.HoverUncheckedImg = null;
            this.chkProveEfficiencyOfCollection.Location = new System.Drawing.Point(193, 483);
            this.chkProveEfficiencyOfCollection.Margin = new System.Windows.Forms.Padding(6);
            this.chkProveEfficiencyOfCollection.Name = "chkProveEfficiencyOfCollection";
            this.chkProveEfficiencyOfCollection.Size = new System.Drawing.Size(213, 16);
            this.chkProveEfficiencyOfCollection.TabIndex = 62;
            this.chkProveEfficiencyOfCollection.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkProveEfficiencyOfCollection.UncheckedImage")));
            // 
            // chkImprovePerformance
            // 
            this.chkImprovePerformance.AutoSize = true;
            this.chkImprovePerformance.Checked = false;
            this.chkImprovePerformance.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkImprovePerformance.CheckedImage")));
            this.chkImprovePerformance.CheckOnClick = true;
            this.chkImprovePerformance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkImprovePerformance.DescText = "Use hard coding";
            this.chkImprovePerformance.HoverCheckedImg = null;
            this.chkImprovePerformance.HoverUncheckedImg = null;
            this.chkImprovePerformance.Location = new System.Drawing.Point(193, 461);
            this.chkImprovePerformance.Margin = new System.Windows.Forms.Padding(6);
            this.chkImprovePerformance.Name = "chkImprovePerformance";
            this.chkImprovePerformance.Size = new System.Drawing.Size(120, 16);
            this.chkImprovePerformance.TabIndex = 61;
            this.chkImprovePerformance.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkImprovePerformance.UncheckedImage")));
            // 
            // chkPreventScreenStill
            // 
            this.chkPreventScreenStill.AutoSize = true;
            this.chkPreventScreenStill.Checked = false;
            this.chkPreventScreenStill.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkPreventScreenStill.CheckedImage")));
            this.chkPreventScreenStill.CheckOnClick = true;
            this.chkPreventScreenStill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkPreventScreenStill.DescText = "Prevent screen still";
            this.chkPreventScreenStill.HoverCheckedImg = null;
            this.chkPreventScreenStill.HoverUncheckedImg = null;
            this.chkPreventScreenStill.Location = new System.Drawing.Point(193, 430);
            this.chkPreventScreenStill.Margin = new System.Windows.Forms.Padding(6);
            this.chkPreventScreenStill.Name = "chkPreventScreenStill";
            this.chkPreventScreenStill.Size = new System.Drawing.Size(151, 16);
            this.chkPreventScreenStill.TabIndex = 60;
            this.chkPreventScreenStill.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkPreventScreenStill.UncheckedImage")));
            // 
            // chkTranslucentForm
            // 
            this.chkTranslucentForm.AutoSize = true;
            this.chkTranslucentForm.Checked = false;
            this.chkTranslucentForm.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkTranslucentForm.CheckedImage")));
            this.chkTranslucentForm.CheckOnClick = true;
            this.chkTranslucentForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkTranslucentForm.DescText = "Transparent window";
            this.chkTranslucentForm.HoverCheckedImg = null;
            this.chkTranslucentForm.HoverUncheckedImg = null;
            this.chkTranslucentForm.Location = new System.Drawing.Point(193, 408);
            this.chkTranslucentForm.Margin = new System.Windows.Forms.Padding(6);
            this.chkTranslucentForm.Name = "chkTranslucentForm";
            this.chkTranslucentForm.Size = new System.Drawing.Size(139, 16);
            this.chkTranslucentForm.TabIndex = 59;
            this.chkTranslucentForm.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkTranslucentForm.UncheckedImage")));
            // 
            // chkHideIcon
            // 
            this.chkHideIcon.AutoSize = true;
            this.chkHideIcon.Checked = false;
            this.chkHideIcon.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkHideIcon.CheckedImage")));
            this.chkHideIcon.CheckOnClick = true;
            this.chkHideIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkHideIcon.DescText = "Hide desktop icons";
            this.chkHideIcon.HoverCheckedImg = null;
            this.chkHideIcon.HoverUncheckedImg = null;
            this.chkHideIcon.Location = new System.Drawing.Point(193, 365);
            this.chkHideIcon.Margin = new System.Windows.Forms.Padding(6);
            this.chkHideIcon.Name = "chkHideIcon";
            this.chkHideIcon.Size = new System.Drawing.Size(139, 16);
            this.chkHideIcon.TabIndex = 58;
            this.chkHideIcon.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkHideIcon.UncheckedImage")));
            // 
            // chkHideTaskbar
            // 
            this.chkHideTaskbar.AutoSize = true;
            this.chkHideTaskbar.Checked = false;
            this.chkHideTaskbar.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkHideTaskbar.CheckedImage")));
            this.chkHideTaskbar.CheckOnClick = true;
            this.chkHideTaskbar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkHideTaskbar.DescText = "Auto hide task bar";
            this.chkHideTaskbar.HoverCheckedImg = null;
            this.chkHideTaskbar.HoverUncheckedImg = null;
            this.chkHideTaskbar.Location = new System.Drawing.Point(193, 386);
            this.chkHideTaskbar.Margin = new System.Windows.Forms.Padding(6);
            this.chkHideTaskbar.Name = "chkHideTaskbar";
            this.chkHideTaskbar.Size = new System.Drawing.Size(139, 16);
            this.chkHideTaskbar.TabIndex = 57;
            this.chkHideTaskbar.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkHideTaskbar.UncheckedImage")));
            // 
            // chkCloseScreenProtect
            // 
            this.chkCloseScreenProtect.AutoSize = true;
            this.chkCloseScreenProtect.Checked = false;
            this.chkCloseScreenProtect.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkCloseScreenProtect.CheckedImage")));
            this.chkCloseScreenProtect.CheckOnClick = true;
            this.chkCloseScreenProtect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkCloseScreenProtect.DescText = "Disable screen saver";
            this.chkCloseScreenProtect.HoverCheckedImg = null;
            this.chkCloseScreenProtect.HoverUncheckedImg = null;
            this.chkCloseScreenProtect.Location = new System.Drawing.Point(193, 343);
            this.chkCloseScreenProtect.Margin = new System.Windows.Forms.Padding(6);
            this.chkCloseScreenProtect.Name = "chkCloseScreenProtect";
            this.chkCloseScreenProtect.Size = new System.Drawing.Size(151, 16);
            this.chkCloseScreenProtect.TabIndex = 56;
            this.chkCloseScreenProtect.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkCloseScreenProtect.UncheckedImage")));
            // 
            // chkChangeRegion
            // 
            this.chkChangeRegion.AutoSize = true;
            this.chkChangeRegion.Checked = false;
            this.chkChangeRegion.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkChangeRegion.CheckedImage")));
            this.chkChangeRegion.CheckOnClick = true;
            this.chkChangeRegion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkChangeRegion.DescText = "Allow change region";
            this.chkChangeRegion.HoverCheckedImg = null;
            this.chkChangeRegion.HoverUncheckedImg = null;
            this.chkChangeRegion.Location = new System.Drawing.Point(193, 321);
            this.chkChangeRegion.Margin = new System.Windows.Forms.Padding(6);
            this.chkChangeRegion.Name = "chkChangeRegion";
            this.chkChangeRegion.Size = new System.Drawing.Size(145, 16);
            this.chkChangeRegion.TabIndex = 55;
            this.chkChangeRegion.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkChangeRegion.UncheckedImage")));
            // 
            // chkRecordRegionBorder
            // 
            this.chkRecordRegionBorder.AutoSize = true;
            this.chkRecordRegionBorder.Checked = false;
            this.chkRecordRegionBorder.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkRecordRegionBorder.CheckedImage")));
            this.chkRecordRegionBorder.CheckOnClick = true;
            this.chkRecordRegionBorder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkRecordRegionBorder.DescText = "Show recording bounds";
            this.chkRecordRegionBorder.HoverCheckedImg = null;
            this.chkRecordRegionBorder.HoverUncheckedImg = null;
            this.chkRecordRegionBorder.Location = new System.Drawing.Point(193, 299);
            this.chkRecordRegionBorder.Margin = new System.Windows.Forms.Padding(6);
            this.chkRecordRegionBorder.Name = "chkRecordRegionBorder";
            this.chkRecordRegionBorder.Size = new System.Drawing.Size(157, 16);
            this.chkRecordRegionBorder.TabIndex = 54;
            this.chkRecordRegionBorder.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkRecordRegionBorder.UncheckedImage")));
            // 
            // chkAudioTips
            // 
            this.chkAudioTips.AutoSize = true;
            this.chkAudioTips.Checked = false;
            this.chkAudioTips.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkAudioTips.CheckedImage")));
            this.chkAudioTips.CheckOnClick = true;
            this.chkAudioTips.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAudioTips.DescText = "Beep on start";
            this.chkAudioTips.HoverCheckedImg = null;
            this.chkAudioTips.HoverUncheckedImg = null;
            this.chkAudioTips.Location = new System.Drawing.Point(193, 277);
            this.chkAudioTips.Margin = new System.Windows.Forms.Padding(6);
            this.chkAudioTips.Name = "chkAudioTips";
            this.chkAudioTips.Size = new System.Drawing.Size(108, 16);
            this.chkAudioTips.TabIndex = 53;
            this.chkAudioTips.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkAudioTips.UncheckedImage")));
            // 
            // chkShowCountDown
            // 
            this.chkShowCountDown.AutoSize = true;
            this.chkShowCountDown.Checked = false;
            this.chkShowCountDown.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkShowCountDown.CheckedImage")));
            this.chkShowCountDown.CheckOnClick = true;
            this.chkShowCountDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkShowCountDown.DescText = "Show count down";
            this.chkShowCountDown.HoverCheckedImg = null;
            this.chkShowCountDown.HoverUncheckedImg = null;
            this.chkShowCountDown.Location = new System.Drawing.Point(193, 230);
            this.chkShowCountDown.Margin = new System.Windows.Forms.Padding(6);
            this.chkShowCountDown.Name = "chkShowCountDown";
            this.chkShowCountDown.Size = new System.Drawing.Size(120, 16);
            this.chkShowCountDown.TabIndex = 52;
            this.chkShowCountDown.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkShowCountDown.UncheckedImage")));
            // 
            // chkShowMouseRegin
            // 
            this.chkShowMouseRegin.AutoSize = true;
            this.chkShowMouseRegin.Checked = false;
            this.chkShowMouseRegin.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkShowMouseRegin.CheckedImage")));
            this.chkShowMouseRegin.CheckOnClick = true;
            this.chkShowMouseRegin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkShowMouseRegin.DescText = "Show cursor area";
            this.chkShowMouseRegin.HoverCheckedImg = null;
            this.chkShowMouseRegin.HoverUncheckedImg = null;
            this.chkShowMouseRegin.Location = new System.Drawing.Point(193, 164);
            this.chkShowMouseRegin.Margin = new System.Windows.Forms.Padding(6);
            this.chkShowMouseRegin.Name = "chkShowMouseRegin";
            this.chkShowMouseRegin.Size = new System.Drawing.Size(126, 16);
            this.chkShowMouseRegin.TabIndex = 51;
            this.chkShowMouseRegin.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkShowMouseRegin.UncheckedImage")));
            this.chkShowMouseRegin.CheckedChanged += new System.EventHandler(this.chkMouseHotSpot_CheckedChanged);
            // 
            // chkRecordMouseClick
            // 
            this.chkRecordMouseClick.AutoSize = true;
            this.chkRecordMouseClick.Checked = false;
            this.chkRecordMouseClick.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkRecordMouseClick.CheckedImage")));
            this.chkRecordMouseClick.CheckOnClick = true;
            this.chkRecordMouseClick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkRecordMouseClick.DescText = "Record mouse click";
            this.chkRecordMouseClick.HoverCheckedImg = null;
            this.chkRecordMouseClick.HoverUncheckedImg = null;
            this.chkRecordMouseClick.Location = new System.Drawing.Point(193, 116);
            this.chkRecordMouseClick.Margin = new System.Windows.Forms.Padding(6);
            this.chkRecordMouseClick.Name = "chkRecordMouseClick";
            this.chkRecordMouseClick.Size = new System.Drawing.Size(139, 16);
            this.chkRecordMouseClick.TabIndex = 50;
            this.chkRecordMouseClick.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkRecordMouseClick.UncheckedImage")));
            this.chkRecordMouseClick.CheckedChanged += new System.EventHandler(this.chkAnimateClicks_CheckedChanged);
            // 
            // chkRecIncludeMouse
            // 
            this.chkRecIncludeMouse.AutoSize = true;
            this.chkRecIncludeMouse.Checked = false;
            this.chkRecIncludeMouse.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkRecIncludeMouse.CheckedImage")));
            this.chkRecIncludeMouse.CheckOnClick = true;
            this.chkRecIncludeMouse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkRecIncludeMouse.DescText = "Show cursor in recording";
            this.chkRecIncludeMouse.HoverCheckedImg = null;
            this.chkRecIncludeMouse.HoverUncheckedImg = null;
            this.chkRecIncludeMouse.Location = new System.Drawing.Point(64, 82);
            this.chkRecIncludeMouse.Margin = new System.Windows.Forms.Padding(6);
            this.chkRecIncludeMouse.Name = "chkRecIncludeMouse";
            this.chkRecIncludeMouse.Size = new System.Drawing.Size(176, 16);
            this.chkRecIncludeMouse.TabIndex = 49;
            this.chkRecIncludeMouse.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkRecIncludeMouse.UncheckedImage")));
            this.chkRecIncludeMouse.CheckedChanged += new System.EventHandler(this.chkRecIncludeMouse_CheckedChanged);
            // 
            // SettingCtrlRecording
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnAddRegion);
            this.Controls.Add(this.btnRedRegion);
            this.Controls.Add(this.btnYellowRegion);
            this.Controls.Add(this.btnBlueRegion);
            this.Controls.Add(this.btnAddClick);
            this.Controls.Add(this.btnRedClick);
            this.Controls.Add(this.btnYellowClick);
            this.Controls.Add(this.btnBlueClick);
            this.Controls.Add(this.chkProveEfficiencyOfCollection);
            this.Controls.Add(this.chkImprovePerformance);
            this.Controls.Add(this.chkPreventScreenStill);
            this.Controls.Add(this.chkTranslucentForm);
            this.Controls.Add(this.chkHideIcon);
            this.Controls.Add(this.chkHideTaskbar);
            this.Controls.Add(this.chkCloseScreenProtect);
            this.Controls.Add(this.chkChangeRegion);
            this.Controls.Add(this.chkRecordRegionBorder);
            this.Controls.Add(this.chkAudioTips);
            this.Controls.Add(this.chkShowCountDown);
            this.Controls.Add(this.chkShowMouseRegin);
            this.Controls.Add(this.chkRecordMouseClick);
            this.Controls.Add(this.chkRecIncludeMouse);
            this.Controls.Add(this.lblTitle);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "SettingCtrlRecording";
            this.Size = new System.Drawing.Size(560, 533);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
