/*
 * Keeps scheduled tasks in a name-keyed dictionary guarded by one lock and persists them to XML
 * through TaskIO. Initialize loads the file and starts a one-second Windows Forms timer; each tick
 * starts every waiting task whose start time has come. Unitialize writes the list back. AddTask
 * and RemoveTask save immediately, while StopTask only changes the task itself. Public readers get
 * copies or single values taken under the lock.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using log4net;
using Zenvitor.Screenshot;

namespace Zenvitor.ScreenCapture
{
    public static class ScheduleTaskProcessor
    {
        public static void Initialize()
        {
            log.Debug("Task processor initializing...");

            //从文件加载任务列表
            LoadTasks();
            RunTasks();
        }

        public static void Unitialize()
        {
            SaveTasks();
        }

        /// <summary>
        /// Returns a new list on each call, so callers can enumerate it while tasks are being added
        /// or removed.
        /// </summary>
        public static List<ScheduledTask> TaskList
        {
            get
            {
                var result = new List<ScheduledTask>();

                lock (taskListMutexObj)
                {
                    result.AddRange(taskList.Values);
                }

                return result;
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

        /// <summary>
        /// Names must be unique: a null task, or one whose name is already present, returns false
        /// and nothing is saved.
        /// </summary>
        public static bool AddTask(ScheduledTask task)
        {
            if (task == null)
            {
                return false;
            }

            lock (taskListMutexObj)
            {
                if (taskList.ContainsKey(task.Name))
                {
                    return false;
                }
                taskList.Add(task.Name, task);
                log.DebugFormat("Task added, {0}.", task.Name);
            }

            // Saved outside the lock; SaveTaskListToFile takes its own snapshot under the lock.
            SaveTaskListToFile();

            return true;
        }

        /// <summary>
        /// The task is stopped with reason Deleted before it leaves the list. An unknown name is
        /// still logged and the file is still rewritten.
        /// </summary>
        public static void RemoveTask(String taskName)
        {
            lock (taskListMutexObj)
            {
                if (taskList.ContainsKey(taskName) && taskList[taskName] != null)
                {
                    taskList[taskName].Stop(ScheduledTask.TaskStopReason.Deleted);
                }
                taskList.Remove(taskName);
                log.DebugFormat("Task removed, {0}.", taskName);
            }

            SaveTaskListToFile();
        }

        /// <summary>
        /// Stops the task with reason Manual but leaves it listed and does not save.
        /// </summary>
        public static void StopTask(String taskName)
        {
            lock (taskListMutexObj)
            {
                if (taskList.ContainsKey(taskName) && taskList[taskName] != null)
                {
                    taskList[taskName].Stop(ScheduledTask.TaskStopReason.Manual);
                }
            }
        }

        public static ScheduledTask GetTask(string taskName)
        {
            lock (taskListMutexObj)
            {
                if (taskList.ContainsKey(taskName))
                {
                    return taskList[taskName];
                }
            }

            return null;
        }

        /// <summary>
        /// Unknown names and null entries report Stopped.
        /// </summary>
        public static ScheduledTask.TaskStatus GetTaskStatus(string taskName)
        {
            lock (taskListMutexObj)
            {
                if (taskList.ContainsKey(taskName) && taskList[taskName] != null)
                {
                    return taskList[taskName].Status;
                }
            }

            return ScheduledTask.TaskStatus.Stopped;
        }

        public static bool TaskExist(String taskName)
        {
            lock (taskListMutexObj)
            {
                return taskList.ContainsKey(taskName);
            }
        }

        #region Private functions

        /// <summary>
        /// Returns early if a timer already exists, so repeated Initialize calls do not add a
        /// second tick source. As a Windows Forms timer, its ticks arrive through the message loop
        /// of the thread that created it.
        /// </summary>
        private static void RunTasks()
        {
            if (timmer != null)
            {
                return;
            }

            timmer = new Timer();
            timmer.Interval = 1000;
            timmer.Tick += (a, b) =>
            {
                OnTick();
            };
            timmer.Start();
        }

        /// <summary>
        /// Reads the clock once per tick, so every task is tested against the same moment. Only
        /// tasks in the Waiting state whose IsStartTime accepts that moment are started.
        /// </summary>
        private static void OnTick()
        {
            DateTime dt = DateTime.Now;

            foreach (var task in taskList.Values)
            {
                if (task != null && task.Status == ScheduledTask.TaskStatus.Waiting && task.IsStartTime(dt))
                {
                    log.DebugFormat("Task {0} starting...", task.Name);
                    task.Start();
                }
            }
        }

        /// <summary>
        /// 将任务列表存储到文件
        /// </summary>
        private static void SaveTaskListToFile()
        {
            // Taking a snapshot keeps the file write outside the lock. Any failure is logged and
            // leaves the in-memory list unchanged.
            try
            {
                //获取当前任务列表
                List<ScheduledTask> curTaskList = new List<ScheduledTask>();
                lock (taskListMutexObj)
                {
                    curTaskList.AddRange(taskList.Values);
                }

                //写入文件
                TaskIO.SaveTaskListToXml(curTaskList);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error while saving tasks to xml file, {0}.", ex.Message);
            }
        }

        /// <summary>
        /// 从文件读取任务列表
        /// </summary>
        private static void ReadTaskListFromFile()
        {
            // Builds the new dictionary before touching the current one. Null entries are skipped,
            // the first task with a given name wins and later ones are logged, and outdated tasks
            // are dropped. A null list or an exception keeps the current tasks.
            try
            {
                //从文件读取任务列表
                List<ScheduledTask> list = TaskIO.ReadTaskListFormXml();

                if (list != null)
                {
                    Dictionary<string, ScheduledTask> tasks = new Dictionary<string, ScheduledTask>();
                    foreach (var task in list)
                    {
                        if (task != null)
                        {
                            if (tasks.ContainsKey(task.Name))
                            {
                                log.ErrorFormat("Same name task read from file, {0}.", task.Name);
                            }
                            else if (task.Outdate)
                            {
                                log.InfoFormat("Task {0} outdated, will not show it.", task.Name);
                            }
                            else
                            {
                                tasks.Add(task.Name, task);
                            }
                        }
                    }

                    //保存数据
                    lock (taskListMutexObj)
                    {
                        // Swapped under the lock, so code that takes the lock sees either the old
                        // set or the new one.
                        taskList.Clear();
                        taskList = tasks;
                    }
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error while reading task form file, {0}.", ex.Message);
            }
        }

        #endregion


        private static ILog log = LogManager.GetLogger(typeof(ScheduleTaskProcessor));
        private static object taskListMutexObj = new object();
        private static Dictionary<string, ScheduledTask> taskList = new Dictionary<string, ScheduledTask>();
        /// <summary>
        /// Created once by RunTasks and never replaced.
        /// </summary>
        private static Timer timmer = null;
    }
}
