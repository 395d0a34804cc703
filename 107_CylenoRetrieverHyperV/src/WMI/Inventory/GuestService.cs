/*
 * Turns a guest integration service WMI object into properties of its parent object. EnabledState
 * "2" counts as enabled. Instead of its own object, AddObjectWithProperties writes each property
 * onto the parent, using the WMI class name as the sub-key.
 */
using System.Collections.Generic;
using System.Management;

using BaseSet;
using DataSets;

using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    public class GuestService : PropertiesRetriever
    {
        public GuestService(ManagementObject mo, PropertiesRetriever parent)
            : base(mo, parent)
        {
        }

        protected override void retrieve()
        {
            base.retrieve();
            _properties.Add(VIPropType.VIPROP_ENABLED, _mo.GetStringValue("EnabledState") == "2");
            _properties.Add(VIPropType.VIPROP_ELEMENTNAME, _mo.GetStringValue("ElementName"));
            try
            {
                // If StatusDescriptions is missing, not a string array or empty, the catch records
                // "No Contact".
                string[] desc = (_mo["StatusDescriptions"]) as string[];
                _properties.Add(VIPropType.VIPROP_STATUS_DESCRIPTIONS, desc[0]);
            }
            catch
            {
                _properties.Add(VIPropType.VIPROP_STATUS_DESCRIPTIONS, "No Contact");
            }
        }

        public override void AddObjectWithProperties(DataCreator creator)
        {
            foreach (KeyValuePair<VIPropType, object> kp in Properties)
            {
                creator.AddPropertyEx(Parent.Key, _mo.GetStringValue("__CLASS"), kp.Key, kp.Value.ToString(), false);
            }
        }
    }
}
