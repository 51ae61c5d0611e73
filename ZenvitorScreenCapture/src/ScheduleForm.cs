/*
 * Collects the settings for a timed screen-capture task, validates them, turns them into a
 * ScheduledTask handed to ScheduleTaskProcessor, and lists every task that processor holds. The
 * constructor sets fonts, localized text and a default 100x100 region; OnLoad then fills the times
 * and the last created task's settings, picks a free default name, rebuilds the list and
 * subscribes to language changes, which OnClosed undoes together with the per-task PropertyChanged
 * handlers. Warning icons follow field edits as they happen, and ValidateNewTask checks every
 * field again on Create. Task property changes update the Status and Count columns through
 * SafeInvokeCallback.
 */
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.Screenshot;
using Zenvitor.WinAPI;
using Zenvitor.WinAPI.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using log4net;

namespace Zenvitor.ScreenCapture
{
    public partial class ScheduleForm
        : FrameForm
    {
        /// <summary>
        /// Static, so it outlives the dialog: the next time the form loads, LoadDefaultSettings
        /// copies this task's interval, stop type, action, region and output directory. It is set
        /// only after ScheduleTaskProcessor.AddTask succeeds.
        /// </summary>
        private static ScheduledTask lastCreatedTask = null;

        /// <summary>
        /// Static counter behind the default "TaskN" names. It only grows, so numbers passed over
        /// earlier are not checked again after their tasks are deleted.
        /// </summary>
        private static int taskNameIndex = 1;

        /// <summary>
        /// Backing store for SelectedRect. ValidateNewTask reads this field directly.
        /// </summary>
        private Rectangle selectedRect;

        private ILog log = LogManager.GetLogger(typeof(ScheduleForm));

        private GroupBox gpbCreateTask;

        private GroupBox gpbTaskList;

        private CustomButton btnCreate;

        private CheckBox chkShutdown;

        private GroupBox gpbTrigger;

        private TextBox txtTaskName;

        private Label lblTaskName;

        private CustomButton btnOk;

        private RadioButton rbtnStopTime;

        private RadioButton rbtnTimes;

        private RadioButton rbtnStopManual;

        private DateTimePicker dtpInterval;

        private Label lblStop;

        private Label lblInterval;

        private DateTimePicker dtpStart;

        private Label lblStart;

        private CheckBox chkDaily;

        private ListView listTasks;

        private DateTimePicker dtpStop;

        private GroupBox gpbAction;

        private Label lblOutput;

        private Label lblCapture;

        private Label lblArea;

        private Button btnSelectRegion;

        private RadioButton rbtnCustomRegion;

        private RadioButton rbtnFullScreen;

        private NumericUpDown numTimes;

        private ColumnHeader colHeaderName;

        private ColumnHeader colHeadStatus;

        private ColumnHeader colHeaderStartTime;

        private ColumnHeader colHeaderAction;

        private ColumnHeader colHeaderShutdown;

        private ColumnHeader colHeaderDaily;

        private Label lblOutputDir;

        private TextBox txtOutputDir;

        private ImageButton ibtnOpenFolder;

        private ImageButton ibtnBrowse;

        private Label lblTrigger;

        private AnimateWarning warnTaskName;

        private AnimateWarning warnInterval;

        private AnimateWarning warnStartTime;

        private AnimateWarning warnStopTime;

        private AnimateWarning warnRegion;

        private Label lblWeekly;

        private AnimatePanel pnlWeekdays;

        private CustomButton btnWeeklyOk;

        private CheckBox chkSaturday;

        private CheckBox chkFriday;

        private CheckBox chkThursday;

        private CheckBox chkWedesday;

        private CheckBox chkTuesday;

        private CheckBox chkMonday;

        private CheckBox chkSunday;

        private ContextMenuStrip menuTaskItem;

        private ToolStripMenuItem menuDelTask;

        private ToolStripMenuItem menuStopTask;

        private AnimateWarning warnOutputDir;

        private Label lblDetail;

        private ColumnHeader colHeadCount;

        /// <summary>
        /// Every write goes through this setter so lblArea and warnRegion stay in step with the
        /// region.
        /// </summary>
        private Rectangle SelectedRect
        {
            get
            {
                return selectedRect;
            }
            set
            {
                // Assigning an equal rectangle does nothing, so the label is refreshed only on a
                // real change.
                if (!selectedRect.Equals(value))
                {
                    selectedRect = value;

                    OnSelectedRectChanged();
                }
            }
        }

        public ScheduleForm()
        {
            InitializeComponent();
            SetFonts();
            OnLanguageChanged();

            // Set through the property, not the field: the field starts empty, so this differs and
            // OnSelectedRectChanged rewrites lblArea in its own "x:0, y:0, w:100, h:100" form.
            SelectedRect = new Rectangle(0, 0, 100, 100);
            txtOutputDir.Text = FileDirectoryProcessor.DefaultScheduleDirectory;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs before UpdateDefaultTaskName and RefreshTaskList. The pickers get their values
            // here and not in the constructor, so the one-minute lead is measured from the moment
            // the form is shown.
            LoadDefaultSettings();

            UpdateDefaultTaskName();

            RefreshTaskList();

            // Subscribed here and removed in OnClosed. The constructor applies the current
            // language once by calling OnLanguageChanged directly.
            LanguageProcessor.LanguageChanged += OnLanguageChanged;
        }

        private void LoadDefaultSettings()
        {
            DateTime now = DateTime.Now;
            // Drops the fraction of a second, so the pickers, which show whole seconds, hold
            // exactly what they display. Example: now 10:15:42.387 gives start 10:16:42 and stop
            // 11:16:42, one hour after the start.
            now = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
            dtpStart.Value = now + new TimeSpan(0, 1, 0);
            dtpStop.Value = now + new TimeSpan(1, 1, 0);

            // With no task created yet in this process, the interval, stop, action and directory
            // fields keep their designer and constructor defaults.
            if (lastCreatedTask == null)
            {
                return;
            }

            // The stored interval is in seconds. It is split into hours, minutes and seconds for
            // the HH:mm:ss picker, with hours capped at 23 because a time of day cannot go higher.
            // Example: 3725 s gives 01:02:05, while 90000 s (25 h) gives 23:00:00.
            int intervalSecond = lastCreatedTask.Interval;
            int hour = intervalSecond / 3600;
            hour = (hour > 23) ? 23 : hour;
            int minute = (intervalSecond % 3600) / 60;
            int second = (intervalSecond % 3600) % 60;
            dtpInterval.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, second);
            
            // A stop type matching none of the three branches leaves the radio buttons as they
            // are.
            if (lastCreatedTask.StopType == ScheduledTask.TaskStop.AtTime)
            {
                rbtnStopTime.Checked = true;
            }
            else if (lastCreatedTask.StopType == ScheduledTask.TaskStop.AfterTimes)
            {
                rbtnTimes.Checked = true;
                // CreateNewTask keeps the stored count inside numTimes' Minimum and Maximum, which
                // NumericUpDown.Value requires.
                numTimes.Value = lastCreatedTask.RepeatStopCount;
            }
            else if (lastCreatedTask.StopType == ScheduledTask.TaskStop.Manually)
            {
                rbtnStopManual.Checked = true;
            }

            if (lastCreatedTask.Action == ScheduledTask.TaskAction.FullScreen)
            {
                rbtnFullScreen.Checked = true;
            }
            else if (lastCreatedTask.Action == ScheduledTask.TaskAction.CustomArea)
            {
                rbtnCustomRegion.Checked = true;
                // The region is restored only for a custom-area task. For full screen the current
                // rectangle stays.
                SelectedRect = lastCreatedTask.Region;
            }

            // A remembered directory that is no longer valid is skipped, and the constructor's
            // default directory stays.
            if (FileDirectoryProcessor.IsValidDir(lastCreatedTask.OutputDir))
            {
                txtOutputDir.Text = lastCreatedTask.OutputDir;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            LanguageProcessor.LanguageChanged -= OnLanguageChanged;

            // Unhooks the handler from every task in the processor, which covers every task
            // AddTaskIntoList subscribed.
            foreach (ScheduledTask task in ScheduleTaskProcessor.TaskList)
            {
                task.PropertyChanged -= OnTaskPropertiesChanged;
            }
        }

        private void rbtnTimes_CheckedChanged(object sender, EventArgs e)
        {
            numTimes.Enabled = rbtnTimes.Checked;
        }

        private void rbtnStopTime_CheckedChanged(object sender, EventArgs e)
        {
            dtpStop.Enabled = rbtnStopTime.Checked;

            // Re-checked on every toggle: unchecking hides the icon, and checking shows it if the
            // stop value is not after the start value.
            warnStopTime.Visible = rbtnStopTime.Checked && dtpStop.Value <= dtpStart.Value;
        }

        private void rbtnCustomArea_CheckedChanged(object sender, EventArgs e)
        {
            // The region button and the coordinate label are live only while the custom-region
            // option is chosen.
            btnSelectRegion.Enabled = lblArea.Enabled = rbtnCustomRegion.Checked;
        }

        private void btnSelectRegion_Click(object sender, EventArgs e)
        {
            // Hides the owner when there is one, otherwise this form, so the windows are out of
            // the way while a region is picked. The finally block shows again whichever one was
            // hidden, even if the selection throws.
            bool needShowOwner = false;
            bool needShowSelf = false;

            if (Owner != null)
            {
                Owner.Hide();
                needShowOwner = true;
            }
            else
            {
                Hide();
                needShowSelf = true;
            }

            try
            {
                Rectangle selectRect = CaptureRegionProcessor.SelectScreenRegion(null, false);
                // A zero-width or zero-height result keeps the previously selected region.
                if (selectRect.Width > 0 && selectRect.Height > 0)
                {
                    SelectedRect = selectRect;
                }
            }
            finally
            {
                if (needShowOwner)
                {
                    // Null-conditional, because Owner may have been cleared while the selection
                    // ran.
                    Owner?.Show();
                }
                else if (needShowSelf)
                {
                    Show();
                }
            }
        }

        /// <summary>
        /// Create flow: trial notice, full validation, build the task, register it, then list it,
        /// remember it and propose the next free name. The trial notice is shown but does not
        /// return.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (RegisterMgr.HasTrialLimited)
            {
                RegisterMgr.WarnTrial(this);
            }

            if (!ValidateNewTask())
            {
                return;
            }

            ScheduledTask task = CreateNewTask();
            // If registration fails, the task is only logged. It is not listed or remembered, and
            // the name field keeps its text.
            if (!ScheduleTaskProcessor.AddTask(task))
            {
                log.ErrorFormat("Failed to add new task {0}.", task.Name);
                return;
            }

            AddTaskIntoList(task);

            lastCreatedTask = task;

            // The new task now owns the proposed name, so this advances taskNameIndex to the next
            // unused "TaskN".
            UpdateDefaultTaskName();
        }

