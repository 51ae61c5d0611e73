using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Zenvitor.ScreenCapture;

namespace Zenvitor.Screenshot
{
    /// <summary>
    /// Keeps the scheduled task list in an XML file in the user's application data folder. Errors
    /// are thrown to the caller.
    /// </summary>
    public static class TaskIO
    {
        private static readonly string taskListFile = Path.Combine(AppConfig.UserAppDataPath, "ScheduledTasks.xml");
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<ScheduledTask>));

        public static void SaveTaskListToXml(List<ScheduledTask> list)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(taskListFile));
            using (FileStream stream = File.Create(taskListFile))
            {
                serializer.Serialize(stream, list);
            }
        }

        /// <summary>
        /// Null when no list has been saved yet.
        /// </summary>
        public static List<ScheduledTask> ReadTaskListFormXml()
        {
            if (!File.Exists(taskListFile))
            {
                return null;
            }

            using (FileStream stream = File.OpenRead(taskListFile))
            {
                return (List<ScheduledTask>)serializer.Deserialize(stream);
            }
        }
    }
}
