/*
 * Collects three choices for saving captured images in bulk: a target directory, whether to take
 * only unsaved images or all of them, and an output file format. Change handlers wired in the
 * constructor copy each control's value into a read-only property, so the caller reads
 * SaveDirectory, SaveUnmodified and FileFormat after the dialog closes with OK. On load, the
 * directory box is filled from the stored last save directory and the format list is built from
 * the OutputFormat enum, preselecting the stored last format. When those assignments change a
 * control, they fire the handlers, so the properties match what is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Forms;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCaptureLanguage;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Forms
{

    /// <summary>
    /// Save all image form
    /// </summary>
    public class SaveAllForm : FrameForm
    {
        private IContainer components;
        private Label lblSaveDir;
        private TextBox txtDir;
        private Button btnChooseDir;
        private RadioButton rbtnUnsavedImages;
        private RadioButton rbtnAllImages;
        private Label lblFileFormat;
        private ComboBox cboFormats;
        private CustomButton btnOk;
        private CustomButton btnCancel;
        private ToolTip toolTip;
        private GroupBox groupBox1;
        private GroupBox groupBox2;

        /// <summary>
        /// The format index
        /// </summary>
        private Dictionary<int, OutputFormat> formatIndex = new Dictionary<int, OutputFormat>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SaveAllForm"/> class.
        /// </summary>
        public SaveAllForm()
        {
            InitializeComponent();
            Font = Fonts.Font12;
            // Handlers are attached after InitializeComponent, so the designer's Checked = true on
            // the unsaved-images button does not go through them; SaveUnmodified's default of
            // false already matches it.
            RegisterSettingHandlers();
        }

        /// <summary>
        /// Gets the save directory.
        /// </summary>
        /// <value>
        /// The save directory.
        /// </value>
        public string SaveDirectory { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the unmodified image should be saved.
        /// </summary>
        /// <value>
        /// <c>true</c> if [save unmodified]; otherwise, <c>false</c>.
        /// </value>
        public bool SaveUnmodified { get; private set; }

        /// <summary>
        /// Gets the save format.
        /// </summary>
        /// <value>
        /// The save format.
        /// </value>
        public OutputFormat FileFormat { get; private set; }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.UserControl.Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            txtDir.Text = AppConfig.OutputLastSaveDir;

            LoadFileFormats();
            // Runs after the format list is built; it replaces the designer's fixed texts and then
            // re-applies layout.
            OnLanguageChanged();
        }

        /// <summary>
        /// Handles the Click event of the btnOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handles the Click event of the btnChooseDir control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnChooseDir_Click(object sender, EventArgs e)
        {
            // The current directory text becomes the dialog's starting folder, but only if it
            // still exists on disk.
            string defaultDir = txtDir.Text;
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "Choose the folder for save images";
            folderBrowserDialog.ShowNewFolderButton = true;
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;

            if (Directory.Exists(defaultDir))
            {
                folderBrowserDialog.SelectedPath = defaultDir;
            }

            // An OK with an empty selection leaves the existing directory unchanged.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK
                && !string.IsNullOrEmpty(folderBrowserDialog.SelectedPath))
            {
                txtDir.Text = folderBrowserDialog.SelectedPath;
            }
            // Disposed here because the dialog is created per click and is not added to the
            // components container.
            folderBrowserDialog.Dispose();
        }

        /// <summary>
        /// Registers the setting handlers.
        /// </summary>
        private void RegisterSettingHandlers()
        {
            // The tooltip shows the full path, which may not fit in the read-only text box.
            txtDir.TextChanged += (param0, param1) =>
            {
                this.toolTip.SetToolTip(this.txtDir, this.txtDir.Text);
                SaveDirectory = this.txtDir.Text;
            };

            rbtnUnsavedImages.CheckedChanged += (param0, param1) =>
            {
                // True means "All images" is chosen; with two radio buttons in one group,
                // unchecking this one implies the other is checked.
                SaveUnmodified = !rbtnUnsavedImages.Checked;
            };

            cboFormats.SelectedIndexChanged += (param0, param1) =>
            {
                int selectIndex = cboFormats.SelectedIndex;
                // SelectedIndex is -1 when nothing is selected; that case, or an index missing
                // from the map, falls back to bmp.
                if (selectIndex != -1 && formatIndex.ContainsKey(selectIndex))
                {
                    FileFormat = formatIndex[selectIndex];
                }
                else
                {
                    FileFormat = OutputFormat.bmp;
                }
            };
        }

        /// <summary>
        /// Loads the file formats.
        /// </summary>
        private void LoadFileFormats()
        {
            // Index-to-format map, keyed by combo item position, read by the SelectedIndexChanged
            // handler.
            formatIndex.Clear();
            // With no stored format, "PNG" is the preferred choice. If no enum name matches,
            // nothing is selected, no change event fires, and FileFormat keeps its default value.
            string lastSelectedFormat = string.IsNullOrEmpty(AppConfig.OutputLastSaveFormat) ? "PNG" : AppConfig.OutputLastSaveFormat;

            OutputFormat[] outputFormats = Enum.GetValues(typeof(OutputFormat)) as OutputFormat[];

            for (int i = 0; i < outputFormats.Length; i++)
            {
                // The map entry must exist before SelectedIndex is set below, because that
                // assignment fires the handler, which looks up formatIndex[i] at once.
                formatIndex.Add(i, outputFormats[i]);

                string itemText = outputFormats[i].ToString().ToUpper();
                cboFormats.Items.Add(itemText);

                // The comparison ignores case, so a stored value "png" matches the item text "PNG"
                // for the enum value png, and that index is selected.
                if (string.Compare(itemText, lastSelectedFormat, true) == 0)
                {
                    cboFormats.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Updates the layout.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            // Label sizes are re-applied through DpiProcessor so they scale with the display after
            // the new texts and font are set.
            this.lblSaveDir.Size = DpiProcessor.GetScaledSize(350, 22);
            this.lblFileFormat.Size = DpiProcessor.GetScaledSize(160, 22);

            // Keeps the browse button level with the text box and as tall as the text box's
            // preferred height under the current font.
            this.btnChooseDir.Top = txtDir.Top;
            this.btnChooseDir.Height = txtDir.PreferredHeight;

            this.ResumeLayout();
        }

        /// <summary>
        /// Handles the important static string load.
        /// </summary>
        private void OnLanguageChanged()
        {
            // Texts come from the Lang resources and override the designer's English defaults.
            this.Text = Lang.SaveAllTitle;
            lblSaveDir.Text = Lang.SaveAllSaveToDirectory;
            rbtnUnsavedImages.Text = Lang.SaveAllUnSaveImages;
            rbtnAllImages.Text = Lang.SaveAllAllImages;
            lblFileFormat.Text = Lang.SaveAllFileFormat;
            btnOk.Text = Lang.btnOK;
            btnCancel.Text = Lang.btnCancel;

            UpdateLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it releases the tooltip with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SaveAllForm));
            this.lblSaveDir = new Label();
            this.txtDir = new TextBox();
            this.btnChooseDir = new Button();
            this.rbtnUnsavedImages = new RadioButton();
            this.rbtnAllImages = new RadioButton();
            this.lblFileFormat = new Label();
            this.cboFormats = new ComboBox();
            this.btnOk = new CustomButton();
            this.btnCancel = new CustomButton();
            this.toolTip = new ToolTip(this.components);
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSaveDir
            // 
            this.lblSaveDir.Location = new Point(11, 39);
            this.lblSaveDir.Name = "lblSaveDir";
            this.lblSaveDir.Size = new Size(350, 22);
            this.lblSaveDir.TabIndex = 0;
            this.lblSaveDir.Text = "Save to directory";
            this.lblSaveDir.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtDir
            // 
            this.txtDir.BackColor = SystemColors.ControlLightLight;
            this.txtDir.Location = new Point(11, 63);
            this.txtDir.Name = "txtDir";
            this.txtDir.ReadOnly = true;
            this.txtDir.Size = new Size(350, 23);
            this.txtDir.TabIndex = 1;
            // 
            // btnChooseDir
            // 
            this.btnChooseDir.Location = new Point(367, 63);
            this.btnChooseDir.Margin = new Padding(3, 2, 3, 2);
            this.btnChooseDir.Name = "btnChooseDir";
            this.btnChooseDir.Size = new Size(27, 21);
            this.btnChooseDir.TabIndex = 2;
            this.btnChooseDir.Text = "...";
            this.btnChooseDir.UseVisualStyleBackColor = true;
            this.btnChooseDir.Click += new EventHandler(this.btnChooseDir_Click);
            // 
            // rbtnUnsavedImages
            // 
            this.rbtnUnsavedImages.Checked = true;
            this.rbtnUnsavedImages.Location = new Point(11, 19);
            this.rbtnUnsavedImages.Margin = new Padding(3, 2, 3, 2);
            this.rbtnUnsavedImages.Name = "rbtnUnsavedImages";
            this.rbtnUnsavedImages.Size = new Size(171, 22);
            this.rbtnUnsavedImages.TabIndex = 3;
            this.rbtnUnsavedImages.TabStop = true;
            this.rbtnUnsavedImages.Text = "Unsaved images";
            this.rbtnUnsavedImages.UseVisualStyleBackColor = true;
            // 
            // rbtnAllImages
            // 
            this.rbtnAllImages.Location = new Point(11, 47);
            this.rbtnAllImages.Margin = new Padding(3, 2, 3, 2);
            this.rbtnAllImages.Name = "rbtnAllImages";
            this.rbtnAllImages.Size = new Size(171, 22);
            this.rbtnAllImages.TabIndex = 4;
            this.rbtnAllImages.Text = "All images";
            this.rbtnAllImages.UseVisualStyleBackColor = true;
            // 
            // lblFileFormat
            // 
            this.lblFileFormat.Location = new Point(13, 19);
            this.lblFileFormat.Name = "lblFileFormat";
            this.lblFileFormat.Size = new Size(160, 22);
            this.lblFileFormat.TabIndex = 5;
            this.lblFileFormat.Text = "File format";
            this.lblFileFormat.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboFormats
            // 
            this.cboFormats.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFormats.FormattingEnabled = true;
            this.cboFormats.ItemHeight = 17;
            this.cboFormats.Location = new Point(33, 47);
            this.cboFormats.Margin = new Padding(3, 2, 3, 2);
            this.cboFormats.Name = "cboFormats";
            this.cboFormats.Size = new Size(123, 25);
            this.cboFormats.TabIndex = 6;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.FromArgb(51, 153, 255);
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.ForeColor = Color.White;
            this.btnOk.IsCancel = false;
            this.btnOk.Location = new Point(215, 190);
            this.btnOk.Margin = new Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(84, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(162, 162, 162);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new Point(310, 190);
            this.btnCancel.Margin = new Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(84, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnUnsavedImages);
            this.groupBox1.Controls.Add(this.rbtnAllImages);
            this.groupBox1.Location = new Point(11, 91);
            this.groupBox1.Margin = new Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 2, 3, 2);
            this.groupBox1.Size = new Size(188, 82);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblFileFormat);
            this.groupBox2.Controls.Add(this.cboFormats);
            this.groupBox2.Location = new Point(205, 91);
            this.groupBox2.Margin = new Padding(3, 2, 3, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(3, 2, 3, 2);
            this.groupBox2.Size = new Size(189, 82);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            // 
            // SaveAllForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BottomPanel = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(405, 228);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnChooseDir);
            this.Controls.Add(this.txtDir);
            this.Controls.Add(this.lblSaveDir);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "SaveAllForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Save all";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
