namespace Zenvitor.ScreenCapture
{
    partial class PrintForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gpbPrinters;
        private System.Windows.Forms.ComboBox cboPageSizes;
        private System.Windows.Forms.ComboBox cboPrinters;
        private System.Windows.Forms.Label lblPageSize;
        private System.Windows.Forms.Label lblPrinters;
        private System.Windows.Forms.GroupBox gpbHeader;
        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.TabPage tabPage;
        private System.Windows.Forms.TabPage tabText;
        private System.Windows.Forms.GroupBox gpbOrientation;
        private System.Windows.Forms.GroupBox gpbImageSettings;
        private System.Windows.Forms.GroupBox gpbCopies;
        private System.Windows.Forms.GroupBox gpbPosition;
        private System.Windows.Forms.GroupBox gpbMargins;
        private System.Windows.Forms.GroupBox gpbPreview;
        private Zenvitor.ScreenCapture.Controls.CustomButton btnOK;
        private Zenvitor.ScreenCapture.Controls.CustomButton btnCancel;
        private System.Windows.Forms.Button btnHeaderFont;
        private System.Windows.Forms.Label lblHeaderMM;
        private System.Windows.Forms.NumericUpDown nudHeaderMargin;
        private System.Windows.Forms.Label lblHeaderMargin;
        private System.Windows.Forms.ComboBox cboHeader;
        private System.Windows.Forms.CheckBox chkHeader;
        private System.Windows.Forms.RadioButton rbtnLandscape;
        private System.Windows.Forms.RadioButton rbtnPortrait;
        private System.Windows.Forms.CheckBox chkGrayScale;
        private System.Windows.Forms.CheckBox chkKeepRatio;
        private System.Windows.Forms.CheckBox chkFitOnPage;
        private System.Windows.Forms.NumericUpDown nudCopies;
        private Zenvitor.ScreenCapture.Controls.AlignmentIndicator posBottomRight;
        private Zenvitor.ScreenCapture.Controls.AlignmentIndicator posBottomCenter;
        private Zenvitor.ScreenCapture.Controls.AlignmentIndicator posBottomLeft;
        private Zenvitor.ScreenCapture.Controls.AlignmentIndicator posMidRight;
        private Zenvitor.ScreenCapture.Controls.AlignmentIndicator posMidCenter;
        private Zenvitor.ScreenCapture.Controls.AlignmentIndicator posMidLeft;
        private Zenvitor.ScreenCapture.Controls.AlignmentIndicator posTopRight;
        private Zenvitor.ScreenCapture.Controls.AlignmentIndicator posTopCenter;
        private Zenvitor.ScreenCapture.Controls.AlignmentIndicator posTopLeft;
        private System.Windows.Forms.NumericUpDown nudMarginBottom;
        private System.Windows.Forms.NumericUpDown nudMarginRight;
        private System.Windows.Forms.NumericUpDown nudMarginLeft;
        private System.Windows.Forms.NumericUpDown nudMarginTop;
        private System.Windows.Forms.GroupBox gpbFooter;
        private System.Windows.Forms.Button btnFooterFont;
        private System.Windows.Forms.Label lblFooterMM;
        private System.Windows.Forms.NumericUpDown nudFooterMargin;
        private System.Windows.Forms.Label lblFooterMargin;
        private System.Windows.Forms.ComboBox cboFooter;
        private System.Windows.Forms.CheckBox chkFooter;
        private System.Windows.Forms.RadioButton rbtnHeaderRight;
        private System.Windows.Forms.RadioButton rbtnHeaderCenter;
        private System.Windows.Forms.RadioButton rbtnHeaderLeft;
        private System.Windows.Forms.RadioButton rbtnFooterRight;
        private System.Windows.Forms.RadioButton rbtnFooterCenter;
        private System.Windows.Forms.RadioButton rbtnFooterLeft;
        private System.Windows.Forms.Panel pnlPreview;
        private Zenvitor.ScreenCapture.Controls.PrintPreview printPreviewCtrl;
        private System.Windows.Forms.Panel pnlHeaderSettings;
        private System.Windows.Forms.Panel pnlFooterSettings;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintForm));
            this.gpbPrinters = new System.Windows.Forms.GroupBox();
            this.cboPageSizes = new System.Windows.Forms.ComboBox();
            this.cboPrinters = new System.Windows.Forms.ComboBox();
            this.lblPageSize = new System.Windows.Forms.Label();
            this.lblPrinters = new System.Windows.Forms.Label();
            this.gpbHeader = new System.Windows.Forms.GroupBox();
            this.pnlHeaderSettings = new System.Windows.Forms.Panel();
            this.lblHeaderMargin = new System.Windows.Forms.Label();
            this.rbtnHeaderRight = new System.Windows.Forms.RadioButton();
            this.cboHeader = new System.Windows.Forms.ComboBox();
            this.rbtnHeaderCenter = new System.Windows.Forms.RadioButton();
            this.nudHeaderMargin = new System.Windows.Forms.NumericUpDown();
            this.rbtnHeaderLeft = new System.Windows.Forms.RadioButton();
            this.lblHeaderMM = new System.Windows.Forms.Label();
            this.btnHeaderFont = new System.Windows.Forms.Button();
            this.chkHeader = new System.Windows.Forms.CheckBox();
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tabPage = new System.Windows.Forms.TabPage();
            this.gpbOrientation = new System.Windows.Forms.GroupBox();
            this.rbtnLandscape = new System.Windows.Forms.RadioButton();
            this.rbtnPortrait = new System.Windows.Forms.RadioButton();
            this.gpbImageSettings = new System.Windows.Forms.GroupBox();
            this.chkGrayScale = new System.Windows.Forms.CheckBox();
            this.chkKeepRatio = new System.Windows.Forms.CheckBox();
            this.chkFitOnPage = new System.Windows.Forms.CheckBox();
            this.gpbCopies = new System.Windows.Forms.GroupBox();
            this.nudCopies = new System.Windows.Forms.NumericUpDown();
            this.gpbPosition = new System.Windows.Forms.GroupBox();
            this.posBottomRight = new Zenvitor.ScreenCapture.Controls.AlignmentIndicator();
            this.posBottomCenter = new Zenvitor.ScreenCapture.Controls.AlignmentIndicator();
            this.posBottomLeft = new Zenvitor.ScreenCapture.Controls.AlignmentIndicator();
            this.posMidRight = new Zenvitor.ScreenCapture.Controls.AlignmentIndicator();
            this.posMidCenter = new Zenvitor.ScreenCapture.Controls.AlignmentIndicator();
            this.posMidLeft = new Zenvitor.ScreenCapture.Controls.AlignmentIndicator();
            this.posTopRight = new Zenvitor.ScreenCapture.Controls.AlignmentIndicator();
            this.posTopCenter = new Zenvitor.ScreenCapture.Controls.AlignmentIndicator();
            this.posTopLeft = new Zenvitor.ScreenCapture.Controls.AlignmentIndicator();
            this.gpbMargins = new System.Windows.Forms.GroupBox();
            this.nudMarginBottom = new System.Windows.Forms.NumericUpDown();
            this.nudMarginRight = new System.Windows.Forms.NumericUpDown();
            this.nudMarginLeft = new System.Windows.Forms.NumericUpDown();
            this.nudMarginTop = new System.Windows.Forms.NumericUpDown();
            this.tabText = new System.Windows.Forms.TabPage();
            this.gpbFooter = new System.Windows.Forms.GroupBox();
            this.pnlFooterSettings = new System.Windows.Forms.Panel();
            this.rbtnFooterRight = new System.Windows.Forms.RadioButton();
            this.lblFooterMargin = new System.Windows.Forms.Label();
            this.btnFooterFont = new System.Windows.Forms.Button();
            this.cboFooter = new System.Windows.Forms.ComboBox();
            this.rbtnFooterCenter = new System.Windows.Forms.RadioButton();
            this.nudFooterMargin = new System.Windows.Forms.NumericUpDown();
            this.rbtnFooterLeft = new System.Windows.Forms.RadioButton();
            this.lblFooterMM = new System.Windows.Forms.Label();
            this.chkFooter = new System.Windows.Forms.CheckBox();
            this.gpbPreview = new System.Windows.Forms.GroupBox();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.printPreviewCtrl = new Zenvitor.ScreenCapture.Controls.PrintPreview();
            this.btnOK = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.btnCancel = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.gpbPrinters.SuspendLayout();
            this.gpbHeader.SuspendLayout();
            this.pnlHeaderSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeaderMargin)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tabPage.SuspendLayout();
            this.gpbOrientation.SuspendLayout();
            this.gpbImageSettings.SuspendLayout();
            this.gpbCopies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopies)).BeginInit();
            this.gpbPosition.SuspendLayout();
            this.gpbMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMarginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMarginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMarginLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMarginTop)).BeginInit();
            this.tabText.SuspendLayout();
            this.gpbFooter.SuspendLayout();
            this.pnlFooterSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFooterMargin)).BeginInit();
            this.gpbPreview.SuspendLayout();
            this.pnlPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbPrinters
            // 
            this.gpbPrinters.Controls.Add(this.cboPageSizes);
            this.gpbPrinters.Controls.Add(this.cboPrinters);
            this.gpbPrinters.Controls.Add(this.lblPageSize);
            this.gpbPrinters.Controls.Add(this.lblPrinters);
            this.gpbPrinters.Location = new System.Drawing.Point(460, 41);
            this.gpbPrinters.Name = "gpbPrinters";
            this.gpbPrinters.Size = new System.Drawing.Size(384, 92);
            this.gpbPrinters.TabIndex = 0;
            this.gpbPrinters.TabStop = false;
            this.gpbPrinters.Text = "Printer settings";
            // 
            // cboPageSizes
            // 
            this.cboPageSizes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPageSizes.Enabled = false;
            this.cboPageSizes.FormattingEnabled = true;
            this.cboPageSizes.Location = new System.Drawing.Point(112, 59);
            this.cboPageSizes.Name = "cboPageSizes";
            this.cboPageSizes.Size = new System.Drawing.Size(262, 25);
            this.cboPageSizes.TabIndex = 4;
            this.cboPageSizes.SelectedIndexChanged += new System.EventHandler(this.cboPageSizes_SelectedIndexChanged);
            // 
            // cboPrinters
            // 
            this.cboPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinters.FormattingEnabled = true;
            this.cboPrinters.Location = new System.Drawing.Point(112, 22);
            this.cboPrinters.Name = "cboPrinters";
            this.cboPrinters.Size = new System.Drawing.Size(262, 25);
            this.cboPrinters.TabIndex = 3;
            this.cboPrinters.SelectedIndexChanged += new System.EventHandler(this.cboPrinters_SelectedIndexChanged);
            // 
            // lblPageSize
            // 
            this.lblPageSize.AutoEllipsis = true;
            this.lblPageSize.Location = new System.Drawing.Point(8, 58);
            this.lblPageSize.Name = "lblPageSize";
            this.lblPageSize.Size = new System.Drawing.Size(98, 20);
            this.lblPageSize.TabIndex = 1;
            this.lblPageSize.Text = "Page size";
            this.lblPageSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrinters
            // 
            this.lblPrinters.AutoEllipsis = true;
            this.lblPrinters.Location = new System.Drawing.Point(8, 22);
            this.lblPrinters.Name = "lblPrinters";
            this.lblPrinters.Size = new System.Drawing.Size(98, 20);
            this.lblPrinters.TabIndex = 0;
            this.lblPrinters.Text = "Printers";
            this.lblPrinters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gpbHeader
            // 
            this.gpbHeader.Controls.Add(this.pnlHeaderSettings);
            this.gpbHeader.Controls.Add(this.chkHeader);
            this.gpbHeader.Location = new System.Drawing.Point(14, 20);
            this.gpbHeader.Name = "gpbHeader";
            this.gpbHeader.Size = new System.Drawing.Size(348, 152);
            this.gpbHeader.TabIndex = 1;
            this.gpbHeader.TabStop = false;
            // 
            // pnlHeaderSettings
            // 
            this.pnlHeaderSettings.Controls.Add(this.lblHeaderMargin);
            this.pnlHeaderSettings.Controls.Add(this.rbtnHeaderRight);
            this.pnlHeaderSettings.Controls.Add(this.cboHeader);
            this.pnlHeaderSettings.Controls.Add(this.rbtnHeaderCenter);
            this.pnlHeaderSettings.Controls.Add(this.nudHeaderMargin);
            this.pnlHeaderSettings.Controls.Add(this.rbtnHeaderLeft);
            this.pnlHeaderSettings.Controls.Add(this.lblHeaderMM);
            this.pnlHeaderSettings.Controls.Add(this.btnHeaderFont);
            this.pnlHeaderSettings.Enabled = false;
            this.pnlHeaderSettings.Location = new System.Drawing.Point(10, 18);
            this.pnlHeaderSettings.Name = "pnlHeaderSettings";
            this.pnlHeaderSettings.Size = new System.Drawing.Size(328, 128);
            this.pnlHeaderSettings.TabIndex = 5;
            // 
            // lblHeaderMargin
            // 
            this.lblHeaderMargin.AutoSize = true;
            this.lblHeaderMargin.Location = new System.Drawing.Point(4, 51);
            this.lblHeaderMargin.Name = "lblHeaderMargin";
            this.lblHeaderMargin.Size = new System.Drawing.Size(50, 17);
            this.lblHeaderMargin.TabIndex = 3;
            this.lblHeaderMargin.Text = "Margin";
            this.lblHeaderMargin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbtnHeaderRight
            // 
            this.rbtnHeaderRight.Location = new System.Drawing.Point(223, 91);
            this.rbtnHeaderRight.Name = "rbtnHeaderRight";
            this.rbtnHeaderRight.Size = new System.Drawing.Size(100, 24);
            this.rbtnHeaderRight.TabIndex = 12;
            this.rbtnHeaderRight.Text = "Right";
            this.rbtnHeaderRight.UseVisualStyleBackColor = true;
            this.rbtnHeaderRight.CheckedChanged += new System.EventHandler(this.rbtnHeaderRight_CheckedChanged);
            // 
            // cboHeader
            // 
            this.cboHeader.FormattingEnabled = true;
            this.cboHeader.Location = new System.Drawing.Point(4, 7);
            this.cboHeader.Name = "cboHeader";
            this.cboHeader.Size = new System.Drawing.Size(319, 25);
            this.cboHeader.TabIndex = 2;
            this.cboHeader.TextChanged += new System.EventHandler(this.cboHeader_TextChanged);
            // 
            // rbtnHeaderCenter
            // 
            this.rbtnHeaderCenter.Location = new System.Drawing.Point(115, 91);
            this.rbtnHeaderCenter.Name = "rbtnHeaderCenter";
            this.rbtnHeaderCenter.Size = new System.Drawing.Size(100, 24);
            this.rbtnHeaderCenter.TabIndex = 11;
            this.rbtnHeaderCenter.Text = "Center";
            this.rbtnHeaderCenter.UseVisualStyleBackColor = true;
            this.rbtnHeaderCenter.CheckedChanged += new System.EventHandler(this.rbtnHeaderCenter_CheckedChanged);
            // 
            // nudHeaderMargin
            // 
            this.nudHeaderMargin.Location = new System.Drawing.Point(61, 49);
            this.nudHeaderMargin.Name = "nudHeaderMargin";
            this.nudHeaderMargin.Size = new System.Drawing.Size(62, 23);
            this.nudHeaderMargin.TabIndex = 4;
            this.nudHeaderMargin.ValueChanged += new System.EventHandler(this.nudHeaderMargin_ValueChanged);
            // 
            // rbtnHeaderLeft
            // 
            this.rbtnHeaderLeft.Checked = true;
            this.rbtnHeaderLeft.Location = new System.Drawing.Point(7, 91);
            this.rbtnHeaderLeft.Name = "rbtnHeaderLeft";
            this.rbtnHeaderLeft.Size = new System.Drawing.Size(100, 24);
            this.rbtnHeaderLeft.TabIndex = 10;
            this.rbtnHeaderLeft.TabStop = true;
            this.rbtnHeaderLeft.Text = "Left";
            this.rbtnHeaderLeft.UseVisualStyleBackColor = true;
            this.rbtnHeaderLeft.CheckedChanged += new System.EventHandler(this.rbtnHeaderLeft_CheckedChanged);
            // 
            // lblHeaderMM
            // 
            this.lblHeaderMM.AutoSize = true;
            this.lblHeaderMM.Location = new System.Drawing.Point(143, 51);
            this.lblHeaderMM.Name = "lblHeaderMM";
            this.lblHeaderMM.Size = new System.Drawing.Size(30, 17);
            this.lblHeaderMM.TabIndex = 5;
            this.lblHeaderMM.Text = "mm";
            this.lblHeaderMM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnHeaderFont
            // 
            this.btnHeaderFont.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHeaderFont.Location = new System.Drawing.Point(243, 46);
            this.btnHeaderFont.Name = "btnHeaderFont";
            this.btnHeaderFont.Size = new System.Drawing.Size(80, 24);
            this.btnHeaderFont.TabIndex = 9;
            this.btnHeaderFont.Text = "Font...";
            this.btnHeaderFont.Click += new System.EventHandler(this.btnHeaderFont_Click);
            // 
            // chkHeader
            // 
            this.chkHeader.AutoSize = true;
            this.chkHeader.BackColor = System.Drawing.Color.White;
            this.chkHeader.Location = new System.Drawing.Point(15, -2);
            this.chkHeader.Name = "chkHeader";
            this.chkHeader.Size = new System.Drawing.Size(70, 21);
            this.chkHeader.TabIndex = 1;
            this.chkHeader.Text = "Header";
            this.chkHeader.UseVisualStyleBackColor = false;
            this.chkHeader.CheckedChanged += new System.EventHandler(this.chkHeader_CheckedChanged);
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tabPage);
            this.tabSettings.Controls.Add(this.tabText);
            this.tabSettings.Enabled = false;
            this.tabSettings.Location = new System.Drawing.Point(460, 140);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Size = new System.Drawing.Size(384, 400);
            this.tabSettings.TabIndex = 0;
            // 
            // tabPage
            // 
            this.tabPage.Controls.Add(this.gpbOrientation);
            this.tabPage.Controls.Add(this.gpbImageSettings);
            this.tabPage.Controls.Add(this.gpbCopies);
            this.tabPage.Controls.Add(this.gpbPosition);
            this.tabPage.Controls.Add(this.gpbMargins);
            this.tabPage.Location = new System.Drawing.Point(4, 26);
            this.tabPage.Name = "tabPage";
            this.tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage.Size = new System.Drawing.Size(376, 370);
            this.tabPage.TabIndex = 0;
            this.tabPage.Text = "Page setup";
            this.tabPage.UseVisualStyleBackColor = true;
            // 
            // gpbOrientation
            // 
            this.gpbOrientation.Controls.Add(this.rbtnLandscape);
            this.gpbOrientation.Controls.Add(this.rbtnPortrait);
            this.gpbOrientation.Location = new System.Drawing.Point(196, 282);
            this.gpbOrientation.Name = "gpbOrientation";
            this.gpbOrientation.Size = new System.Drawing.Size(164, 76);
            this.gpbOrientation.TabIndex = 3;
            this.gpbOrientation.TabStop = false;
            this.gpbOrientation.Text = "Orientation";
            // 
            // rbtnLandscape
            // 
            this.rbtnLandscape.AutoSize = true;
            this.rbtnLandscape.Location = new System.Drawing.Point(25, 49);
            this.rbtnLandscape.Name = "rbtnLandscape";
            this.rbtnLandscape.Size = new System.Drawing.Size(88, 21);
            this.rbtnLandscape.TabIndex = 1;
            this.rbtnLandscape.Text = "Landscape";
            this.rbtnLandscape.UseVisualStyleBackColor = true;
            this.rbtnLandscape.CheckedChanged += new System.EventHandler(this.rbtnLandscape_CheckedChanged);
            // 
            // rbtnPortrait
            // 
            this.rbtnPortrait.AutoSize = true;
            this.rbtnPortrait.Checked = true;
            this.rbtnPortrait.Location = new System.Drawing.Point(25, 22);
            this.rbtnPortrait.Name = "rbtnPortrait";
            this.rbtnPortrait.Size = new System.Drawing.Size(69, 21);
            this.rbtnPortrait.TabIndex = 0;
            this.rbtnPortrait.TabStop = true;
            this.rbtnPortrait.Text = "Portrait";
            this.rbtnPortrait.UseVisualStyleBackColor = true;
            this.rbtnPortrait.CheckedChanged += new System.EventHandler(this.rbtnPortrait_CheckedChanged);
            // 
            // gpbImageSettings
            // 
            this.gpbImageSettings.Controls.Add(this.chkGrayScale);
            this.gpbImageSettings.Controls.Add(this.chkKeepRatio);
            this.gpbImageSettings.Controls.Add(this.chkFitOnPage);
            this.gpbImageSettings.Location = new System.Drawing.Point(16, 162);
            this.gpbImageSettings.Name = "gpbImageSettings";
            this.gpbImageSettings.Size = new System.Drawing.Size(344, 114);
            this.gpbImageSettings.TabIndex = 3;
            this.gpbImageSettings.TabStop = false;
            this.gpbImageSettings.Text = "Image settings";
            // 
            // chkGrayScale
            // 
            this.chkGrayScale.AutoSize = true;
            this.chkGrayScale.Location = new System.Drawing.Point(15, 84);
            this.chkGrayScale.Name = "chkGrayScale";
            this.chkGrayScale.Size = new System.Drawing.Size(83, 21);
            this.chkGrayScale.TabIndex = 2;
            this.chkGrayScale.Text = "Grayscale";
            this.chkGrayScale.UseVisualStyleBackColor = true;
            this.chkGrayScale.CheckedChanged += new System.EventHandler(this.chkGrayScale_CheckedChanged);
            // 
            // chkKeepRatio
            // 
            this.chkKeepRatio.AutoSize = true;
            this.chkKeepRatio.Location = new System.Drawing.Point(15, 54);
            this.chkKeepRatio.Name = "chkKeepRatio";
            this.chkKeepRatio.Size = new System.Drawing.Size(130, 21);
            this.chkKeepRatio.TabIndex = 1;
            this.chkKeepRatio.Text = "Keep aspect ratio";
            this.chkKeepRatio.UseVisualStyleBackColor = true;
            this.chkKeepRatio.CheckedChanged += new System.EventHandler(this.chkKeepRatio_CheckedChanged);
            // 
            // chkFitOnPage
            // 
            this.chkFitOnPage.AutoSize = true;
            this.chkFitOnPage.Location = new System.Drawing.Point(15, 24);
            this.chkFitOnPage.Name = "chkFitOnPage";
            this.chkFitOnPage.Size = new System.Drawing.Size(93, 21);
            this.chkFitOnPage.TabIndex = 0;
            this.chkFitOnPage.Text = "Fit on page";
            this.chkFitOnPage.UseVisualStyleBackColor = true;
            this.chkFitOnPage.CheckedChanged += new System.EventHandler(this.chkFitOnPage_CheckedChanged);
            // 
            // gpbCopies
            // 
            this.gpbCopies.Controls.Add(this.nudCopies);
            this.gpbCopies.Location = new System.Drawing.Point(16, 282);
            this.gpbCopies.Name = "gpbCopies";
            this.gpbCopies.Size = new System.Drawing.Size(164, 76);
            this.gpbCopies.TabIndex = 4;
            this.gpbCopies.TabStop = false;
            this.gpbCopies.Text = "Copies";
            // 
            // nudCopies
            // 
            this.nudCopies.Location = new System.Drawing.Point(53, 31);
            this.nudCopies.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCopies.Name = "nudCopies";
            this.nudCopies.Size = new System.Drawing.Size(52, 23);
            this.nudCopies.TabIndex = 5;
            this.nudCopies.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCopies.ValueChanged += new System.EventHandler(this.nudCopies_ValueChanged);
            // 
            // gpbPosition
            // 
            this.gpbPosition.Controls.Add(this.posBottomRight);
            this.gpbPosition.Controls.Add(this.posBottomCenter);
            this.gpbPosition.Controls.Add(this.posBottomLeft);
            this.gpbPosition.Controls.Add(this.posMidRight);
            this.gpbPosition.Controls.Add(this.posMidCenter);
            this.gpbPosition.Controls.Add(this.posMidLeft);
            this.gpbPosition.Controls.Add(this.posTopRight);
            this.gpbPosition.Controls.Add(this.posTopCenter);
            this.gpbPosition.Controls.Add(this.posTopLeft);
            this.gpbPosition.Location = new System.Drawing.Point(196, 12);
            this.gpbPosition.Name = "gpbPosition";
            this.gpbPosition.Size = new System.Drawing.Size(164, 144);
            this.gpbPosition.TabIndex = 2;
            this.gpbPosition.TabStop = false;
            this.gpbPosition.Text = "Position";
            // 
            // posBottomRight
            // 
            this.posBottomRight.Alignment = System.Drawing.ContentAlignment.BottomRight;
            this.posBottomRight.BackColor = System.Drawing.Color.Transparent;
            this.posBottomRight.Location = new System.Drawing.Point(115, 105);
            this.posBottomRight.Name = "posBottomRight";
            this.posBottomRight.Selected = false;
            this.posBottomRight.Size = new System.Drawing.Size(24, 24);
            this.posBottomRight.TabIndex = 8;
            // 
            // posBottomCenter
            // 
            this.posBottomCenter.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.posBottomCenter.BackColor = System.Drawing.Color.Transparent;
            this.posBottomCenter.Location = new System.Drawing.Point(69, 105);
            this.posBottomCenter.Name = "posBottomCenter";
            this.posBottomCenter.Selected = false;
            this.posBottomCenter.Size = new System.Drawing.Size(24, 24);
            this.posBottomCenter.TabIndex = 7;
            // 
            // posBottomLeft
            // 
            this.posBottomLeft.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.posBottomLeft.BackColor = System.Drawing.Color.Transparent;
            this.posBottomLeft.Location = new System.Drawing.Point(25, 105);
            this.posBottomLeft.Name = "posBottomLeft";
            this.posBottomLeft.Selected = false;
            this.posBottomLeft.Size = new System.Drawing.Size(24, 24);
            this.posBottomLeft.TabIndex = 6;
            // 
            // posMidRight
            // 
            this.posMidRight.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.posMidRight.BackColor = System.Drawing.Color.Transparent;
            this.posMidRight.Location = new System.Drawing.Point(115, 66);
            this.posMidRight.Name = "posMidRight";
            this.posMidRight.Selected = false;
            this.posMidRight.Size = new System.Drawing.Size(24, 24);
            this.posMidRight.TabIndex = 5;
            // 
            // posMidCenter
            // 
            this.posMidCenter.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.posMidCenter.BackColor = System.Drawing.Color.Transparent;
            this.posMidCenter.Location = new System.Drawing.Point(69, 66);
            this.posMidCenter.Name = "posMidCenter";
            this.posMidCenter.Selected = false;
            this.posMidCenter.Size = new System.Drawing.Size(24, 24);
            this.posMidCenter.TabIndex = 4;
            // 
            // posMidLeft
            // 
            this.posMidLeft.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.posMidLeft.BackColor = System.Drawing.Color.Transparent;
            this.posMidLeft.Location = new System.Drawing.Point(25, 66);
            this.posMidLeft.Name = "posMidLeft";
            this.posMidLeft.Selected = false;
            this.posMidLeft.Size = new System.Drawing.Size(24, 24);
            this.posMidLeft.TabIndex = 3;
            // 
            // posTopRight
            // 
            this.posTopRight.Alignment = System.Drawing.ContentAlignment.TopRight;
            this.posTopRight.BackColor = System.Drawing.Color.Transparent;
            this.posTopRight.Location = new System.Drawing.Point(115, 27);
            this.posTopRight.Name = "posTopRight";
            this.posTopRight.Selected = false;
            this.posTopRight.Size = new System.Drawing.Size(24, 24);
            this.posTopRight.TabIndex = 2;
            // 
            // posTopCenter
            // 
            this.posTopCenter.Alignment = System.Drawing.ContentAlignment.TopCenter;
            this.posTopCenter.BackColor = System.Drawing.Color.Transparent;
            this.posTopCenter.Location = new System.Drawing.Point(69, 27);
            this.posTopCenter.Name = "posTopCenter";
            this.posTopCenter.Selected = false;
            this.posTopCenter.Size = new System.Drawing.Size(24, 24);
            this.posTopCenter.TabIndex = 1;
            // 
            // posTopLeft
            // 
            this.posTopLeft.Alignment = System.Drawing.ContentAlignment.TopLeft;
            this.posTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.posTopLeft.Location = new System.Drawing.Point(25, 27);
            this.posTopLeft.Name = "posTopLeft";
            this.posTopLeft.Selected = true;
            this.posTopLeft.Size = new System.Drawing.Size(24, 24);
            this.posTopLeft.TabIndex = 0;
            // 
            // gpbMargins
            // 
            this.gpbMargins.Controls.Add(this.nudMarginBottom);
            this.gpbMargins.Controls.Add(this.nudMarginRight);
            this.gpbMargins.Controls.Add(this.nudMarginLeft);
            this.gpbMargins.Controls.Add(this.nudMarginTop);
            this.gpbMargins.Location = new System.Drawing.Point(16, 12);
            this.gpbMargins.Name = "gpbMargins";
            this.gpbMargins.Size = new System.Drawing.Size(164, 144);
            this.gpbMargins.TabIndex = 2;
            this.gpbMargins.TabStop = false;
            this.gpbMargins.Text = "Margins(mm)";
            // 
            // nudMarginBottom
            // 
            this.nudMarginBottom.Location = new System.Drawing.Point(53, 103);
            this.nudMarginBottom.Name = "nudMarginBottom";
            this.nudMarginBottom.Size = new System.Drawing.Size(52, 23);
            this.nudMarginBottom.TabIndex = 9;
            // 
            // nudMarginRight
            // 
            this.nudMarginRight.Location = new System.Drawing.Point(96, 69);
            this.nudMarginRight.Name = "nudMarginRight";
            this.nudMarginRight.Size = new System.Drawing.Size(52, 23);
            this.nudMarginRight.TabIndex = 8;
            // 
            // nudMarginLeft
            // 
            this.nudMarginLeft.Location = new System.Drawing.Point(15, 69);
            this.nudMarginLeft.Name = "nudMarginLeft";
            this.nudMarginLeft.Size = new System.Drawing.Size(52, 23);
            this.nudMarginLeft.TabIndex = 7;
            // 
            // nudMarginTop
            // 
            this.nudMarginTop.Location = new System.Drawing.Point(53, 27);
            this.nudMarginTop.Name = "nudMarginTop";
            this.nudMarginTop.Size = new System.Drawing.Size(52, 23);
            this.nudMarginTop.TabIndex = 6;
            // 
            // tabText
            // 
            this.tabText.Controls.Add(this.gpbFooter);
            this.tabText.Controls.Add(this.gpbHeader);
            this.tabText.Location = new System.Drawing.Point(4, 26);
            this.tabText.Name = "tabText";
            this.tabText.Padding = new System.Windows.Forms.Padding(3);
            this.tabText.Size = new System.Drawing.Size(376, 370);
            this.tabText.TabIndex = 1;
            this.tabText.Text = "Header and footer";
            this.tabText.UseVisualStyleBackColor = true;
            // 
            // gpbFooter
            // 
            this.gpbFooter.Controls.Add(this.pnlFooterSettings);
            this.gpbFooter.Controls.Add(this.chkFooter);
            this.gpbFooter.Location = new System.Drawing.Point(14, 192);
            this.gpbFooter.Name = "gpbFooter";
            this.gpbFooter.Size = new System.Drawing.Size(348, 152);
            this.gpbFooter.TabIndex = 10;
            this.gpbFooter.TabStop = false;
            // 
            // pnlFooterSettings
            // 
            this.pnlFooterSettings.Controls.Add(this.rbtnFooterRight);
            this.pnlFooterSettings.Controls.Add(this.lblFooterMargin);
            this.pnlFooterSettings.Controls.Add(this.btnFooterFont);
            this.pnlFooterSettings.Controls.Add(this.cboFooter);
            this.pnlFooterSettings.Controls.Add(this.rbtnFooterCenter);
            this.pnlFooterSettings.Controls.Add(this.nudFooterMargin);
            this.pnlFooterSettings.Controls.Add(this.rbtnFooterLeft);
            this.pnlFooterSettings.Controls.Add(this.lblFooterMM);
            this.pnlFooterSettings.Enabled = false;
            this.pnlFooterSettings.Location = new System.Drawing.Point(10, 18);
            this.pnlFooterSettings.Name = "pnlFooterSettings";
            this.pnlFooterSettings.Size = new System.Drawing.Size(328, 128);
            this.pnlFooterSettings.TabIndex = 5;
            // 
            // rbtnFooterRight
            // 
            this.rbtnFooterRight.Checked = true;
            this.rbtnFooterRight.Location = new System.Drawing.Point(224, 94);
            this.rbtnFooterRight.Name = "rbtnFooterRight";
            this.rbtnFooterRight.Size = new System.Drawing.Size(100, 24);
            this.rbtnFooterRight.TabIndex = 15;
            this.rbtnFooterRight.TabStop = true;
            this.rbtnFooterRight.Text = "Right";
            this.rbtnFooterRight.UseVisualStyleBackColor = true;
            this.rbtnFooterRight.CheckedChanged += new System.EventHandler(this.rbtnFooterRight_CheckedChanged);
            // 
            // lblFooterMargin
            // 
            this.lblFooterMargin.AutoSize = true;
            this.lblFooterMargin.Location = new System.Drawing.Point(5, 54);
            this.lblFooterMargin.Name = "lblFooterMargin";
            this.lblFooterMargin.Size = new System.Drawing.Size(50, 17);
            this.lblFooterMargin.TabIndex = 3;
            this.lblFooterMargin.Text = "Margin";
            this.lblFooterMargin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFooterFont
            // 
            this.btnFooterFont.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnFooterFont.Location = new System.Drawing.Point(244, 50);
            this.btnFooterFont.Name = "btnFooterFont";
            this.btnFooterFont.Size = new System.Drawing.Size(80, 24);
            this.btnFooterFont.TabIndex = 9;
            this.btnFooterFont.Text = "Font...";
            this.btnFooterFont.Click += new System.EventHandler(this.btnFooterFont_Click);
            // 
            // cboFooter
            // 
            this.cboFooter.FormattingEnabled = true;
            this.cboFooter.Location = new System.Drawing.Point(5, 10);
            this.cboFooter.Name = "cboFooter";
            this.cboFooter.Size = new System.Drawing.Size(319, 25);
            this.cboFooter.TabIndex = 2;
            this.cboFooter.TextChanged += new System.EventHandler(this.cboFooter_TextChanged);
            // 
            // rbtnFooterCenter
            // 
            this.rbtnFooterCenter.Location = new System.Drawing.Point(116, 94);
            this.rbtnFooterCenter.Name = "rbtnFooterCenter";
            this.rbtnFooterCenter.Size = new System.Drawing.Size(100, 24);
            this.rbtnFooterCenter.TabIndex = 14;
            this.rbtnFooterCenter.Text = "Center";
            this.rbtnFooterCenter.UseVisualStyleBackColor = true;
            this.rbtnFooterCenter.CheckedChanged += new System.EventHandler(this.rbtnFooterCenter_CheckedChanged);
            // 
            // nudFooterMargin
            // 
            this.nudFooterMargin.Location = new System.Drawing.Point(62, 52);
            this.nudFooterMargin.Name = "nudFooterMargin";
            this.nudFooterMargin.Size = new System.Drawing.Size(62, 23);
            this.nudFooterMargin.TabIndex = 4;
            this.nudFooterMargin.ValueChanged += new System.EventHandler(this.nudFooterMargin_ValueChanged);
            // 
            // rbtnFooterLeft
            // 
            this.rbtnFooterLeft.Location = new System.Drawing.Point(8, 94);
            this.rbtnFooterLeft.Name = "rbtnFooterLeft";
            this.rbtnFooterLeft.Size = new System.Drawing.Size(100, 24);
            this.rbtnFooterLeft.TabIndex = 13;
            this.rbtnFooterLeft.Text = "Left";
            this.rbtnFooterLeft.UseVisualStyleBackColor = true;
            this.rbtnFooterLeft.CheckedChanged += new System.EventHandler(this.rbtnFooterLeft_CheckedChanged);
            // 
            // lblFooterMM
            // 
            this.lblFooterMM.AutoSize = true;
            this.lblFooterMM.Location = new System.Drawing.Point(144, 54);
            this.lblFooterMM.Name = "lblFooterMM";
            this.lblFooterMM.Size = new System.Drawing.Size(30, 17);
            this.lblFooterMM.TabIndex = 5;
            this.lblFooterMM.Text = "mm";
            this.lblFooterMM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkFooter
            // 
            this.chkFooter.AutoSize = true;
            this.chkFooter.BackColor = System.Drawing.Color.White;
            this.chkFooter.Location = new System.Drawing.Point(15, 0);
            this.chkFooter.Name = "chkFooter";
            this.chkFooter.Size = new System.Drawing.Size(65, 21);
            this.chkFooter.TabIndex = 1;
            this.chkFooter.Text = "Footer";
            this.chkFooter.UseVisualStyleBackColor = false;
            this.chkFooter.CheckedChanged += new System.EventHandler(this.chkFooter_CheckedChanged);
            // 
            // gpbPreview
            // 
            this.gpbPreview.Controls.Add(this.pnlPreview);
            this.gpbPreview.Enabled = false;
            this.gpbPreview.Location = new System.Drawing.Point(15, 41);
            this.gpbPreview.Name = "gpbPreview";
            this.gpbPreview.Size = new System.Drawing.Size(436, 500);
            this.gpbPreview.TabIndex = 2;
            this.gpbPreview.TabStop = false;
            this.gpbPreview.Text = "Preview";
            // 
            // pnlPreview
            // 
            this.pnlPreview.Controls.Add(this.printPreviewCtrl);
            this.pnlPreview.Location = new System.Drawing.Point(12, 28);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(412, 456);
            this.pnlPreview.TabIndex = 0;
            // 
            // printPreviewCtrl
            // 
            this.printPreviewCtrl.BackColor = System.Drawing.Color.White;
            this.printPreviewCtrl.FitPage = false;
            this.printPreviewCtrl.Grayscale = false;
            this.printPreviewCtrl.ImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.printPreviewCtrl.KeepRatio = false;
            this.printPreviewCtrl.Landscape = false;
            this.printPreviewCtrl.Location = new System.Drawing.Point(44, 0);
            this.printPreviewCtrl.Name = "printPreviewCtrl";
            this.printPreviewCtrl.PaperMargins = new System.Windows.Forms.Padding(0);
            this.printPreviewCtrl.PaperSize = new System.Drawing.Size(827, 1169);
            this.printPreviewCtrl.Size = new System.Drawing.Size(324, 456);
            this.printPreviewCtrl.TabIndex = 0;
            this.printPreviewCtrl.ViewingImage = null;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsCancel = false;
            this.btnOK.Location = new System.Drawing.Point(660, 564);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(760, 564);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PrintForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BottomPanel = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(856, 602);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gpbPreview);
            this.Controls.Add(this.tabSettings);
            this.Controls.Add(this.gpbPrinters);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PrintForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PrintForm";
            this.gpbPrinters.ResumeLayout(false);
            this.gpbHeader.ResumeLayout(false);
            this.gpbHeader.PerformLayout();
            this.pnlHeaderSettings.ResumeLayout(false);
            this.pnlHeaderSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeaderMargin)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tabPage.ResumeLayout(false);
            this.gpbOrientation.ResumeLayout(false);
            this.gpbOrientation.PerformLayout();
            this.gpbImageSettings.ResumeLayout(false);
            this.gpbImageSettings.PerformLayout();
            this.gpbCopies.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudCopies)).EndInit();
            this.gpbPosition.ResumeLayout(false);
            this.gpbMargins.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMarginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMarginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMarginLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMarginTop)).EndInit();
            this.tabText.ResumeLayout(false);
            this.gpbFooter.ResumeLayout(false);
            this.gpbFooter.PerformLayout();
            this.pnlFooterSettings.ResumeLayout(false);
            this.pnlFooterSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFooterMargin)).EndInit();
            this.gpbPreview.ResumeLayout(false);
            this.pnlPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
