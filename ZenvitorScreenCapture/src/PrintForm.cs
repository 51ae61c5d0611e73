/*
 * Shows a print-setup dialog for one image. The user picks a printer, paper size, margins, image
 * position, fit, ratio, grayscale, orientation, copies and header/footer text, and each change
 * goes straight to the embedded PrintPreview control so the preview updates as it is edited. The
 * constructor wires the margin boxes and the nine position indicators to shared handlers. OnLoad
 * then runs three steps in order: it lists printers (selecting the default one enables the rest of
 * the form), restores saved options from AppConfig, and fills the header/footer suggestion lists.
 * Most options are written back to AppConfig as soon as they change, and the caller reads the
 * final choices through the public properties once the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Drawing;
using log4net;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// 打印图片窗体
    /// </summary>
    public partial class PrintForm : FrameForm
    {
        #region 私有成员

        /// <summary>
        /// Used only by the two font buttons, to log errors from the font dialog.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(typeof(PrintForm));
        /// <summary>
        /// Backing field for SelectedPrinter. It stays null until a printer is selected, and every
        /// printer-dependent control is enabled or disabled from that null test.
        /// </summary>
        private PrinterSettings selectedPrinter;
        /// <summary>
        /// Starts at TopLeft, the same value the designer gives the preview and posTopLeft. A later
        /// assignment of TopLeft is therefore not seen as a change and does not refresh those
        /// controls.
        /// </summary>
        private ContentAlignment imgAlign = ContentAlignment.TopLeft;
        /// <summary>
        /// Image name passed to the constructor; when it is not empty it becomes the first header
        /// and footer suggestion.
        /// </summary>
        private string imageName = "";
        /// <summary>
        /// Empty means no error. LoadPrinters stores an exception message here, and OnShown reports
        /// it once the form is on screen.
        /// </summary>
        private string lastErrorMsg = "";
        #endregion


        #region 公有属性

        /// <summary>
        /// 选中的打印机设置
        /// </summary>
        public PrinterSettings SelectedPrinter
        {
            get { return selectedPrinter; }
            set
            {
                // PrinterSettings is compared by reference. A new instance from
                // cboPrinters_SelectedIndexChanged therefore counts as a change, and so does null
                // after a printer.
                if (selectedPrinter != value)
                {
                    selectedPrinter = value;
                    OnSelectedPrinterChanged();
                }
            }
        }

        /// <summary>
        /// 打印纸张大小
        /// </summary>
        public PaperSize SelectedPaperSize { get; private set; }

        /// <summary>
        /// 打印图片内容对齐方式
        /// </summary>
        public ContentAlignment ImgAlign
        {
            get { return imgAlign; }
            set
            {
                if (imgAlign != value)
                {
                    imgAlign = value;
                    OnImgAlignChanged();
                }
            }
        }

        /// <summary>
        /// 打印页面间距
        /// </summary>
        public Margins PageMargins
        {
            get
            {
                // Builds a new Margins on each read from the preview's PaperMargins, which the
                // margin boxes keep current through BindMarginEvents.
                return new Margins(printPreviewCtrl.PaperMargins.Left, printPreviewCtrl.PaperMargins.Top,
                    printPreviewCtrl.PaperMargins.Right, printPreviewCtrl.PaperMargins.Bottom);
            }
        }

        /// <summary>
        /// 是否灰色打印
        /// </summary>
        public bool Grayscale 
        { 
            // Reads the checkbox directly, because grayscale is not saved to AppConfig.
            get { return chkGrayScale.Checked; }
        }

        public HeaderFooter Header 
        { 
            // Returns the preview's own object, so edits made in this form are the values the
            // caller receives.
            get { return printPreviewCtrl.Header; }
        }

        public HeaderFooter Footer
        {
            get { return printPreviewCtrl.Footer; }
        }

        #endregion


        #region 构造函数

        public PrintForm(Image img, string imgName)
        {
            // Must run first, because every control field is null until the designer code creates
            // it.
            InitializeComponent();

            // The preview draws this image; the form keeps no separate reference to it.
            printPreviewCtrl.ViewingImage = img;
            imageName = imgName;

            // 预览控件区边距
            BindMarginEvents();

            // 预览控件区图片对齐
            BindContentAlignEvents();

            // Replaces the designer's placeholder texts, then repositions the controls whose size
            // depends on those texts.
            OnLanguageChanged();
        }
        #endregion


        #region 重载事件方法

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs before LoadConfigs so that selecting the default printer has already set page
            // sizes and copies and enabled the settings tab before saved options are applied.
            LoadPrinters();
            LoadConfigs();
            AddPresetHeaderFooterText();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Any printer enumeration error from OnLoad is reported here, once the dialog is
            // visible.
            if (!string.IsNullOrEmpty(lastErrorMsg))
            {
                MessageBoxForm.Show(lastErrorMsg, LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion


        #region 事件处理函数

        /// <summary>
        /// 选择打印机事件
        /// </summary>
        private void cboPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stays null when nothing is selected, which disables the printer-dependent controls
            // through the SelectedPrinter setter.
            PrinterSettings settings = null;
            if (cboPrinters.SelectedItem != null)
            {
                settings = new PrinterSettings();
                // Only the name is set; all other printer properties come from the PrinterSettings
                // defaults for that printer.
                settings.PrinterName = cboPrinters.SelectedItem.ToString();
            }

            SelectedPrinter = settings;
        }

        /// <summary>
        /// 选择打印纸张类型
        /// </summary>
        private void cboPageSizes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The range check matters because the combo reports -1 while it is empty or has no
            // selection.
            if (selectedPrinter != null && cboPageSizes.SelectedIndex >= 0 && cboPageSizes.SelectedIndex < SelectedPrinter.PaperSizes.Count)
            {
                // The combo index matches the PaperSizes index because UpdatePageSizes adds the
                // paper names in the collection's own order.
                SelectedPaperSize = SelectedPrinter.PaperSizes[cboPageSizes.SelectedIndex];
                if (SelectedPaperSize != null)
                {
                    // PaperSize width and height are in hundredths of an inch, the same units as
                    // the fallback 827 x 1169.
                    printPreviewCtrl.PaperSize = new Size(SelectedPaperSize.Width, SelectedPaperSize.Height);
                    return;
                }
            }

            //default is A4
            printPreviewCtrl.PaperSize = new Size(827, 1169);
        }

        /// <summary>
        /// 设置是否合适纸张大小
        /// </summary>
        private void chkFitOnPage_CheckedChanged(object sender, EventArgs e)
        {
            // The chained assignment sends one value to both the preview and saved config. When
            // LoadConfigs sets the checkbox, this handler writes back the value it just read.
            AppConfig.PrintFitPaper = printPreviewCtrl.FitPage = chkFitOnPage.Checked;
        }

        /// <summary>
        /// 设置是否保持纵横比
        /// </summary>
        private void chkKeepRatio_CheckedChanged(object sender, EventArgs e)
        {
            AppConfig.PrintKeepRatio = printPreviewCtrl.KeepRatio = chkKeepRatio.Checked;
        }

        /// <summary>
        /// 设置是否灰度打印
        /// </summary>
        private void chkGrayScale_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike fit and ratio, this option is not persisted, so each dialog starts unchecked
            // as set in the designer.
            printPreviewCtrl.Grayscale = chkGrayScale.Checked;
        }

        /// <summary>
        /// 打印纵向选项
        /// </summary>
        private void rbtnPortrait_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being cleared and for the one being
            // checked. This guard acts only on the newly checked button, so each switch resizes
            // the preview once.
            if (rbtnPortrait.Checked)
            {
                // The resize uses the paper size and does not read the Landscape flag, so it is
                // independent of the flag update on the next line.
                UpdatePrivewCtrlSize(false);
                AppConfig.PrintLandscape = printPreviewCtrl.Landscape = false;
            }
        }

        /// <summary>
        /// 打印横向选项
        /// </summary>
        private void rbtnLandscape_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnLandscape.Checked)
            {
                UpdatePrivewCtrlSize(true);
                AppConfig.PrintLandscape = printPreviewCtrl.Landscape = true;
            }
        }

        /// <summary>
        /// 开启或关闭页眉
        /// </summary>
        private void chkHeader_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox sits outside the panel, so it stays clickable while the panel's text,
            // margin, font and alignment controls are disabled.
            pnlHeaderSettings.Enabled = chkHeader.Checked;
            if (chkHeader.Checked)
            {
                // With an empty combo, the preview's current header text is copied into it; that
                // assignment raises cboHeader_TextChanged, which writes the same text back.
                if (string.IsNullOrEmpty(cboHeader.Text))
                {
                    cboHeader.Text = printPreviewCtrl.Header.Text;
                }
                else
                {
                    printPreviewCtrl.Header.Text = cboHeader.Text;
                }
            }
            else
            {
                // Only the preview text is cleared and the combo keeps its text, so checking the
                // box again restores the previous header.
                printPreviewCtrl.Header.Text = "";
            }
        }

        /// <summary>
        /// 开启或关闭页脚
        /// </summary>
        private void chkFooter_CheckedChanged(object sender, EventArgs e)
        {
            // Same enable and restore pattern as the header. Unchecking blanks only the preview
            // text and leaves cboFooter untouched.
            pnlFooterSettings.Enabled = chkFooter.Checked;
            if (chkFooter.Checked)
            {
                if (string.IsNullOrEmpty(cboFooter.Text))
                {
                    cboFooter.Text = printPreviewCtrl.Footer.Text;
                }
                else
                {
                    printPreviewCtrl.Footer.Text = cboFooter.Text;
                }
            }
            else
            {
                printPreviewCtrl.Footer.Text = "";
            }
        }

        /// <summary>
        /// 页眉高度设置
        /// </summary>
        private void nudHeaderMargin_ValueChanged(object sender, EventArgs e)
        {
            // The NumericUpDown value is a decimal and is truncated to int here; the nearby label
            // names the unit as millimetres.
            printPreviewCtrl.Header.Margin = (int)nudHeaderMargin.Value;
        }

        /// <summary>
        /// 页脚高度设置
        /// </summary>
        private void nudFooterMargin_ValueChanged(object sender, EventArgs e)
        {
            printPreviewCtrl.Footer.Margin = (int)nudFooterMargin.Value;
        }

        /// <summary>
        /// 页眉文本内容
        /// </summary>
        private void cboHeader_TextChanged(object sender, EventArgs e)
        {
            // Raised for both typed text and a picked suggestion, so the preview follows every
            // edit.
            printPreviewCtrl.Header.Text = cboHeader.Text;
        }

        /// <summary>
        /// 页脚文本内容
        /// </summary>
        private void cboFooter_TextChanged(object sender, EventArgs e)
        {
            printPreviewCtrl.Footer.Text = cboFooter.Text;
        }

        /// <summary>
        /// 页眉左对齐
        /// </summary>
        private void rbtnHeaderLeft_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnHeaderLeft.Checked)
            {
                // Near, Center and Far give left, centred and right text in left-to-right layouts.
                printPreviewCtrl.Header.StrAlign = StringAlignment.Near;
            }
        }

        /// <summary>
        /// 页眉居中
        /// </summary>
        private void rbtnHeaderCenter_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnHeaderCenter.Checked)
            {
                printPreviewCtrl.Header.StrAlign = StringAlignment.Center;
            }
        }

        /// <summary>
        /// 页眉右对齐
        /// </summary>
        private void rbtnHeaderRight_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnHeaderRight.Checked)
            {
                printPreviewCtrl.Header.StrAlign = StringAlignment.Far;
            }
        }

        /// <summary>
        /// 页脚左对齐
        /// </summary>
        private void rbtnFooterLeft_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnFooterLeft.Checked)
            {
                printPreviewCtrl.Footer.StrAlign = StringAlignment.Near;
            }
        }

        /// <summary>
        /// 页脚居中
        /// </summary>
        private void rbtnFooterCenter_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnFooterCenter.Checked)
            {
                printPreviewCtrl.Footer.StrAlign = StringAlignment.Center;
            }
        }

        /// <summary>
        /// 页脚右对齐
        /// </summary>
        private void rbtnFooterRight_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnFooterRight.Checked)
            {
                printPreviewCtrl.Footer.StrAlign = StringAlignment.Far;
            }
        }

        /// <summary>
        /// 设置页眉字体
        /// </summary>
        private void btnHeaderFont_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current font, so cancelling leaves the font unchanged.
            using (var dlg = new FontDialog())
            {
                dlg.Font = printPreviewCtrl.Header.Font;
                dlg.FontMustExist = true;

                // Errors from showing the dialog are logged and shown in a message box instead of
                // leaving the click handler.
                try
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        printPreviewCtrl.Header.Font = dlg.Font;
                    }
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in setting font, {0}.", ex.Message);
                    MessageBoxForm.Show(this, ex.Message, LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 设置页脚字体
        /// </summary>
        private void btnFooterFont_Click(object sender, EventArgs e)
        {
            // Same flow as the header font button, but FontMustExist is not set here.
            using (var dlg = new FontDialog())
            {
                dlg.Font = printPreviewCtrl.Footer.Font;
                try
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        printPreviewCtrl.Footer.Font = dlg.Font;
                    }
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in setting font, {0}.", ex.Message);
                    MessageBoxForm.Show(this, ex.Message, LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 设置打印份数
        /// </summary>
        private void nudCopies_ValueChanged(object sender, EventArgs e)
        {
            if (SelectedPrinter != null)
            {
                // Copies is kept on the current PrinterSettings object. A newly selected printer
                // gets the count again in OnSelectedPrinterChanged.
                SelectedPrinter.Copies = (short)nudCopies.Value;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it. The OK button is disabled until a
            // printer is selected.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion


        #region 加载saved data

        /// <summary>
        /// 加载打印机
        /// </summary>
        private void LoadPrinters()
        {
            // Clearing first keeps the list from holding duplicates if it is loaded more than
            // once.
            cboPrinters.Items.Clear();
            // Minus one means the default printer has not been found yet.
            int defaultPrinterIndex = -1;
            try
            {
                // 加载所有打印机
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    int i = cboPrinters.Items.Add(printer);
                    // Once the default printer is found, later printers are only listed and no
                    // longer probed with a PrinterSettings.
                    if (defaultPrinterIndex == -1)
                    {
                        var settings = new PrinterSettings();
                        settings.PrinterName = printer;
                        if (settings.IsValid && settings.IsDefaultPrinter)
                        {
                            defaultPrinterIndex = i;
                        }
                    }
                }

                // 设置当前打印机
                if (defaultPrinterIndex != -1)
                {
                    // This raises cboPrinters_SelectedIndexChanged, which sets SelectedPrinter.
                    // Without a default printer nothing is selected, and the settings, preview and
                    // OK stay disabled as the designer leaves them.
                    cboPrinters.SelectedIndex = defaultPrinterIndex;
                }
            }
            catch (Exception ex)
            {
                // The message is not shown here; OnShown displays it once the form is visible.
                lastErrorMsg = ex.Message;
            }
        }

        /// <summary>
        /// 加载保存的配置数据
        /// </summary>
        private void LoadConfigs()
        {
            // 页面间距
            bool savedMarginsValid = false;
            if (!string.IsNullOrEmpty(AppConfig.PrintMargins))
            {
                // Parses the "left,top,right,bottom" string that BindMarginEvents writes, for
                // example "10,15,10,20".
                string[] margins = AppConfig.PrintMargins.Split(new[] { ',' });
                int marginLeft, marginTop, marginRight, marginBottom;
                // At least four integer fields are required and any extra fields are ignored. For
                // "10,15,10", Length is 3 and the 10-on-every-side default is used instead.
                if (margins.Length > 3 &&
                    int.TryParse(margins[0], out marginLeft) &&
                    int.TryParse(margins[1], out marginTop) &&
                    int.TryParse(margins[2], out marginRight) &&
                    int.TryParse(margins[3], out marginBottom))
                {
                    printPreviewCtrl.Padding = new Padding(marginLeft, marginTop, marginRight, marginBottom);
                    savedMarginsValid = true;
                }
            }

            if (!savedMarginsValid)
            {
                printPreviewCtrl.Padding = new Padding(10, 10, 10, 10);
            }

            // These assignments raise the margin handlers bound in the constructor, which copy the
            // values into PaperMargins and save them again. A box whose value does not change
            // raises no event.
            nudMarginLeft.Value = printPreviewCtrl.Padding.Left;
            nudMarginTop.Value = printPreviewCtrl.Padding.Top;
            nudMarginRight.Value = printPreviewCtrl.Padding.Right;
            nudMarginBottom.Value = printPreviewCtrl.Padding.Bottom;

            // 打印内容对齐
            try
            {
                // Casting an int to ContentAlignment does not throw, so the TopLeft fallback
                // applies only if reading the stored setting throws.
                ImgAlign = (ContentAlignment)AppConfig.PrintAlignment;
            }
            catch 
            {
                ImgAlign = ContentAlignment.TopLeft;
            }

            // 页面设置
            printPreviewCtrl.FitPage = chkFitOnPage.Checked = AppConfig.PrintFitPaper;
            printPreviewCtrl.KeepRatio = chkKeepRatio.Checked = AppConfig.PrintKeepRatio;
            // Setting Checked raises the radio handlers, which resize the preview and save the
            // orientation. If landscape is saved as false, both radios already match the designer,
            // so no handler runs.
            printPreviewCtrl.Landscape = rbtnLandscape.Checked = AppConfig.PrintLandscape;
            rbtnPortrait.Checked = !AppConfig.PrintLandscape;

            // 打印页眉
            printPreviewCtrl.Header.StrAlign = StringAlignment.Near;
            // The designer already checks this radio, so no CheckedChanged fires; that is why the
            // line above sets the alignment directly.
            rbtnHeaderLeft.Checked = true;
            
            // 打印页脚
            printPreviewCtrl.Footer.StrAlign = StringAlignment.Far;
            // The same applies to the footer: the designer checks Right, so Far is assigned
            // explicitly.
            rbtnFooterRight.Checked = true;
        }

        /// <summary>
        /// 添加页眉页脚预设文本内容
        /// </summary>
        private void AddPresetHeaderFooterText()
        {
            if (!string.IsNullOrEmpty(imageName))
            {
                // Inserting at index 0 puts the image name before the date and user name, which
                // are appended after it.
                cboHeader.Items.Insert(0, imageName);
                cboFooter.Items.Insert(0, imageName);
            }

            // Formatted with the current culture's default date and time pattern at the moment the
            // form loads.
            string now = DateTime.Now.ToString();
            cboHeader.Items.Add(now);
            cboFooter.Items.Add(now);

            string userName;
            try
            {
                userName = Environment.UserName;
            }
            catch 
            {
                // An empty name leaves that suggestion out of the lists.
                userName = "";
            }
            
            if (!string.IsNullOrEmpty(userName))
            {
                cboHeader.Items.Add(userName);
                cboFooter.Items.Add(userName);
            }
        }
        #endregion


        #region ctrl绑定事件

        /// <summary>
        /// 页面位置相关控件的事件绑定
        /// </summary>
        void BindMarginEvents()
        {
            // All four boxes share one handler that reads all four values, so changing any single
            // side rebuilds the whole Padding.
            var marginControls = new[] { nudMarginLeft, nudMarginTop, nudMarginRight, nudMarginBottom };
            foreach (var c in marginControls)
            {
                c.ValueChanged += (a, b) =>
                                  {
                                      printPreviewCtrl.PaperMargins = new Padding((int)nudMarginLeft.Value, (int)nudMarginTop.Value,
                                          (int)nudMarginRight.Value, (int)nudMarginBottom.Value);
                                      // Saves in the format LoadConfigs parses: margins 10, 15, 10
                                      // and 20 are stored as "10,15,10,20".
                                      AppConfig.PrintMargins = string.Format("{0},{1},{2},{3}",
                                          printPreviewCtrl.PaperMargins.Left, printPreviewCtrl.PaperMargins.Top,
                                          printPreviewCtrl.PaperMargins.Right, printPreviewCtrl.PaperMargins.Bottom);
                                  };
            }
        }

        /// <summary>
        /// 设置预览区图片内容对齐方式的事件绑定
        /// </summary>
        void BindContentAlignEvents()
        {
            var alignIndicators = new[]
                                  {
                                      posTopLeft, posTopCenter, posTopRight,
                                      posMidLeft, posMidCenter, posMidRight,
                                      posBottomLeft, posBottomCenter, posBottomRight
                                  };
            foreach (var item in alignIndicators)
            {
                // The local imgAlign inside the lambda shadows the field of that name. The setter
                // is what updates the preview and the indicators.
                item.Click += (sender, e) =>
                              {
                                  var imgAlign = sender as AlignmentIndicator;
                                  if (imgAlign != null)
                                  {
                                      // Clicking the indicator that is already selected changes
                                      // nothing, because the setter ignores equal values.
                                      ImgAlign = imgAlign.Alignment;
                                  }
                              };
            }
        }
        #endregion


        #region 窗体方法

        /// <summary>
        /// 更新打印页面类型
        /// </summary>
        private void UpdatePageSizes()
        {
            // Rebuilt for every printer change, so the list holds only the current printer's
            // papers.
            cboPageSizes.Items.Clear();

            // An invalid printer leaves the list empty, and the preview keeps the A4 fallback from
            // cboPageSizes_SelectedIndexChanged.
            if (SelectedPrinter != null && SelectedPrinter.IsValid)
            {
                foreach (PaperSize paper in SelectedPrinter.PaperSizes)
                {
                    int i = cboPageSizes.Items.Add(paper.PaperName);
                    // The name must match "A4" exactly; if several papers match, the last one
                    // found stays selected.
                    if (paper.PaperName == "A4")
                    {
                        cboPageSizes.SelectedIndex = i;
                    }
                }
            }

            // Without an A4 entry, the first paper is selected. An empty list stays at -1.
            if (cboPageSizes.SelectedIndex == -1 && cboPageSizes.Items.Count > 0)
            {
                cboPageSizes.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 选中打印机改变
        /// </summary>
        private void OnSelectedPrinterChanged()
        {
            UpdatePageSizes();

            // With no printer the maximum is 1, which equals the designer's minimum, so the only
            // allowed value is 1. Mono reports a MaximumCopies of 0 for CUPS printers, which would
            // pull the count down to 0 copies, a job CUPS refuses.
            nudCopies.Maximum = SelectedPrinter == null ? 1 : Math.Max(1, SelectedPrinter.MaximumCopies);
            // Copies can be edited only when more than one copy is possible; with no printer the
            // box stays at 1 and is disabled.
            nudCopies.Enabled = (int)nudCopies.Maximum > 1;
            if (SelectedPrinter != null)
            {
                SelectedPrinter.Copies = (short)nudCopies.Value;
            }
            // One null test enables or disables all four printer-dependent areas together.
            tabSettings.Enabled = gpbPreview.Enabled = btnOK.Enabled = cboPageSizes.Enabled = SelectedPrinter != null;
        }

        /// <summary>
        /// 页面内容对齐设置
        /// </summary>
        private void OnImgAlignChanged()
        {
            // Keeps the preview, the saved setting and the indicators in step. The value is saved
            // as its int form, which LoadConfigs casts back.
            printPreviewCtrl.ImageAlignment = ImgAlign;
            AppConfig.PrintAlignment = (int)ImgAlign;

            var alignIndicators = new[]
                                  {
                                      posTopLeft, posTopCenter, posTopRight,
                                      posMidLeft, posMidCenter, posMidRight,
                                      posBottomLeft, posBottomCenter, posBottomRight
                                  };
            foreach (var item in alignIndicators)
            {
                // Exactly one indicator is marked when ImgAlign is one of the nine positions; any
                // other value leaves all nine unmarked.
                item.Selected = item.Alignment == ImgAlign;
            }
        }

        /// <summary>
        /// 更新打印预览区域大小
        /// </summary>
        private void UpdatePrivewCtrlSize(bool landScape)
        {
            // Fits the page shape inside the preview panel while leaving room for the preview's
            // shadow strips.
            var clientArea = pnlPreview.ClientSize;
            if (landScape)
            {
                // In landscape the panel's full width is used and the height follows the portrait
                // width-to-height ratio. Ignoring the shadows, a 412-pixel-wide panel with A4 827
                // x 1169 gives a height of about 412*827/1169 = 291.
                int height = (int)((clientArea.Width - PrintPreview.RightShadowWidth) * printPreviewCtrl.PaperSize.Width / (double)printPreviewCtrl.PaperSize.Height)
                    + PrintPreview.BottomShadowHeight;
                printPreviewCtrl.Size = new Size(clientArea.Width, height);
            }
            else
            {
                // In portrait the panel's full height is used. Ignoring the shadows, 456 pixels of
                // height with A4 gives a width of about 456*827/1169 = 322.
                int width = (int)((clientArea.Height - PrintPreview.BottomShadowHeight) * printPreviewCtrl.PaperSize.Width / (double)printPreviewCtrl.PaperSize.Height)
                    + PrintPreview.RightShadowWidth;
                printPreviewCtrl.Size = new Size(width, clientArea.Height);
            }

            // Centres the preview in the panel: a width of 322 in a 412-pixel panel gives a left
            // offset of (412-322)/2 = 45.
            printPreviewCtrl.Location = new Point(pnlPreview.ClientRectangle.Left + (pnlPreview.ClientRectangle.Width - printPreviewCtrl.Width) / 2,
                pnlPreview.ClientRectangle.Top + (pnlPreview.ClientRectangle.Height - printPreviewCtrl.Height) / 2);
        }

        /// <summary>
        /// 更新页面布局
        /// </summary>
        private void UpdateLayout()
        {
            // Suspends layout so the moves below are applied in one pass.
            SuspendLayout();

            // Scales the designer's 98 x 20 label size for the current DPI.
            lblPrinters.Size = lblPageSize.Size = DpiProcessor.GetScaledSize(98, 20);

            // Vertically centres the combo on its label. With a 20-pixel label and a 25-pixel
            // combo, the combo's top is the label's top plus (20-25)/2, which is -2 after integer
            // truncation.
            cboPrinters.Top = lblPrinters.Top + (lblPrinters.Height - cboPrinters.PreferredHeight) / 2;
            cboPageSizes.Top = lblPageSize.Top + (lblPageSize.Height - cboPageSizes.PreferredHeight) / 2;

            // Each margin box is placed one pixel to the right of its label, so longer translated
            // labels push the box and the mm label along.
            nudHeaderMargin.Left = lblHeaderMargin.Right + 1;
            lblHeaderMM.Left = nudHeaderMargin.Right + 1;
            // The middle of the font button is the line the label, margin box and mm label all
            // centre on. With the designer's top of 46 and height of 24 that line is 58, so a
            // 17-pixel label gets a top of 58-8 = 50.
            int centerHeight = btnHeaderFont.Top + btnHeaderFont.Height / 2;
            lblHeaderMargin.Top = centerHeight - lblHeaderMargin.PreferredHeight / 2;
            nudHeaderMargin.Top = centerHeight - nudHeaderMargin.PreferredHeight / 2;
            lblHeaderMM.Top = centerHeight - lblHeaderMM.PreferredHeight / 2;

            nudFooterMargin.Left = lblFooterMargin.Right + 1;
            lblFooterMM.Left = nudFooterMargin.Right + 1;
            centerHeight = btnFooterFont.Top + btnFooterFont.Height / 2;
            lblFooterMargin.Top = centerHeight - lblFooterMargin.PreferredHeight / 2;
            nudFooterMargin.Top = centerHeight - nudFooterMargin.PreferredHeight / 2;
            lblFooterMM.Top = centerHeight - lblFooterMM.PreferredHeight / 2;

            ResumeLayout();
        }

        /// <summary>
        /// 语言改变之后重新加载语言包
        /// </summary>
        private void OnLanguageChanged()
        {
            // Each text comes from LangEx by key and replaces the designer's English text.
            Text = LangEx.Get("ButtonPrint");
            gpbPreview.Text = LangEx.Get("Preview");
            gpbPrinters.Text = LangEx.Get("PrinterSetup");
            lblPrinters.Text = LangEx.Get("Printer");
            lblPageSize.Text = LangEx.Get("PageSize");
            tabPage.Text = LangEx.Get("PageSetup");
            tabText.Text = LangEx.Get("HeaderAndFooter");
            gpbMargins.Text = LangEx.Get("PageMargins");
            gpbPosition.Text = LangEx.Get("Position");
            gpbImageSettings.Text = LangEx.Get("ImageSetup");
            chkFitOnPage.Text = LangEx.Get("FitPage");
            chkKeepRatio.Text = LangEx.Get("KeepRatio");
            chkGrayScale.Text = LangEx.Get("Grayscale");
            gpbCopies.Text = LangEx.Get("Copies");
            gpbOrientation.Text = LangEx.Get("Orientation");
            rbtnPortrait.Text = LangEx.Get("Portrait");
            rbtnLandscape.Text = LangEx.Get("Landscape");
            chkHeader.Text = LangEx.Get("Header");
            chkFooter.Text = LangEx.Get("Footer");
            lblHeaderMargin.Text = lblFooterMargin.Text = LangEx.Get("Margin");
            btnHeaderFont.Text = btnFooterFont.Text = LangEx.Get("Fonts");
            lblHeaderMM.Text = lblFooterMM.Text = LangEx.Get("Millimeter");
            rbtnHeaderLeft.Text = rbtnFooterLeft.Text = LangEx.Get("Left");
            rbtnHeaderCenter.Text = rbtnFooterCenter.Text = LangEx.Get("Center");
            rbtnHeaderRight.Text = rbtnFooterRight.Text = LangEx.Get("Right");
            btnOK.Text = LangEx.Get("ButtonOK");
            btnCancel.Text = LangEx.Get("ButtonCancel");

            // Must follow the text changes, because the auto-sized labels' widths and heights
            // depend on the translated strings.
            UpdateLayout();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components that are not child controls; the
            // controls themselves are disposed by the base form.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
