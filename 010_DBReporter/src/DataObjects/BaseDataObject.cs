using System.Xml.Serialization;
using DataSets;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Base class for all objects.
    /// </summary>
    public class BaseDataObject
    {
        /// <summary>
        /// Default value for ID fields.
        /// </summary>
        private const int DEFAULT_ID = -1;

        /// <summary>
        /// Determines how to save row.
        /// </summary>
        protected RowModifier rowModifier;

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseDataObject"/> class.
        /// </summary>
        public BaseDataObject()
        {
            // New objects are inserted by default; ApplyChanges switches them to Edit.
            this.rowModifier = RowModifier.Added;
        }

        /// <summary>
        /// Gets or sets RowModifier - method to save to DB.
        /// </summary>
        [XmlIgnore]
        public RowModifier Modifier
        {
            get { return this.rowModifier; }
            set { this.rowModifier = value; }
        }

        /// <summary>
        /// Gets or sets id.
        /// </summary>
        [XmlIgnore]
        public int ID
        {
            // ID and Id share one field; setting either sets both.
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// Gets or sets id.
        /// </summary>
        [XmlIgnore]
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// Gets or sets tempId.
        /// </summary>
        [XmlIgnore]
        public int TempId
        {
            // While Add is pending the temporary ID is returned; after saving, the real ID is
            // returned.
            get { return this.rowModifier == RowModifier.Added ? this._tempId : this._id; }
            set { this._tempId = value; }
        }

        /// <summary>
        /// Apply changes to row.
        /// </summary>
        public virtual void ApplyChanges()
        {
            // After a save the temporary ID is promoted to ID and cleared; without one, ID stays.
            if (this._tempId != DEFAULT_ID)
            {
                this._id = this._tempId;
                this._tempId = DEFAULT_ID;
            }

            // Later saves update the row and no longer insert it.
            this.rowModifier = RowModifier.Changed;
        }

        /// <summary>
        /// Rollback changes done to row.
        /// </summary>
        public virtual void RejectChanges()
        {
            // Only the temporary ID is cleared; ID and the modifier are left as they are.
            this._tempId = DEFAULT_ID;
        }

        /// <summary>
        /// id field.
        /// </summary>
        protected int _id = DEFAULT_ID;

        /// <summary>
        /// tempId field.
        /// </summary>
        protected int _tempId = DEFAULT_ID;
    }
}
