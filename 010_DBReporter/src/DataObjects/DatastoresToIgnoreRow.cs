using System;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Datastore to skip, per task container. IsDeleted is not part of the constructor and defaults
    /// to false.
    /// </summary>
    public class DatastoresToIgnoreRow : BaseDataObject
    {
        private bool isDeleted;

        public bool IsDeleted
        {
            get { return isDeleted; }
            set { isDeleted = value; }
        }

        private string _name;
        /// <summary>
        /// Description: Name of datastore to ignore
        /// System name: Name
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 300
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // Accepts up to 300 characters. Null throws NullReferenceException.
                if (value.Length > 300) throw new Exception("Name length should be less than 300");
                _name = value;
            }
        }

        private int _taskContainer;
        /// <summary>
        /// Description: TaskContainer
        /// System name: TaskContainer
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int TaskContainer
        {
            get { return _taskContainer; }
            set { _taskContainer = value; }
        }

        public DatastoresToIgnoreRow()
        {
        }

        public DatastoresToIgnoreRow(int _id, string _name, int _taskContainer)
        {
            this.ID = _id;
            this.Name = _name;
            this.TaskContainer = _taskContainer;
        }
    }
}