        private void txtTaskName_TextChanged(object sender, EventArgs e)
        {
            // Only a blank name is flagged while typing. Duplicate names are caught by
            // ValidateNewTask.
            warnTaskName.Visible = string.IsNullOrEmpty(txtTaskName.Text);
        }

        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            warnStartTime.Visible = !StartTimeValid();
        }

        private void dtpInterval_ValueChanged(object sender, EventArgs e)
        {
            // Only the time fields of the picker count. Example: 00:00:00 shows the warning, and
            // 00:00:01 is the smallest accepted interval.
            warnInterval.Visible = dtpInterval.Value.Hour == 0 && dtpInterval.Value.Minute == 0 && dtpInterval.Value.Second == 0;
        }

        private void dtpStop_ValueChanged(object sender, EventArgs e)
        {
            // Compares the full picker values, date included.
            warnStopTime.Visible = rbtnStopTime.Checked && dtpStop.Value <= dtpStart.Value;
        }

        private void rbtnStopManual_CheckedChanged(object sender, EventArgs e)
        {
            // A manually stopped task has no finish, so shutdown-after-finish is disabled and
            // cleared.
            chkShutdown.Enabled = !rbtnStopManual.Checked;
            if (rbtnStopManual.Checked)
            {
                chkShutdown.Checked = false;
            }
        }

        private void ibtnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDlg = new FolderBrowserDialog();
            folderDlg.Description = LangEx.Get("OptionsChooseOutputFolder");
            folderDlg.ShowNewFolderButton = true;
            folderDlg.RootFolder = Environment.SpecialFolder.Desktop;

            // The dialog opens at the current directory only if that directory exists. Otherwise
            // it starts at the Desktop root.
            if (Directory.Exists(txtOutputDir.Text))
            {
                folderDlg.SelectedPath = txtOutputDir.Text;
            }

            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                // An empty selection leaves the text box unchanged.
                if (!string.IsNullOrEmpty(folderDlg.SelectedPath))
                {
                    txtOutputDir.Text = folderDlg.SelectedPath;
                }
            }

            folderDlg.Dispose();

            // Re-checked after the dialog whether or not a folder was chosen.
            warnOutputDir.Visible = !FileDirectoryProcessor.IsValidDir(txtOutputDir.Text);
        }

        private void ibtnOpenFolder_Click(object sender, EventArgs e)
        {
            FileDirectoryProcessor.OpenDirectory(txtOutputDir.Text, "");
        }

        /// <summary>
        /// In daily mode only a time of day matters, so both pickers drop the date and shrink from
        /// 152 to 80 pixels, scaled for DPI. Everything placed right of the pickers is then moved,
        /// and both warnings are recomputed because StartTimeValid and StopTimeValid depend on
        /// chkDaily.
        /// </summary>
        private void chkDaily_CheckedChanged(object sender, EventArgs e)
        {
            SuspendLayout();

            if (chkDaily.Checked)
            {
                dtpStop.CustomFormat = dtpStart.CustomFormat = "HH:mm:ss";
                dtpStop.Width = dtpStart.Width = DpiProcessor.GetScaledValue(80, ScaleXY.X);
            }
            else
            {
                dtpStop.CustomFormat = dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
                dtpStop.Width = dtpStart.Width = DpiProcessor.GetScaledValue(152, ScaleXY.X);
            }

            // The weekday panel, the Weekly link and the start warning all sit just right of the
            // resized start picker.
            pnlWeekdays.Left = lblWeekly.Left = warnStartTime.Left = dtpStart.Right + 1;
            warnStopTime.Left = dtpStop.Right + 1;

            // The weekday selector is reachable only in daily mode.
            lblWeekly.Visible = chkDaily.Checked;
            warnStartTime.Visible = !StartTimeValid();
            warnStopTime.Visible = rbtnStopTime.Checked && !StopTimeValid();

            ResumeLayout();
        }

        private void lblWeekly_Click(object sender, EventArgs e)
        {
            // Toggles the weekday panel: a second click on the link hides it without animation.
            if (pnlWeekdays.Visible)
            {
                pnlWeekdays.Visible = false;
            }
            else
            {
                pnlWeekdays.AnimateShow();
            }
        }

        private void btnWeeklyOk_Click(object sender, EventArgs e)
        {
            pnlWeekdays.Visible = false;
        }

        /// <summary>
        /// Assigning DialogResult closes a modally shown form with OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void listTasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the detail label is cleared.
            if (listTasks.SelectedItems.Count == 0)
            {
                lblDetail.Text = "";
                return;
            }

            // Rows are keyed by task name (the item text). MultiSelect is off, so at most one item
            // is selected, and an unknown name gives a null task and an empty detail text.
            ScheduledTask selectedTask = ScheduleTaskProcessor.GetTask(listTasks.SelectedItems[0].Text);
            lblDetail.Text = GetTaskDetails(selectedTask);
        }

        private void menuTaskItem_Opening(object sender, CancelEventArgs e)
        {
            // The whole menu is disabled when nothing is selected. Stop is enabled only if a
            // selected task's status is Running.
            menuTaskItem.Enabled = listTasks.SelectedItems.Count > 0;

            bool hasRunningTask = false;
            foreach (ListViewItem item in listTasks.SelectedItems)
            {
                if (ScheduleTaskProcessor.GetTaskStatus(item.Text) == ScheduledTask.TaskStatus.Running)
                {
                    hasRunningTask = true;

                    break;
                }
            }
            menuStopTask.Enabled = hasRunningTask;
        }

        private void menuDelTask_Click(object sender, EventArgs e)
        {
            // The selection is copied first, because removing items from listTasks changes
            // SelectedItems while it is being enumerated.
            List<ListViewItem> toDelTasks = new List<ListViewItem>();

            foreach (ListViewItem item in listTasks.SelectedItems)
            {
                toDelTasks.Add(item);
            }

            foreach (ListViewItem item in toDelTasks)
            {
                ScheduledTask delTask = ScheduleTaskProcessor.GetTask(item.Text);
                if (delTask != null)
                {
                    // Unhooked before removal, so a task that leaves the processor no longer
                    // reaches this form.
                    delTask.PropertyChanged -= OnTaskPropertiesChanged;
                }
                ScheduleTaskProcessor.RemoveTask(item.Text);
                listTasks.Items.Remove(item);
            }
        }

        private void menuStopTask_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listTasks.SelectedItems)
            {
                // The Status column is not changed here. It changes when the task raises
                // PropertyChanged for "Status".
                ScheduleTaskProcessor.StopTask(item.Text);
            }
        }

        private void txtOutputDir_MouseDown(object sender, MouseEventArgs e)
        {
            // The directory box is read-only. Hiding the caret on click keeps a text cursor from
            // appearing in it.
            User32.HideCaret(txtOutputDir.Handle);
        }

        private void UpdateDefaultTaskName()
        {
            // The search stops at Task9999. If every name up to that one exists, the name field
            // keeps whatever text it had.
            const int maxLoop = 10000;
            while (taskNameIndex < maxLoop)
            {
                string defaultName = string.Format("Task{0}", taskNameIndex);
                if (!ScheduleTaskProcessor.TaskExist(defaultName))
                {
                    txtTaskName.Text = defaultName;

                    return;
                }

                taskNameIndex++;
            }
        }

        /// <summary>
        /// Runs every check instead of stopping at the first failure, so every invalid field's
        /// warning animates at once. Returns true only when all checks pass.
        /// </summary>
        private bool ValidateNewTask()
        {
            bool validated = true;

            string taskName = txtTaskName.Text;
            // Unlike the TextChanged handler, this also rejects a name already used by a task.
            if (string.IsNullOrEmpty(taskName) || ScheduleTaskProcessor.TaskExist(taskName))
            {
                warnTaskName.Warn();

                validated = false;
            }

            if (!StartTimeValid())
            {
                warnStartTime.Warn();

                validated = false;
            }

            // Same zero-interval test as dtpInterval_ValueChanged.
            if (dtpInterval.Value.Hour == 0 && dtpInterval.Value.Minute == 0 && dtpInterval.Value.Second == 0)
            {
                warnInterval.Warn();

                validated = false;
            }

            // The stop time is checked only when the task would stop at a set time.
            if (rbtnStopTime.Checked)
            {
                if (!StopTimeValid())
                {
                    warnStopTime.Warn();

                    validated = false;
                }
            }

            if (rbtnCustomRegion.Checked)
            {
                // A custom region needs both a positive width and a positive height.
                if (selectedRect.Width <= 0 || selectedRect.Height <= 0)
                {
                    warnRegion.Warn();

                    validated = false;
                }
            }

            if (!FileDirectoryProcessor.IsValidDir(txtOutputDir.Text))
            {
                warnOutputDir.Warn();

                validated = false;
            }

            return validated;
        }

        /// <summary>
        /// In daily mode the start is only a time of day, so any value passes. Otherwise it must be
        /// later than the current time, so the default start one minute ahead fails once the form
        /// has been open that long.
        /// </summary>
        private bool StartTimeValid()
        {
            return chkDaily.Checked || (dtpStart.Value > DateTime.Now);
        }

        /// <summary>
        /// In daily mode only times of day are compared. Example: start 09:00 and stop 08:00 fail
        /// whatever the dates. Otherwise the full values are compared.
        /// </summary>
        private bool StopTimeValid()
        {
            if (chkDaily.Checked)
            {
                if (dtpStop.Value.TimeOfDay <= dtpStart.Value.TimeOfDay)
                {
                    return false;
                }
            }
            else
            {
                if (dtpStop.Value <= dtpStart.Value)
                {
                    // On this path the stop warning is also animated directly.
                    warnStopTime.Warn();

                    return false;
                }
            }

            return true;
        }

        private ScheduledTask CreateNewTask()
        {
            ScheduledTask scheduledTask = new ScheduledTask();
            scheduledTask.Name = txtTaskName.Text;
            scheduledTask.Daily = chkDaily.Checked;
            scheduledTask.StartTime = dtpStart.Value;
            // The picker's time becomes whole seconds. Example: 01:02:05 gives 3725, and the
            // largest possible value is 23:59:59, which is 86399.
            scheduledTask.Interval = dtpInterval.Value.Hour * 3600 + dtpInterval.Value.Minute * 60 + dtpInterval.Value.Second;
            // Manual wins, then stop at time; with neither chosen the task stops after a count.
            scheduledTask.StopType = rbtnStopManual.Checked ? ScheduledTask.TaskStop.Manually
                                    : (rbtnStopTime.Checked ? ScheduledTask.TaskStop.AtTime : ScheduledTask.TaskStop.AfterTimes);
            // The count and stop time are stored whatever stop type is chosen. Only the one that
            // matches StopType is shown in the details.
            // Under Mono a count typed after the box was last read can stay out of Value: the box's
            // text is the count, kept in its range as the box itself keeps it.
            decimal typed;
            // Example: a typed 120000 is clamped to numTimes.Maximum, and text that does not parse
            // falls back to numTimes.Value.
            scheduledTask.RepeatStopCount = (int)(decimal.TryParse(numTimes.Text, out typed) ? Math.Min(numTimes.Maximum, Math.Max(numTimes.Minimum, typed)) : numTimes.Value);
            scheduledTask.StopTime = dtpStop.Value;
            if (rbtnCustomRegion.Checked)
            {
                scheduledTask.Action = ScheduledTask.TaskAction.CustomArea;
                scheduledTask.Region = SelectedRect;
            }
            else
            {
                scheduledTask.Action = ScheduledTask.TaskAction.FullScreen;
            }
            // Stored as typed; ValidateNewTask has already checked it with IsValidDir.
            scheduledTask.OutputDir = txtOutputDir.Text;
            scheduledTask.Shutdown = chkShutdown.Checked;
            if (scheduledTask.Daily)
            {
                // Index 0 is Sunday through 6 for Saturday, the same order GetTaskDetails uses to
                // name the days back. Days are recorded only for daily tasks.
                CheckBox[] chkDays = new CheckBox[] { chkSunday, chkMonday, chkTuesday, chkWedesday, chkThursday, chkFriday, chkSaturday };
                for (int i = 0; i < chkDays.Length && i < 7; i++)
                {
                    if (chkDays[i].Checked)
                    {
                        scheduledTask.DaysOn.Add(i);
                    }
                }
            }

            return scheduledTask;
        }

        private void RefreshTaskList()
        {
            // Cleared first so a rebuild never duplicates rows. Because AddTaskIntoList inserts at
            // the top, rows appear in the reverse of TaskList order.
            listTasks.Items.Clear();

            foreach (ScheduledTask task in ScheduleTaskProcessor.TaskList)
            {
                AddTaskIntoList(task);
            }
        }

        private void AddTaskIntoList(ScheduledTask task)
        {
            // A null task is skipped, so nothing is listed and no handler is attached.
            if (task == null)
            {
                return;
            }

            // Inserted at index 0 so the newest task is the first row.
            ListViewItem item = listTasks.Items.Insert(0, task.Name);
            // Sub-item order must follow the column order Status, Count, Start time, Action,
            // Shutdown, Daily. OnTaskPropertiesChanged writes Status to SubItems[1] and the count
            // to SubItems[2], because SubItems[0] is the name.
            string[] subs =
            {
                GetTaskStatusText(task.Status),
                task.CapturedCount.ToString(),
                task.Daily ? LangEx.Get("SchedulerTaskDailyTime").Replace("[#time#]", task.StartTime.ToLongTimeString()) : task.StartTime.ToString(),
                task.Action == ScheduledTask.TaskAction.FullScreen ? LangEx.Get("CommRegionFullScreen") : string.Format("{0}({1}x{2})", LangEx.Get("CommRegion"), task.Region.Width, task.Region.Height),
                (task.Shutdown ? LangEx.Get("ButtonYes") : ""),
                task.Daily ? LangEx.Get("ButtonYes") : ""
            };
            item.SubItems.AddRange(subs);

            // Removing before adding keeps exactly one subscription when the same task is listed
            // again, for example when a language change rebuilds the list.
            task.PropertyChanged -= OnTaskPropertiesChanged;
            task.PropertyChanged += OnTaskPropertiesChanged;
        }

        /// <summary>
        /// Senders that are not ScheduledTask are ignored. Rows are found by name, the first match
        /// is updated, and only the "Status" and "CapturedCount" property names change a row.
        /// </summary>
        private void OnTaskPropertiesChanged(object sender, PropertyChangedEventArgs e)
        {
            ScheduledTask senderTask = sender as ScheduledTask;
            if (senderTask == null)
            {
                return;
            }

            // The row update runs through SafeInvokeCallback rather than touching listTasks
            // directly from the event.
            this.SafeInvokeCallback(() =>
            {
                if (e.PropertyName == "Status")
                {
                    foreach (ListViewItem item in listTasks.Items)
                    {
                        if (item.Text == senderTask.Name)
                        {
                            item.SubItems[1].Text = GetTaskStatusText(senderTask.Status);

                            break;
                        }
                    }
                }
                else if (e.PropertyName == "CapturedCount")
                {
                    foreach (ListViewItem item in listTasks.Items)
                    {
                        if (item.Text == senderTask.Name)
                        {
                            item.SubItems[2].Text = "" + senderTask.CapturedCount;

                            break;
                        }
                    }
                }
            });
        }

        private void OnSelectedRectChanged()
        {
            // The label shows position and size in the region's own coordinates. Example:
            // Rectangle(10, 20, 300, 200) gives "x:10, y:20, w:300, h:200".
            lblArea.Text = string.Format("x:{0}, y:{1}, w:{2}, h:{3}", SelectedRect.X, SelectedRect.Y, SelectedRect.Width, SelectedRect.Height);

            // The icon appears here only when both width and height are zero or below.
            warnRegion.Visible = (SelectedRect.Width <= 0 && SelectedRect.Height <= 0);
        }

        /// <summary>
        /// Waiting and Running have their own text. Any other status reads as Stopped.
        /// </summary>
        private string GetTaskStatusText(ScheduledTask.TaskStatus status)
        {
            if (status == ScheduledTask.TaskStatus.Waiting)
            {
                return LangEx.Get("SchedulerTaskWaiting");
            }
            else if (status == ScheduledTask.TaskStatus.Running)
            {
                return LangEx.Get("SchedulerTaskRunning");
            }
            else
            {
                return LangEx.Get("SchedulerTaskStopped");
            }
        }

        /// <summary>
        /// Builds the detail lines separated by "\n": the interval in seconds, the chosen weekdays
        /// for daily tasks, the stop rule that matches StopType, and the output directory. Example
        /// first line: the interval caption, two spaces, then "60s".
        /// </summary>
        private string GetTaskDetails(ScheduledTask task)
        {
            if (task == null)
            {
                return "";
            }

            StringBuilder detailsbuilder = new StringBuilder();

            detailsbuilder.Append(LangEx.Get("SchedulerTaskInterval"));
            detailsbuilder.Append("  ");
            detailsbuilder.Append(task.Interval.ToString());
            detailsbuilder.Append("s\n");

            if (task.Daily)
            {
                detailsbuilder.Append(LangEx.Get("SchedulerTaskWeekly"));
                detailsbuilder.Append("  ");
                string[] dateStrs =
                {
                    LangEx.Get("SchedulerTaskSunday"),
                    LangEx.Get("SchedulerTaskMonday"),
                    LangEx.Get("SchedulerTaskTuesday"),
                    LangEx.Get("SchedulerTaskWednesday"),
                    LangEx.Get("SchedulerTaskThursday"),
                    LangEx.Get("SchedulerTaskFriday"),
                    LangEx.Get("SchedulerTaskSaturday")
                };
                for (int i = 0; i < dateStrs.Length; i++)
                {
                    // A day is listed only if its index 0-6 is in DaysOn, and each name is
                    // followed by a space.
                    if (task.DaysOn.Contains(i))
                    {
                        detailsbuilder.Append(dateStrs[i]);
                        detailsbuilder.Append(" ");
                    }
                }
                detailsbuilder.Append("\n");
            }

            detailsbuilder.Append(LangEx.Get("SchedulerTaskStop"));
            detailsbuilder.Append("  ");
            if (task.StopType == ScheduledTask.TaskStop.AtTime)
            {
                // ToLongTimeString shows only the time of StopTime, not its date.
                detailsbuilder.Append(string.Format("{0} {1}", LangEx.Get("SchedulerTaskStopAtTime"), task.StopTime.ToLongTimeString()));
            }
            else if (task.StopType == ScheduledTask.TaskStop.AfterTimes)
            {
                detailsbuilder.Append(string.Format("{0} {1}", LangEx.Get("SchedulerTaskStopAfterTimes"), task.RepeatStopCount));
            }
            else
            {
                detailsbuilder.Append(LangEx.Get("SchedulerTaskStopManually"));
            }
            detailsbuilder.Append("\n");

            detailsbuilder.Append(LangEx.Get("SchedulerTaskOutput"));
            detailsbuilder.Append("  ");
            detailsbuilder.Append(task.OutputDir);

            return detailsbuilder.ToString();
        }

        /// <summary>
        /// Captions are bold, the Weekly link is underlined, and the list and detail text use the
        /// smaller font.
        /// </summary>
        private void SetFonts()
        {
            Font = Fonts.Font12;

            lblTaskName.Font = Fonts.Font12Bold;
            lblStart.Font = lblInterval.Font = lblStop.Font = Fonts.Font12Bold;

            lblWeekly.Font = Fonts.Font12Underline;
            lblCapture.Font = lblOutput.Font = Fonts.Font12Bold;

            listTasks.Font = lblDetail.Font = Fonts.Font11;
        }

        /// <summary>
        /// Sizes many controls from their PreferredWidth or PreferredSize, which depend on the
        /// current text and font. It therefore has to run after OnLanguageChanged has set the
        /// texts, and it is called from there. Fixed sizes are scaled for DPI through DpiProcessor.
        /// </summary>
        private void UpdateLayout()
        {
            SuspendLayout();

            lblTaskName.Size =
                new Size(DpiProcessor.GetScaledValue(96, ScaleXY.X), txtTaskName.PreferredHeight);

            int gap = DpiProcessor.GetScaledValue(6, ScaleXY.X);
            // The Trigger caption fits its text plus a gap, and the Daily check box is placed
            // right after it at the same top and height.
            lblTrigger.Size = new Size(lblTrigger.PreferredWidth + gap, DpiProcessor.GetScaledValue(22, ScaleXY.Y));
            chkDaily.Left = lblTrigger.Right + 1;
            chkDaily.Size = new Size(chkDaily.PreferredSize.Width, lblTrigger.Height);
            chkDaily.Top = lblTrigger.Top;
            lblStart.Size = DpiProcessor.GetScaledSize(96, 32);
            lblInterval.Size = lblStop.Size =
                DpiProcessor.GetScaledSize(96, 22);
            rbtnTimes.Width = rbtnTimes.PreferredSize.Width;
            // Each companion control is placed a gap to the right of its radio button, which was
            // just resized to its text.
            numTimes.Left = rbtnTimes.Right + gap;
            rbtnStopTime.Width = rbtnStopTime.PreferredSize.Width;
            dtpStop.Left = rbtnStopTime.Right + gap;
            warnStopTime.Left = dtpStop.Right + 1;
            rbtnStopManual.Width = rbtnStopManual.PreferredSize.Width;
            rbtnCustomRegion.Width = rbtnCustomRegion.PreferredSize.Width;
            btnSelectRegion.Left = rbtnCustomRegion.Right + gap;
            btnSelectRegion.Width = btnSelectRegion.PreferredSize.Width;
            warnRegion.Left = lblArea.Right + 1;
            lblOutput.Size = lblCapture.Size = DpiProcessor.GetScaledSize(96, 40);

            lblOutputDir.Height = DpiProcessor.GetScaledValue(22, ScaleXY.Y);
            lblOutputDir.Width = lblOutputDir.PreferredWidth;
            warnOutputDir.Left = lblOutputDir.Right + 1;

            lblWeekly.Height = DpiProcessor.GetScaledValue(22, ScaleXY.Y);
            lblWeekly.Width = lblWeekly.PreferredWidth;
            pnlWeekdays.Left = lblWeekly.Left;
            pnlWeekdays.Top = lblWeekly.Bottom + 1;

            warnOutputDir.Size = warnRegion.Size = warnStopTime.Size = warnInterval.Size = warnStartTime.Size = warnTaskName.Size =
                DpiProcessor.GetScaledSize(16, 16);
            // Each warning icon is centered vertically on the field it marks: top plus half the
            // height difference.
            warnTaskName.Top = txtTaskName.Top + (txtTaskName.Height - warnTaskName.Height) / 2;
            warnStartTime.Top = dtpStart.Top + (dtpStart.Height - warnStartTime.Height) / 2;
            warnInterval.Top = dtpInterval.Top + (dtpInterval.Height - warnInterval.Height) / 2;
            warnStopTime.Top = dtpStop.Top + (dtpStop.Height - warnStopTime.Height) / 2;
            warnRegion.Top = lblArea.Top + (lblArea.Height - warnRegion.Height) / 2;
            warnOutputDir.Top = lblOutputDir.Top + (lblOutputDir.Height - warnOutputDir.Height) / 2;

            lblDetail.Size = DpiProcessor.GetScaledSize(512, 64);

            ibtnOpenFolder.ImageSize = ibtnBrowse.ImageSize =
                DpiProcessor.GetScaledSize(20, 20);
            ibtnBrowse.SetImages(ResMgr.Table.SelectFolderNormal, ResMgr.Table.SelectFolderHover, ResMgr.Table.SelectFolderDown);
            ibtnOpenFolder.SetImages(ResMgr.Table.OpenFolderNormal, ResMgr.Table.OpenFolderHover, ResMgr.Table.OpenFolderDown);

            // These widths replace the designer's column widths and are scaled for DPI. The loop
            // stops at whichever of the two counts is smaller.
            int[] colWidth = { 82, 78, 66, 118, 110, 74, 50 };
            for (int i = 0; i < colWidth.Length && i < listTasks.Columns.Count; i++)
            {
                listTasks.Columns[i].Width = DpiProcessor.GetScaledValue(colWidth[i], ScaleXY.X);
            }

            ResumeLayout();
        }

        /// <summary>
        /// Sets every caption, warning tip and column header from LangEx. It runs from the
        /// constructor and on LanguageChanged, then relayouts for the new text lengths and rebuilds
        /// the list, whose cells hold localized text.
        /// </summary>
        private void OnLanguageChanged()
        {
            Text = LangEx.Get("SchedulerTaskTitle");

            gpbCreateTask.Text = LangEx.Get("SchedulerTaskCreateTask");
            gpbTaskList.Text = LangEx.Get("SchedulerTaskTaskList");

            lblTaskName.Text = LangEx.Get("SchedulerTaskTaskName");

            lblTrigger.Text = LangEx.Get("SchedulerTaskTrigger");
            chkDaily.Text = LangEx.Get("SchedulerTaskDaily");
            lblStart.Text = LangEx.Get("SchedulerTaskStartTime");
            lblWeekly.Text = LangEx.Get("SchedulerTaskWeekly");
            lblInterval.Text = LangEx.Get("SchedulerTaskInterval");
            lblStop.Text = LangEx.Get("SchedulerTaskStop");
            rbtnStopManual.Text = LangEx.Get("SchedulerTaskStopManually");
            rbtnStopTime.Text = LangEx.Get("SchedulerTaskStopAtTime");
            rbtnTimes.Text = LangEx.Get("SchedulerTaskStopAfterTimes");

            gpbAction.Text = LangEx.Get("SchedulerTaskAction");
            lblCapture.Text = LangEx.Get("SchedulerTaskCapture");
            lblOutput.Text = LangEx.Get("SchedulerTaskOutput");
            rbtnCustomRegion.Text = LangEx.Get("SchedulerTaskCaptureRegion");
            rbtnFullScreen.Text = LangEx.Get("SchedulerTaskCaptureFullscreen");
            btnSelectRegion.Text = LangEx.Get("SchedulerTaskSelectRegion");
            lblOutputDir.Text = LangEx.Get("SchedulerTaskSaveInDir");

            chkShutdown.Text = LangEx.Get("SchedulerTaskShutdownAfterFinish");

            btnCreate.Text = LangEx.Get("SchedulerTaskCreate");
            btnOk.Text = LangEx.Get("ButtonOK");

            warnTaskName.TipText = LangEx.Get("SchedulerTaskTaskNameWarn");
            warnStartTime.TipText = LangEx.Get("SchedulerTaskStartTimeWarn");
            warnInterval.TipText = LangEx.Get("SchedulerTaskIntervalWarn");
            warnStopTime.TipText = LangEx.Get("SchedulerTaskStopTimeWarn");
            warnRegion.TipText = LangEx.Get("SchedulerTaskRegionWarn");
            warnOutputDir.TipText = LangEx.Get("SchedulerTaskOutputDirWarn");

            btnWeeklyOk.Text = LangEx.Get("ButtonOK");
            chkSunday.Text = LangEx.Get("SchedulerTaskSunday");
            chkMonday.Text = LangEx.Get("SchedulerTaskMonday");
            chkTuesday.Text = LangEx.Get("SchedulerTaskTuesday");
            chkWedesday.Text = LangEx.Get("SchedulerTaskWednesday");
            chkThursday.Text = LangEx.Get("SchedulerTaskThursday");
            chkFriday.Text = LangEx.Get("SchedulerTaskFriday");
            chkSaturday.Text = LangEx.Get("SchedulerTaskSaturday");

            string[] headers =
            {
                LangEx.Get("SchedulerTaskTaskName"),
                LangEx.Get("SchedulerTaskStatus"),
                LangEx.Get("CapturedCount"),
                LangEx.Get("SchedulerTaskStartTime"),
                LangEx.Get("SchedulerTaskAction"),
                LangEx.Get("SchedulerTaskShutdown"),
                LangEx.Get("SchedulerTaskDaily")
            };
            // Bounded by both counts, so a mismatch between columns and headers cannot index out
            // of range.
            for (int i = 0; i < listTasks.Columns.Count && i < headers.Length; i++)
            {
                listTasks.Columns[i].Text = headers[i];
            }

            menuStopTask.Text = LangEx.Get("SchedulerTaskStop");
            menuDelTask.Text = LangEx.Get("SchedulerTaskDelete");

            // Layout must follow the text changes above because it measures the new captions.
            UpdateLayout();

            RefreshTaskList();
        }
    }
}
