/*
 * Abstract base for the task kinds. It stores identity, name, description, a deletion flag and
 * timestamps, while each subclass supplies TaskTypeString and usually sets the protected taskType
 * in its constructor. Logging is gated by one static flag that all tasks share and that starts
 * off. Clone makes a shallow MemberwiseClone, so reference-typed members of subclasses, such as an
 * EnumeratingTask's container list, are shared between the copy and the original.
 */
using System;
using MelneRio.Enums;

namespace DBCommon
{
    [Serializable]
    public abstract class Task : ICloneable
    {
        public abstract string TaskTypeString { get; }

        #region Properties

        /// <summary>
        /// Returns its argument so a call can wrap a message inline; it writes only while
        /// LoggingEnabled is true.
        /// </summary>
        private string WriteToLog(string msg)
        {
            if (loggingEnabled)
                Utilities.BaseLog.WriteLog(msg);
            return msg;
        }

        private Exception WriteToLog(Exception exc)
        {
            if (loggingEnabled)
                Utilities.BaseLog.WriteLog(exc);
            return exc;
        }

        public static bool LoggingEnabled
        {
            get { return loggingEnabled; }
            set { loggingEnabled = value; }
        }

        /// <summary>
        /// Joins the enum name and the task name with an underscore, e.g. Backup and "Nightly" give
        /// "Backup_Nightly"; a null Name yields "Backup_".
        /// </summary>
        public override string ToString()
        {
            return this.TaskType.ToString() + "_" + Name;
        }

        public ReporterTaskType TaskType
        {
            get
            {
                return taskType;
            }
            set
            {
                taskType = value;
            }
        }

        /// <summary>
        /// task id
        /// </summary>
        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// task title
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// task description
        /// </summary>
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        /// <summary>
        /// IsDeleted flag
        /// </summary>
        public bool IsDeleted
        {
            get
            {
                return isDeleted;
            }
            set
            {
                isDeleted = value;
            }
        }

        /// <summary>
        /// Created date
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                return createdDate;
            }
            set
            {
                createdDate = value;
            }
        }

        public DateTime ModificationDate
        {
            get
            {
                return modificationDate;
            }
            set
            {
                modificationDate = value;
            }
        }

        #endregion Properties
        #region Methods

        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion Methods

        /// <summary>
        /// Keeps the enum's default value when a subclass constructor does not assign it, as with
        /// AggregatingTask and MonitoringTask.
        /// </summary>
        protected ReporterTaskType taskType;
        private int id;
        private string name;
        private string description;
        private bool isDeleted;
        /// <summary>
        /// Both dates stay DateTime.MinValue until assigned; nothing here stamps them.
        /// </summary>
        private DateTime createdDate;
        private DateTime modificationDate;
        private const int START_INTERVAL = 5;

        /// <summary>
        /// Static, so it is not part of a task's serialized fields, and one setting governs every
        /// instance.
        /// </summary>
        private static bool loggingEnabled = false;
    }
}
