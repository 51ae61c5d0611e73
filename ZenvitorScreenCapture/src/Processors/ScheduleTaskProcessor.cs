/*
 * Keeps a process-wide table of scheduled tasks keyed by name, loads it from and saves it to XML
 * through TaskIO, and starts each waiting task when its start time comes. Initialize loads the
 * table and then starts a one-second Windows Forms timer, whose ticks call OnTick. The public
 * members take taskListMutexObj before reading or changing the table. AddTask and RemoveTask write
 * the whole table back to file after each change, while StopTask only changes the task's state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using Zenvitor.ScreenCapture.ScheduleTask;

namespace Zenvitor.ScreenCapture.Processors
{
    public static class ScheduleTaskProcessor
    {
        #region Properties

        private static ILog log = LogManager.GetLogger(typeof(ScheduleTaskProcessor));

        /// <summary>
        /// Guards taskList; C# locks are reentrant, so LoadTasks and SaveTasks can hold it while
        /// the helpers they call take it again.
        /// </summary>
        private static object taskListMutexObj = new object();
        /// <summary>
        /// Maps each name to one task; ReadTaskListFromFile swaps in a whole new dictionary rather
        /// than refilling this one.
        /// </summary>
        private static Dictionary<string, ScheduledTask> taskList = new Dictionary<string, ScheduledTask>();

        /// <summary>
        /// Stays null until RunTasks creates it, so no task starts before Initialize runs.
        /// </summary>
        private static Timer timmer = null;

        #endregion

        #region Functions
        public static void Initialize()
        {
            log.Debug("Task processor initializing...");
            // Loading comes first so the first tick already sees the tasks from file; calling
            // Initialize again reloads them but adds no second timer.
            LoadTasks();
            RunTasks();
        }

        public static List<ScheduledTask> TaskList
        {
            get
            {
                // Returns a snapshot copy that callers can enumerate while tasks are added or
                // removed; the task objects themselves are shared.
                List<ScheduledTask> ret = new List<ScheduledTask>();
                lock (taskListMutexObj)
                {
                    ret.AddRange(taskList.Values);
                }
                return ret;
            }
        }

        public static void LoadTasks()
        {
            lock (taskListMutexObj)
            {
                ReadTaskListFromFile();
            }
        }

        public static void SaveTasks()
        {
            lock (taskListMutexObj)
            {
                SaveTaskListToFile();
            }
        }

        public static bool AddTask(ScheduledTask task)
        {
            if (task == null)
                return false;

            lock (taskListMutexObj)
            {
                // A duplicate name keeps the existing task and returns false without saving.
                if (taskList.ContainsKey(task.Name))
                    return false;
                taskList.Add(task.Name, task);
                log.DebugFormat("Task added, {0}.", task.Name);
            }
            // Saved after the lock is released; a failed save is only logged, so true is still
            // returned.
            SaveTaskListToFile();
            return true;
        }

        public static void RemoveTask(string taskName)
        {
            lock (taskListMutexObj)
            {
                if (taskList.ContainsKey(taskName) && taskList[taskName] != null)
                {
                    // The task is stopped with reason Deleted before removal; an unknown name
                    // skips this, yet the name is still logged and the file rewritten.
                    taskList[taskName].Stop(ScheduledTask.TaskStopReason.Deleted);
                }
                taskList.Remove(taskName);
                log.DebugFormat("Task removed, {0}.", taskName);
            }
            SaveTaskListToFile();
        }

        /// <summary>
        /// Stop the task
        /// </summary>
        /// <param name="taskName"></param>
        public static void StopTask(string taskName)
        {
            lock (taskListMutexObj)
            {
                if (taskList.ContainsKey(taskName) && taskList[taskName] != null)
                {
                    // Only stops the task: it stays in the table and nothing is saved.
                    taskList[taskName].Stop(ScheduledTask.TaskStopReason.Manual);
                }
            }
        }

        /// <summary>
        /// Get task by given name
        /// </summary>
        /// <param name="taskName">name to find</param>
        /// <returns>null if not found</returns>
        public static ScheduledTask GetTask(string taskName)
        {
            lock (taskListMutexObj)
            {
                if (taskList.ContainsKey(taskName))
                    return taskList[taskName];
            }
            return null;
        }

        public static ScheduledTask.TaskStatus GetTaskStatus(string taskName)
        {
            lock (taskListMutexObj)
            {
                // A missing name and a null entry both report Stopped, the same as a task that
                // really is stopped.
                if (taskList.ContainsKey(taskName) && taskList[taskName] != null)
                    return taskList[taskName].Status;
            }
            return ScheduledTask.TaskStatus.Stopped;
        }

        public static bool TaskExist(string taskName)
        {
            lock (taskListMutexObj)
            {
                return taskList.ContainsKey(taskName);
            }
        }

        private static void RunTasks()
        {
            if (timmer != null)
                return;
            timmer = new Timer();
            timmer.Interval = 1000;
            // A Windows Forms timer raises Tick on the thread running the message loop, so each
            // tick runs there.
            timmer.Tick += (s, e) => { OnTick(); };
            timmer.Start();
        }

        /// <summary>
        /// On timer ticks
        /// </summary>
        private static void OnTick()
        {
            // invoke tasks
            DateTime now = DateTime.Now;
            // The single timestamp taken above lets every task in this tick be checked against the
            // same moment.
            foreach (ScheduledTask task in taskList.Values)
            {
                if (task != null)
                {
                    // Only Waiting tasks are started, so a task already started is not started
                    // again on later ticks while IsStartTime stays true.
                    if (task.Status == ScheduledTask.TaskStatus.Waiting && task.IsStartTime(now))
                    {
                        log.DebugFormat("Task {0} starting...", task.Name);
                        task.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Save the current action list into file.
        /// </summary>
        private static void SaveTaskListToFile()
        {
            try
            {
                List<ScheduledTask> list = new List<ScheduledTask>();
                lock (taskListMutexObj)
                {
                    // Only the copy is taken under the lock; the XML write works on that list.
                    list.AddRange(taskList.Values);
                }
                TaskIO.SaveTaskListToXml(list);

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers get no sign that the file was not
                // written.
                log.ErrorFormat("Error while saving tasks to xml file, {0}.", ex.Message);
            }

        }

        /// <summary>
        /// Read tasks from file.
        /// </summary>
        private static void ReadTaskListFromFile()
        {
            try
            {
                var list = TaskIO.ReadTaskListFormXml();
                // A null list leaves the current table as it was.
                if (list != null)
                {
                    Dictionary<string, ScheduledTask> localTaskList = new Dictionary<string, ScheduledTask>();
                    foreach (var item in list)
                    {
                        if (item != null)
                        {
                            // For a duplicate name the first task read is kept and later ones are
                            // only logged.
                            if (localTaskList.ContainsKey(item.Name))
                                log.ErrorFormat("Same name task read from file, {0}.", item.Name);
                            else
                                localTaskList.Add(item.Name, item);
                        }
                    }
                    lock (taskListMutexObj)
                    {
                        taskList.Clear();
                        // The table is replaced only after the whole list is built, so an
                        // exception while reading leaves the previous table in place.
                        taskList = localTaskList;
                    }
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error while reading task form file, {0}.", ex.Message);
            }
        }

        #endregion
    }
}
