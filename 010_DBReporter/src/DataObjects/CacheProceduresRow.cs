using System;
using System.Linq;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Names the three cache procedures for one extension module. Each name is limited to 128
    /// characters.
    /// </summary>
    public class CacheProceduresRow : BaseDataObject
    {
        private int _extensionModule;
        /// <summary>
        /// Description: ExtensionModule
        /// System name: ExtensionModule
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int ExtensionModule
        {
            get { return _extensionModule; }
            set { _extensionModule = value; }
        }

        private string _update;
        /// <summary>
        /// Description: DB procedure that removes old data from cache
        /// System name: Update
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 128
        /// </summary>
        public string Update
        {
            get { return _update; }
            set
            {
                // Accepts up to 128 characters. Null throws NullReferenceException.
                if (value.Length > 128) throw new Exception("Update length should be less than 128");
                _update = value;
            }
        }

        private string _rollback;
        /// <summary>
        /// Description: DB procedure that removes self from cache
        /// System name: Rollback
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 128
        /// </summary>
        public string Rollback
        {
            get { return _rollback; }
            set
            {
                // Same 128-character limit as Update, with null rejected the same way.
                if (value.Length > 128) throw new Exception("Rollback length should be less than 128");
                _rollback = value;
            }
        }

        private string _commit;
        /// <summary>
        /// Description: DB procedure that fills table with data
        /// System name: Commit
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 128
        /// </summary>
        public string Commit
        {
            get { return _commit; }
            set
            {
                // Same 128-character limit. A null procedure name throws, so all three are
                // required by the constructor.
                if (value.Length > 128) throw new Exception("Commit length should be less than 128");
                _commit = value;
            }
        }

        public CacheProceduresRow()
        {
        }

        public CacheProceduresRow(int _id, int _extensionModule, string _update, string _rollback, string _commit)
        {
            this.ID = _id;
            this.ExtensionModule = _extensionModule;
            this.Update = _update;
            this.Rollback = _rollback;
            this.Commit = _commit;
        }
    }
}
