using Zenvitor.ScreenCapture.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    partial class ScheduleForm : FrameForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleForm));
            gpbCreateTask = new GroupBox();
            warnTaskName = new AnimateWarning();
            btnCreate = new CustomButton();
            chkShutdown = new CheckBox();
            gpbAction = new GroupBox();
            warnOutputDir = new AnimateWarning();
            warnRegion = new AnimateWarning();
            ibtnOpenFolder = new ImageButton();
            ibtnBrowse = new ImageButton();
            txtOutputDir = new TextBox();
            lblOutputDir = new Label();
            lblOutput = new Label();
            lblCapture = new Label();
            lblArea = new Label();
            btnSelectRegion = new Button();
            rbtnCustomRegion = new RadioButton();
            rbtnFullScreen = new RadioButton();
            gpbTrigger = new GroupBox();
            pnlWeekdays = new AnimatePanel();
            chkSaturday = new CheckBox();
            chkFriday = new CheckBox();
            chkThursday = new CheckBox();
            chkWedesday = new CheckBox();
            chkTuesday = new CheckBox();
            chkMonday = new CheckBox();
            chkSunday = new CheckBox();
            btnWeeklyOk = new CustomButton();
            warnStopTime = new AnimateWarning();
            warnInterval = new AnimateWarning();
            warnStartTime = new AnimateWarning();
            lblTrigger = new Label();
            numTimes = new NumericUpDown();
            dtpStop = new DateTimePicker();
            rbtnStopTime = new RadioButton();
            rbtnTimes = new RadioButton();
            rbtnStopManual = new RadioButton();
            dtpInterval = new DateTimePicker();
            lblStop = new Label();
            lblInterval = new Label();
            dtpStart = new DateTimePicker();
            lblStart = new Label();
            chkDaily = new CheckBox();
            lblWeekly = new Label();
            txtTaskName = new TextBox();
            lblTaskName = new Label();
            gpbTaskList = new GroupBox();
            listTasks = new ListView();
            colHeaderName = new ColumnHeader();
            colHeadStatus = new ColumnHeader();
            colHeadCount = new ColumnHeader();
            colHeaderStartTime = new ColumnHeader();
            colHeaderAction = new ColumnHeader();
            colHeaderShutdown = new ColumnHeader();
            colHeaderDaily = new ColumnHeader();
            menuTaskItem = new ContextMenuStrip(components);
            menuStopTask = new ToolStripMenuItem();
            menuDelTask = new ToolStripMenuItem();
            btnOk = new CustomButton();
            lblDetail = new Label();
            gpbCreateTask.SuspendLayout();
            gpbAction.SuspendLayout();
            gpbTrigger.SuspendLayout();
            pnlWeekdays.SuspendLayout();
            ((ISupportInitialize)numTimes).BeginInit();
            gpbTaskList.SuspendLayout();
            menuTaskItem.SuspendLayout();
            SuspendLayout();
            // 
            // gpbCreateTask
            // 
            gpbCreateTask.Controls.Add(warnTaskName);
            gpbCreateTask.Controls.Add(btnCreate);
            gpbCreateTask.Controls.Add(chkShutdown);
            gpbCreateTask.Controls.Add(gpbAction);
            gpbCreateTask.Controls.Add(gpbTrigger);
            gpbCreateTask.Controls.Add(txtTaskName);
            gpbCreateTask.Controls.Add(lblTaskName);
            gpbCreateTask.Location = new Point(12, 43);
            gpbCreateTask.Name = "gpbCreateTask";
            gpbCreateTask.Size = new Size(612, 445);
            gpbCreateTask.TabIndex = 4;
            gpbCreateTask.TabStop = false;
            gpbCreateTask.Text = "Create task";
            // 
            // warnTaskName
            // 
            warnTaskName.Image = (Image)resources.GetObject("warnTaskName.Image");
            warnTaskName.Location = new Point(585, 24);
            warnTaskName.Name = "warnTaskName";
            warnTaskName.Size = new Size(16, 16);
            warnTaskName.TabIndex = 10;
            warnTaskName.TabStop = false;
            warnTaskName.TipText = "Task name can not be blank or same with an existing task";
            warnTaskName.Visible = false;
            // 
            // btnCreate
            // 
            btnCreate.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnCreate.AutoSize = true;
            btnCreate.CustomBackColor = true;
            btnCreate.FlatStyle = FlatStyle.Flat;
            btnCreate.ForeColor = Color.White;
            btnCreate.IsCancel = false;
            btnCreate.Location = new Point(517, 404);
            btnCreate.Name = "btnCreate";
            btnCreate.Size = new Size(84, 29);
            btnCreate.TabIndex = 7;
            btnCreate.Text = "Create";
            btnCreate.UseVisualStyleBackColor = false;
            btnCreate.Click += new System.EventHandler(btnCreate_Click);
            // 
            // chkShutdown
            // 
            chkShutdown.Location = new Point(13, 404);
            chkShutdown.Name = "chkShutdown";
            chkShutdown.Size = new Size(468, 21);
            chkShutdown.TabIndex = 9;
            chkShutdown.Text = "Shut down after finished";
            chkShutdown.UseVisualStyleBackColor = true;
            // 
            // gpbAction
            // 
            gpbAction.Controls.Add(warnOutputDir);
            gpbAction.Controls.Add(warnRegion);
            gpbAction.Controls.Add(ibtnOpenFolder);
            gpbAction.Controls.Add(ibtnBrowse);
            gpbAction.Controls.Add(txtOutputDir);
            gpbAction.Controls.Add(lblOutputDir);
            gpbAction.Controls.Add(lblOutput);
            gpbAction.Controls.Add(lblCapture);
            gpbAction.Controls.Add(lblArea);
            gpbAction.Controls.Add(btnSelectRegion);
            gpbAction.Controls.Add(rbtnCustomRegion);
            gpbAction.Controls.Add(rbtnFullScreen);
            gpbAction.Location = new Point(11, 239);
            gpbAction.Name = "gpbAction";
            gpbAction.Size = new Size(590, 156);
            gpbAction.TabIndex = 8;
            gpbAction.TabStop = false;
            gpbAction.Text = "Action";
            // 
            // warnOutputDir
            // 
            warnOutputDir.Image = (Image)resources.GetObject("warnOutputDir.Image");
            warnOutputDir.Location = new Point(472, 98);
            warnOutputDir.Name = "warnOutputDir";
            warnOutputDir.Size = new Size(16, 16);
            warnOutputDir.TabIndex = 11;
            warnOutputDir.TabStop = false;
            warnOutputDir.TipText = "The directory chosen does not exist";
            warnOutputDir.Visible = false;
            // 
            // warnRegion
            // 
            warnRegion.Image = (Image)resources.GetObject("warnRegion.Image");
            warnRegion.Location = new Point(495, 70);
            warnRegion.Name = "warnRegion";
            warnRegion.Size = new Size(16, 16);
            warnRegion.TabIndex = 10;
            warnRegion.TabStop = false;
            warnRegion.TipText = "Custom region should not be empty";
            warnRegion.Visible = false;
            // 
            // ibtnOpenFolder
            // 
            ibtnOpenFolder.Cursor = Cursors.Hand;
            ibtnOpenFolder.ImageDown = Properties.Resources.advcap_ibtn_dir_down;
            ibtnOpenFolder.ImageHover = Properties.Resources.advcap_ibtn_dir_hover;
            ibtnOpenFolder.ImageNormal = Properties.Resources.advcap_ibtn_dir_normal;
            ibtnOpenFolder.Location = new Point(545, 116);
            ibtnOpenFolder.Name = "ibtnOpenFolder";
            ibtnOpenFolder.Size = new Size(24, 24);
            ibtnOpenFolder.TabIndex = 9;
            ibtnOpenFolder.TabStop = false;
            ibtnOpenFolder.Click += new System.EventHandler(ibtnOpenFolder_Click);
            // 
            // ibtnBrowse
            // 
            ibtnBrowse.Cursor = Cursors.Hand;
            ibtnBrowse.ImageDown = Properties.Resources.advcap_ibtn_browse_down;
            ibtnBrowse.ImageHover = Properties.Resources.advcap_ibtn_browse_hover;
            ibtnBrowse.ImageNormal = Properties.Resources.advcap_ibtn_browse_normal;
            ibtnBrowse.Location = new Point(514, 116);
            ibtnBrowse.Name = "ibtnBrowse";
            ibtnBrowse.Size = new Size(26, 24);
            ibtnBrowse.TabIndex = 8;
            ibtnBrowse.TabStop = false;
            ibtnBrowse.Click += new System.EventHandler(ibtnBrowse_Click);
            // 
            // txtOutputDir
            // 
            txtOutputDir.BackColor = Color.White;
            txtOutputDir.Location = new Point(117, 118);
            txtOutputDir.Name = "txtOutputDir";
            txtOutputDir.ReadOnly = true;
            txtOutputDir.Size = new Size(391, 23);
            txtOutputDir.TabIndex = 7;
            txtOutputDir.MouseDown += new System.Windows.Forms.MouseEventHandler(txtOutputDir_MouseDown);
            // 
            // lblOutputDir
            // 
            lblOutputDir.Location = new Point(115, 95);
            lblOutputDir.Name = "lblOutputDir";
            lblOutputDir.Size = new Size(289, 22);
            lblOutputDir.TabIndex = 6;
            lblOutputDir.Text = "Save as image file in directory:";
            lblOutputDir.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOutput
            // 
            lblOutput.Location = new Point(2, 97);
            lblOutput.Name = "lblOutput";
            lblOutput.Size = new Size(96, 40);
            lblOutput.TabIndex = 5;
            lblOutput.Text = "Output:";
            lblOutput.TextAlign = ContentAlignment.TopRight;
            // 
            // lblCapture
            // 
            lblCapture.Location = new Point(2, 21);
            lblCapture.Name = "lblCapture";
            lblCapture.Size = new Size(96, 40);
            lblCapture.TabIndex = 4;
            lblCapture.Text = "Capture:";
            lblCapture.TextAlign = ContentAlignment.TopRight;
            // 
            // lblArea
            // 
            lblArea.AutoSize = true;
            lblArea.Enabled = false;
            lblArea.Location = new Point(135, 70);
            lblArea.Name = "lblArea";
            lblArea.Size = new Size(149, 17);
            lblArea.TabIndex = 3;
            lblArea.Text = "x=0, y=0, w=100, h=100";
            // 
            // btnSelectRegion
            // 
            btnSelectRegion.Enabled = false;
            btnSelectRegion.Location = new Point(274, 44);
            btnSelectRegion.Name = "btnSelectRegion";
            btnSelectRegion.Size = new Size(117, 23);
            btnSelectRegion.TabIndex = 2;
            btnSelectRegion.Text = "Select region";
            btnSelectRegion.UseVisualStyleBackColor = true;
            btnSelectRegion.Click += new System.EventHandler(btnSelectRegion_Click);
            // 
            // rbtnCustomRegion
            // 
            rbtnCustomRegion.Location = new Point(115, 44);
            rbtnCustomRegion.Name = "rbtnCustomRegion";
            rbtnCustomRegion.Size = new Size(200, 21);
            rbtnCustomRegion.TabIndex = 1;
            rbtnCustomRegion.Text = "Capture custom region";
            rbtnCustomRegion.UseVisualStyleBackColor = true;
            rbtnCustomRegion.CheckedChanged += new System.EventHandler(rbtnCustomArea_CheckedChanged);
            // 
            // rbtnFullScreen
            // 
            rbtnFullScreen.Checked = true;
            rbtnFullScreen.Location = new Point(115, 19);
            rbtnFullScreen.Name = "rbtnFullScreen";
            rbtnFullScreen.Size = new Size(200, 21);
            rbtnFullScreen.TabIndex = 0;
            rbtnFullScreen.TabStop = true;
            rbtnFullScreen.Text = "Capture full screen";
            rbtnFullScreen.UseVisualStyleBackColor = true;
            // 
            // gpbTrigger
            // 
            gpbTrigger.Controls.Add(pnlWeekdays);
            gpbTrigger.Controls.Add(warnStopTime);
            gpbTrigger.Controls.Add(warnInterval);
            gpbTrigger.Controls.Add(warnStartTime);
            gpbTrigger.Controls.Add(lblTrigger);
            gpbTrigger.Controls.Add(numTimes);
            gpbTrigger.Controls.Add(dtpStop);
            gpbTrigger.Controls.Add(rbtnStopTime);
            gpbTrigger.Controls.Add(rbtnTimes);
            gpbTrigger.Controls.Add(rbtnStopManual);
            gpbTrigger.Controls.Add(dtpInterval);
            gpbTrigger.Controls.Add(lblStop);
            gpbTrigger.Controls.Add(lblInterval);
            gpbTrigger.Controls.Add(dtpStart);
            gpbTrigger.Controls.Add(lblStart);
            gpbTrigger.Controls.Add(chkDaily);
            gpbTrigger.Controls.Add(lblWeekly);
            gpbTrigger.Location = new Point(11, 57);
            gpbTrigger.Name = "gpbTrigger";
            gpbTrigger.Size = new Size(590, 174);
            gpbTrigger.TabIndex = 7;
            gpbTrigger.TabStop = false;
            // 
            // pnlWeekdays
            // 
            pnlWeekdays.BackColor = Color.FromArgb(236, 240, 241);
            pnlWeekdays.Controls.Add(chkSaturday);
            pnlWeekdays.Controls.Add(chkFriday);
            pnlWeekdays.Controls.Add(chkThursday);
            pnlWeekdays.Controls.Add(chkWedesday);
            pnlWeekdays.Controls.Add(chkTuesday);
            pnlWeekdays.Controls.Add(chkMonday);
            pnlWeekdays.Controls.Add(chkSunday);
            pnlWeekdays.Controls.Add(btnWeeklyOk);
            pnlWeekdays.Location = new Point(345, 1);
            pnlWeekdays.Name = "pnlWeekdays";
            pnlWeekdays.Size = new Size(208, 110);
            pnlWeekdays.TabIndex = 23;
            pnlWeekdays.Visible = false;
            // 
            // chkSaturday
            // 
            chkSaturday.AutoSize = true;
            chkSaturday.Checked = true;
            chkSaturday.CheckState = CheckState.Checked;
            chkSaturday.Location = new Point(12, 74);
            chkSaturday.Name = "chkSaturday";
            chkSaturday.Size = new Size(78, 21);
            chkSaturday.TabIndex = 7;
            chkSaturday.Text = "Staurday";
            chkSaturday.UseVisualStyleBackColor = true;
            // 
            // chkFriday
            // 
            chkFriday.AutoSize = true;
            chkFriday.Checked = true;
            chkFriday.CheckState = CheckState.Checked;
            chkFriday.Location = new Point(112, 52);
            chkFriday.Name = "chkFriday";
            chkFriday.Size = new Size(62, 21);
            chkFriday.TabIndex = 6;
            chkFriday.Text = "Friday";
            chkFriday.UseVisualStyleBackColor = true;
            // 
            // chkThursday
            // 
            chkThursday.AutoSize = true;
            chkThursday.Checked = true;
            chkThursday.CheckState = CheckState.Checked;
            chkThursday.Location = new Point(12, 52);
            chkThursday.Name = "chkThursday";
            chkThursday.Size = new Size(80, 21);
            chkThursday.TabIndex = 5;
            chkThursday.Text = "Thursday";
            chkThursday.UseVisualStyleBackColor = true;
            // 
            // chkWedesday
            // 
            chkWedesday.AutoSize = true;
            chkWedesday.Checked = true;
            chkWedesday.CheckState = CheckState.Checked;
            chkWedesday.Location = new Point(112, 30);
            chkWedesday.Name = "chkWedesday";
            chkWedesday.Size = new Size(95, 21);
            chkWedesday.TabIndex = 4;
            chkWedesday.Text = "Wednesday";
            chkWedesday.UseVisualStyleBackColor = true;
            // 
            // chkTuesday
            // 
            chkTuesday.AutoSize = true;
            chkTuesday.Checked = true;
            chkTuesday.CheckState = CheckState.Checked;
            chkTuesday.Location = new Point(12, 30);
            chkTuesday.Name = "chkTuesday";
            chkTuesday.Size = new Size(75, 21);
            chkTuesday.TabIndex = 3;
            chkTuesday.Text = "Tuesday";
            chkTuesday.UseVisualStyleBackColor = true;
            // 
            // chkMonday
            // 
            chkMonday.AutoSize = true;
            chkMonday.Checked = true;
            chkMonday.CheckState = CheckState.Checked;
            chkMonday.Location = new Point(112, 8);
            chkMonday.Name = "chkMonday";
            chkMonday.Size = new Size(75, 21);
            chkMonday.TabIndex = 2;
            chkMonday.Text = "Monday";
            chkMonday.UseVisualStyleBackColor = true;
            // 
            // chkSunday
            // 
            chkSunday.AutoSize = true;
            chkSunday.Checked = true;
            chkSunday.CheckState = CheckState.Checked;
            chkSunday.Location = new Point(12, 8);
            chkSunday.Name = "chkSunday";
            chkSunday.Size = new Size(69, 21);
            chkSunday.TabIndex = 1;
            chkSunday.Text = "Sunday";
            chkSunday.UseVisualStyleBackColor = true;
            // 
            // btnWeeklyOk
            // 
            btnWeeklyOk.BackColor = Color.FromArgb(51, 153, 255);
            btnWeeklyOk.FlatAppearance.BorderSize = 0;
            btnWeeklyOk.FlatStyle = FlatStyle.Flat;
            btnWeeklyOk.ForeColor = Color.White;
            btnWeeklyOk.IsCancel = false;
            btnWeeklyOk.Location = new Point(117, 79);
            btnWeeklyOk.Name = "btnWeeklyOk";
            btnWeeklyOk.Size = new Size(76, 24);
            btnWeeklyOk.TabIndex = 0;
            btnWeeklyOk.Text = "OK";
            btnWeeklyOk.UseVisualStyleBackColor = true;
            btnWeeklyOk.Click += new System.EventHandler(btnWeeklyOk_Click);
            // 
            // warnStopTime
            // 
            warnStopTime.Image = Properties.Resources.task_set_warn;
            warnStopTime.Location = new Point(472, 117);
            warnStopTime.Name = "warnStopTime";
            warnStopTime.Size = new Size(16, 16);
            warnStopTime.TabIndex = 21;
            warnStopTime.TabStop = false;
            warnStopTime.TipText = "Stop time should be greater than start time";
            warnStopTime.Visible = false;
            // 
            // warnInterval
            // 
            warnInterval.Image = (Image)resources.GetObject("warnInterval.Image");
            warnInterval.Location = new Point(197, 58);
            warnInterval.Name = "warnInterval";
            warnInterval.Size = new Size(16, 16);
            warnInterval.TabIndex = 20;
            warnInterval.TabStop = false;
            warnInterval.TipText = "Capture interval must be 1 second at least.";
            warnInterval.Visible = false;
            // 
            // warnStartTime
            // 
            warnStartTime.Image = (Image)resources.GetObject("warnStartTime.Image");
            warnStartTime.Location = new Point(269, 25);
            warnStartTime.Name = "warnStartTime";
            warnStartTime.Size = new Size(16, 16);
            warnStartTime.TabIndex = 19;
            warnStartTime.TabStop = false;
            warnStartTime.TipText = "The start time must be greater than now";
            warnStartTime.Visible = false;
            // 
            // lblTrigger
            // 
            lblTrigger.BackColor = Color.White;
            lblTrigger.Location = new Point(7, -3);
            lblTrigger.Name = "lblTrigger";
            lblTrigger.Size = new Size(110, 22);
            lblTrigger.TabIndex = 18;
            lblTrigger.Text = "Trigger";
            lblTrigger.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numTimes
            // 
            numTimes.Location = new Point(318, 88);
            numTimes.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            numTimes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numTimes.Name = "numTimes";
            numTimes.Size = new Size(86, 23);
            numTimes.TabIndex = 17;
            numTimes.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // dtpStop
            // 
            dtpStop.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dtpStop.Enabled = false;
            dtpStop.Format = DateTimePickerFormat.Custom;
            dtpStop.Location = new Point(318, 115);
            dtpStop.Name = "dtpStop";
            dtpStop.ShowUpDown = true;
            dtpStop.Size = new Size(152, 23);
            dtpStop.TabIndex = 16;
            dtpStop.ValueChanged += new System.EventHandler(dtpStop_ValueChanged);
            // 
            // rbtnStopTime
            // 
            rbtnStopTime.Location = new Point(112, 115);
            rbtnStopTime.Name = "rbtnStopTime";
            rbtnStopTime.Size = new Size(200, 21);
            rbtnStopTime.TabIndex = 15;
            rbtnStopTime.Text = "Stop at specified time:";
            rbtnStopTime.UseVisualStyleBackColor = true;
            rbtnStopTime.CheckedChanged += new System.EventHandler(rbtnStopTime_CheckedChanged);
            // 
            // rbtnTimes
            // 
            rbtnTimes.Checked = true;
            rbtnTimes.Location = new Point(112, 89);
            rbtnTimes.Name = "rbtnTimes";
            rbtnTimes.Size = new Size(200, 21);
            rbtnTimes.TabIndex = 14;
            rbtnTimes.TabStop = true;
            rbtnTimes.Text = "Stop after specified times:";
            rbtnTimes.UseVisualStyleBackColor = true;
            rbtnTimes.CheckedChanged += new System.EventHandler(rbtnTimes_CheckedChanged);
            // 
            // rbtnStopManual
            // 
            rbtnStopManual.Location = new Point(112, 141);
            rbtnStopManual.Name = "rbtnStopManual";
            rbtnStopManual.Size = new Size(200, 21);
            rbtnStopManual.TabIndex = 13;
            rbtnStopManual.Text = "Stop manually";
            rbtnStopManual.UseVisualStyleBackColor = true;
            rbtnStopManual.CheckedChanged += new System.EventHandler(rbtnStopManual_CheckedChanged);
            // 
            // dtpInterval
            // 
            dtpInterval.CustomFormat = "HH:mm:ss";
            dtpInterval.Format = DateTimePickerFormat.Custom;
            dtpInterval.Location = new Point(115, 56);
            dtpInterval.Name = "dtpInterval";
            dtpInterval.ShowUpDown = true;
            dtpInterval.Size = new Size(80, 23);
            dtpInterval.TabIndex = 12;
            dtpInterval.Value = new DateTime(2014, 12, 20, 0, 1, 0, 0);
            dtpInterval.ValueChanged += new System.EventHandler(dtpInterval_ValueChanged);
            // 
            // lblStop
            // 
            lblStop.Location = new Point(2, 89);
            lblStop.Name = "lblStop";
            lblStop.Size = new Size(96, 22);
            lblStop.TabIndex = 11;
            lblStop.Text = "Stop:";
            lblStop.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblInterval
            // 
            lblInterval.Location = new Point(2, 56);
            lblInterval.Name = "lblInterval";
            lblInterval.Size = new Size(96, 22);
            lblInterval.TabIndex = 10;
            lblInterval.Text = "Interval:";
            lblInterval.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dtpStart
            // 
            dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dtpStart.Format = DateTimePickerFormat.Custom;
            dtpStart.Location = new Point(115, 23);
            dtpStart.Name = "dtpStart";
            dtpStart.ShowUpDown = true;
            dtpStart.Size = new Size(152, 23);
            dtpStart.TabIndex = 9;
            dtpStart.ValueChanged += new System.EventHandler(dtpStart_ValueChanged);
            // 
            // lblStart
            // 
            lblStart.Location = new Point(2, 16);
            lblStart.Name = "lblStart";
            lblStart.Size = new Size(96, 32);
            lblStart.TabIndex = 8;
            lblStart.Text = "Start time:";
            lblStart.TextAlign = ContentAlignment.MiddleRight;
            // 
            // chkDaily
            // 
            chkDaily.BackColor = Color.White;
            chkDaily.Location = new Point(159, -4);
            chkDaily.Name = "chkDaily";
            chkDaily.Size = new Size(54, 20);
            chkDaily.TabIndex = 7;
            chkDaily.Text = "Daily";
            chkDaily.UseVisualStyleBackColor = false;
            chkDaily.CheckedChanged += new System.EventHandler(chkDaily_CheckedChanged);
            // 
            // lblWeekly
            // 
            lblWeekly.Cursor = Cursors.Hand;
            lblWeekly.ForeColor = Color.Blue;
            lblWeekly.Location = new Point(269, 23);
            lblWeekly.Name = "lblWeekly";
            lblWeekly.Size = new Size(63, 22);
            lblWeekly.TabIndex = 22;
            lblWeekly.Text = "Weekly...";
            lblWeekly.TextAlign = ContentAlignment.MiddleLeft;
            lblWeekly.Visible = false;
            lblWeekly.Click += new System.EventHandler(lblWeekly_Click);
            // 
            // txtTaskName
            // 
            txtTaskName.Location = new Point(123, 24);
            txtTaskName.Name = "txtTaskName";
            txtTaskName.Size = new Size(456, 23);
            txtTaskName.TabIndex = 1;
            txtTaskName.TextChanged += new System.EventHandler(txtTaskName_TextChanged);
            // 
            // lblTaskName
            // 
            lblTaskName.BackColor = Color.White;
            lblTaskName.Location = new Point(11, 24);
            lblTaskName.Name = "lblTaskName";
            lblTaskName.Size = new Size(96, 21);
            lblTaskName.TabIndex = 0;
            lblTaskName.Text = "Task name";
            lblTaskName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gpbTaskList
            // 
            gpbTaskList.Controls.Add(listTasks);
            gpbTaskList.Location = new Point(12, 502);
            gpbTaskList.Name = "gpbTaskList";
            gpbTaskList.Size = new Size(612, 162);
            gpbTaskList.TabIndex = 5;
            gpbTaskList.TabStop = false;
            gpbTaskList.Text = "Task list";
            // 
            // listTasks
            // 
            listTasks.Columns.AddRange(new ColumnHeader[] { colHeaderName, colHeadStatus, colHeadCount, colHeaderStartTime, colHeaderAction, colHeaderShutdown, colHeaderDaily });
            listTasks.ContextMenuStrip = menuTaskItem;
            listTasks.FullRowSelect = true;
            listTasks.HideSelection = false;
            listTasks.Location = new Point(11, 25);
            listTasks.MultiSelect = false;
            listTasks.Name = "listTasks";
            listTasks.ShowItemToolTips = true;
            listTasks.Size = new Size(590, 124);
            listTasks.TabIndex = 4;
            listTasks.UseCompatibleStateImageBehavior = false;
            listTasks.View = View.Details;
            listTasks.SelectedIndexChanged += new System.EventHandler(listTasks_SelectedIndexChanged);
            // 
            // colHeaderName
            // 
            colHeaderName.Text = "Name";
            colHeaderName.Width = 82;
            // 
            // colHeadStatus
            // 
            colHeadStatus.Text = "Status";
            colHeadStatus.Width = 78;
            // 
            // colHeadCount
            // 
            colHeadCount.Text = "Count";
            colHeadCount.Width = 66;
            // 
            // colHeaderStartTime
            // 
            colHeaderStartTime.Text = "Start time";
            colHeaderStartTime.Width = 118;
            // 
            // colHeaderAction
            // 
            colHeaderAction.Text = "Action";
            colHeaderAction.Width = 116;
            // 
            // colHeaderShutdown
            // 
            colHeaderShutdown.Text = "Shutdown";
            colHeaderShutdown.Width = 74;
            // 
            // colHeaderDaily
            // 
            colHeaderDaily.Text = "Daily";
            colHeaderDaily.Width = 44;
            // 
            // menuTaskItem
            // 
            menuTaskItem.Items.AddRange(new ToolStripItem[] { menuStopTask, menuDelTask });
            menuTaskItem.Name = "menuTaskItem";
            menuTaskItem.Size = new Size(114, 48);
            menuTaskItem.Opening += new CancelEventHandler(menuTaskItem_Opening);
            // 
            // menuStopTask
            // 
            menuStopTask.Image = (Image)Properties.Resources.task_item_stop;
            menuStopTask.Name = "menuStopTask";
            menuStopTask.Size = new Size(113, 22);
            menuStopTask.Text = "Stop";
            menuStopTask.Click += new System.EventHandler(menuStopTask_Click);
            // 
            // menuDelTask
            // 
            menuDelTask.Image = (Image)Properties.Resources.task_item_del;
            menuDelTask.Name = "menuDelTask";
            menuDelTask.Size = new Size(113, 22);
            menuDelTask.Text = "Delete";
            menuDelTask.Click += new System.EventHandler(menuDelTask_Click);
            // 
            // btnOk
            // 
            btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnOk.AutoSize = true;
            btnOk.CustomBackColor = true;
            btnOk.DialogResult = DialogResult.Cancel;
            btnOk.FlatStyle = FlatStyle.Flat;
            btnOk.ForeColor = Color.White;
            btnOk.IsCancel = false;
            btnOk.Location = new Point(540, 688);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(84, 29);
            btnOk.TabIndex = 6;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // lblDetail
            // 
            lblDetail.AutoEllipsis = true;
            lblDetail.BackColor = Color.Transparent;
            lblDetail.ForeColor = Color.FromArgb(31, 31, 31);
            lblDetail.Location = new Point(18, 666);
            lblDetail.Name = "lblDetail";
            lblDetail.Size = new Size(512, 64);
            lblDetail.TabIndex = 7;
            // 
            // ScheduleForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = btnOk;
            ClientSize = new Size(636, 736);
            Controls.Add(lblDetail);
            Controls.Add(btnOk);
            Controls.Add(gpbTaskList);
            Controls.Add(gpbCreateTask);
            ForeColor = SystemColors.ControlText;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Location = new Point(0, 0);
            Name = "ScheduleForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "ScheduleForm";
            gpbCreateTask.ResumeLayout(false);
            gpbCreateTask.PerformLayout();
            gpbAction.ResumeLayout(false);
            gpbAction.PerformLayout();
            gpbTrigger.ResumeLayout(false);
            pnlWeekdays.ResumeLayout(false);
            pnlWeekdays.PerformLayout();
            ((ISupportInitialize)numTimes).EndInit();
            gpbTaskList.ResumeLayout(false);
            menuTaskItem.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
