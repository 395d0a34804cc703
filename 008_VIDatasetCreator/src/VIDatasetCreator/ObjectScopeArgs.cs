using System;
using System.Collections.Generic;

namespace VIDatasetCreator
{
    /// <summary>
    /// After attaching to ObjectsReady event of VcDataSet this class is being input argument(event args).
    /// Holds information about datastore ids and names for observers.
    /// </summary>
    public class ObjectScopeArgs : EventArgs
    {
        /// <summary>
        /// Filled by the data set before the event is raised; observers read the collected objects
        /// from here.
        /// </summary>
        public List<DataSets.DBObject> vcObjects;
    }
}
