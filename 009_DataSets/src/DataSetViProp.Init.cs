using System;

namespace DataSets
{
    public partial class DataSetViProp
    {
        /// <summary>
        /// Builds the catalogue once, under mSyncLock, as DataSetViObject.InitObjs does: one business
        /// value for each VIPropType member, named after the member. The tree holds no list of display
        /// names, flags or value types for the members, so these start empty or false.
        /// </summary>
        static void InitProps()
        {
            lock (mSyncLock)
            {
                if (mProps.Count > 0)
                    return;

                var props = new System.Collections.Generic.Dictionary<VIPropType, DataSetViProp>();
                foreach (VIPropType typ in Enum.GetValues(typeof(VIPropType)))
                {
                    string name = typ.ToString();
                    props[typ] = new DataSetViProp(typ, name, false, false, "", "", false, name, "", false);
                }
                mProps = props;
            }
        }
    }
}
