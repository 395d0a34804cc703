/*
 * Wraps a BaseDataObject and exposes its row-state modifier. The default constructor creates a
 * fresh row in the Added state. The other constructor stores the given instance by reference, so
 * modifier changes are shared with its other users.
 */
using DataSets;
using System;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Common class for all objects.
    /// </summary>
    public class ObjectCommon
    {
        protected BaseDataObject row;

        public ObjectCommon()
        {
            this.row = new BaseDataObject();
        }

        public ObjectCommon(BaseDataObject row)
        {
            this.row = row;
        }

        /// <summary>
        /// Object row modifier.
        /// </summary>        
        public RowModifier RowModifier
        {
            get
            {
                return this.row.Modifier;
            }
            set
            {
                this.row.Modifier = value;
            }
        }
    }
}
