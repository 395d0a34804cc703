/*
 * Holds one row with an ID inherited from BaseDataObject and a TaskSession integer; the
 * parameterless constructor leaves TaskSession at zero until it is assigned.
 */
using System;

namespace DBReporter.DataObjects
{
    public class DBWriterSessionRow : BaseDataObject
    {
        private int _taskSession;
        /// <summary>
        /// Description: TaskSession
        /// System name: TaskSession
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int TaskSession
        {
            get { return _taskSession; }
            set { _taskSession = value; }
        }

        public DBWriterSessionRow()
        {
        }

        /// <summary>
        /// Neither value is range-checked, so zero or negative numbers are stored as given.
        /// </summary>
        public DBWriterSessionRow(int _id, int _taskSession)
        {
            this.ID = _id;
            this.TaskSession = _taskSession;
        }
    }
}
