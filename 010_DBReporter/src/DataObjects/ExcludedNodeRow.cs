using System;
using System.Linq;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Object key of an excluded node, up to 1024 characters.
    /// </summary>
    public class ExcludedNodeRow : BaseDataObject
    {
        private string _objectKey;
        /// <summary>
        /// Description: Excluded object reference (ObjectKey from v&M)
        /// System name: ObjectKey
        /// Type: nvarchar
        /// Nullable: True
        /// Size: 1024
        /// </summary>
        public string ObjectKey
        {
            get { return _objectKey; }
            set
            {
                // The column is nullable, but assigning null throws NullReferenceException at
                // value.Length.
                if (value.Length > 1024) throw new Exception("ObjectKey length should be less than 1024");
                _objectKey = value;
            }
        }

        public ExcludedNodeRow() { }
        
        public ExcludedNodeRow(int _id, string _objectKey)
        {
            this.ID = _id;
            this.ObjectKey = _objectKey;
        }
    }
}
