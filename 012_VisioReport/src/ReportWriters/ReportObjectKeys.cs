/*
 * Groups object keys from a DataSetVi's objects table by a fixed set of VIObjectType values, built
 * lazily on the first read of ObjectKeysDict. Rows with type names that do not parse are left out,
 * and rows typed rootFolder are rewritten to VI along with their connector rows. Rows whose parsed
 * type is outside the valid set go to a separate list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataSets;

namespace ReportWriters
{
    public class ReportObjectKeys
    {
        private DataSetVi _dsVi;
        private Dictionary<VIObjectType, List<string>> objectKeysDict = new Dictionary<VIObjectType, List<string>>();
        private List<VIObjectType> validObjectsTypes = new List<VIObjectType>();
        private List<string> everyThingElseKeys = new List<string>();

        public ReportObjectKeys(DataSetVi dsVi)
        {
            _dsVi = dsVi;
        }

        /// <summary>
        /// The first read adds an empty list for every valid type and then fills them via
        /// Initialize. The presence of the first valid type marks that work as done, so
        /// Initialize's own reads of this property do not repeat it.
        /// </summary>
        public Dictionary<VIObjectType, List<string>> ObjectKeysDict
        {
            get
            {
                if (!objectKeysDict.ContainsKey(this.ValidObjectsTypes[0]))
                {
                    foreach (VIObjectType objectType in this.ValidObjectsTypes)
                    {
                        objectKeysDict.Add(objectType, new List<string>());
                    }
                    Initialize(_dsVi);
                }
                return objectKeysDict;
            }
        }

        /// <summary>
        /// Filled once on first read; element 0 is the marker that ObjectKeysDict checks.
        /// </summary>
        public List<VIObjectType> ValidObjectsTypes
        {
            get
            {
                if (validObjectsTypes.Count == 0)
                {
                    validObjectsTypes.AddRange(new VIObjectType[]
                      {
                       VIObjectType.LocalDatastore,
                       VIObjectType.VirtualMachine,
                       VIObjectType.HostSystem,
                       VIObjectType.ClusterComputeResource,
                       VIObjectType.Datacenter,
                       VIObjectType.Storage,
                       VIObjectType.Folder,
                       VIObjectType.ResourcePool,
                       VIObjectType.VirtualApp,
                       VIObjectType.EvteToVirtualAppModuleSvc,
                       VIObjectType.EvteToStandardVApp,
                       VIObjectType.EvteToVirtualAppDMZSvc,
                       VIObjectType.EvteToVCVSPackage,
                       VIObjectType.StoragePod,
                       VIObjectType.VcVim,
                       VIObjectType.AwsAccount,
                       VIObjectType.AwsRegion,
                       VIObjectType.AzureSubscription,
                       VIObjectType.AwsService,
                       VIObjectType.AwsInternetGateway,
                       VIObjectType.AwsNATGateway,
                       VIObjectType.AzureResourceGroup});
                }
                return validObjectsTypes;
            }
        }

        private void Initialize(DataSetVi dsVi)
        {
            // With the show-local-storages option off, LocalDatastore rows are skipped entirely.
            foreach (DataSetVi.DataTableObjectsRow row in dsVi.DataTableObjects)
            {
                if (!(DataSetOptions.GetShowLocalStoragesFromDatatable(dsVi)))
                {
                    if (row.Type == VIObjectType.LocalDatastore.ToString())
                    {
                        continue;
                    }
                }

                var objectType = row.Type;
                var key = row.Key;
                var type = VIObjectType.VimObject;

                //Are we Invalid type
                try
                {
                    // Enum.Parse throws ArgumentException for a name that is not a member, which
                    // leaves type as VimObject so the row is skipped below.
                    type = (VIObjectType)Enum.Parse(VIObjectType.VimObject.GetType(), objectType);
                }
                catch (ArgumentException)
                {
                    //In some case the type is "rootFolder"
                    //In those cases we change this type to the right one
                    //in this case VI
                    if (objectType == "rootFolder")
                    {
                        // The rootFolder row is renamed to VI in the dataset itself, yet it still
                        // contributes no key in this pass.
                        this.ChangeRootFolderToVI(row);
                    }
                }
                catch (InvalidCastException)
                {
                    everyThingElseKeys.Add(key);
                }

                if (type == VIObjectType.VimObject)
                {
                    continue;
                }

                //Are we a valid type
                if (this.ValidObjectsTypes.Contains(type))
                {
                    List<string> validTypes = null;
                    if (this.ObjectKeysDict.TryGetValue(type, out validTypes))
                    {
                        this.ObjectKeysDict[type].Add(key);
                    }
                    else
                    {
                        this.ObjectKeysDict.Add(type, new List<string>(new string[] { key }));
                    }
                }
                else
                {
                    //if not going into everything else                        
                    everyThingElseKeys.Add(key);
                }
            }
        }

        /// <summary>
        /// Replaces the text rootFolder inside each connector row type linked to this object, then
        /// sets the object's own type to VI; the row must be a DataTableObjectsRow or the cast
        /// throws.
        /// </summary>
        private void ChangeRootFolderToVI(DataRow row)
        {
            var vRow = (DataSetVi.DataTableObjectsRow)row;
            foreach (DataSetVi.DataTableConnectorsRow childRow in vRow.GetDataTableConnectorsRows())
            {
                if (!string.IsNullOrEmpty(childRow.Type))
                {
                    childRow.Type = childRow.Type.Replace("rootFolder", "VI");
                }
            }
            vRow.Type = "VI";
        }
    }
}
