/*
 * Writes inventory data into a dataset through a DataCreator proxy, either the context's mDSProxy
 * or one passed in. ExportCustomAttributes reads custom field definitions from the custom field
 * manager and records each key and name in context.CustomAttributes. ExportCustomValues later
 * looks names up in that map, so the definitions must be exported first on the same context.
 * Custom values and config issues become numbered property rows under the object's generated moRef
 * key, and VM config info becomes child objects linked to a parent key. The Get… methods are
 * linear searches that return the first match, or null when nothing matches.
 */
using DataSets;
using System;
using System.Collections.Generic;
using Cyleno.Visoap;
using Evteto.Calderex.Vim;
using VIDatasetCreator;

namespace Cyleno.Helpers
{
    /// <summary>
    /// Holds no state of its own; every method works only through its arguments and the context's
    /// proxy, key generator and CustomAttributes map.
    /// </summary>
    public static class ExporterHelper
    {
        /// <summary>
        /// Exports custom attributes 
        /// </summary>
        /// <param name="context">VI context</param>
        /// <param name="bIsRoot">root object</param>
        /// <param name="srvType">object type</param>
        public static void ExportCustomAttributes(VIContext context, bool bIsRoot, VIObjectType srvType)
        {
            // A null or empty property array returns with no effect, so CustomAttributes stays as
            // it was and later custom value exports find no names.
            var _props = context.GetObjectProperties(context.Info.CustomFieldManager, "field");
            if (_props == null) return;
            if (_props.Length == 0) return;

            // Only the first returned property is used. If its value is null, nothing is
            // exported.
            var _fields = (CustomFieldDef[])_props[0].val;
            if (_fields == null) return;

            foreach (var _field in _fields)
            {
                // The dataset key comes from the definition's numeric key, so one definition maps
                // to one attribute object.
                var _cfKey = context.ObjectKeyGenerator.GenerateCustomFieldDefKey(_field.key);
                // A null or empty managedObjectType is recorded as "Global"; for example, a field
                // with managedObjectType "" gets the type "Global", while one with
                // "VirtualMachine" keeps that text.
                var _itemType = string.IsNullOrEmpty(_field.managedObjectType) ? "Global" : _field.managedObjectType;


                // Only a root call writes attribute objects into the dataset, but every call still
                // adds to the name map below.
                if (bIsRoot)
                {
                    context.mDSProxy.AddObject(_cfKey, VIObjectType.CustomAttribute, _field.name);
                    context.mDSProxy.AddProperty(_cfKey, VIPropType.VIPropCustAttribName, _field.name, false);
                    context.mDSProxy.AddProperty(_cfKey, VIPropType.VIPropCustAttribKey, _field.key.ToString());
                    context.mDSProxy.AddProperty(_cfKey, VIPropType.VIPropCustAttribType, _itemType);
                    // Links each attribute object to the root object whose key is in
                    // context.Info.ObjectKey.
                    context.mDSProxy.AddLinkProperty(context.Info.ObjectKey, _cfKey, VIPropType.VIPropLinkCustAttrib);
                }


                // ExportCustomValues reads names from this map and skips any value whose key was
                // never added here.
                context.CustomAttributes.Add(_field.key, _field.name);
            }
        }

        public static void ExportCustomValues(VIContext context, ManagedObjectReference obj)
        {
            var _props = context.GetObjectProperties(obj, "customValue");
            if (_props == null) return;
            if (_props.Length == 0) return;
            // idx starts at 0 and is incremented only after a value passes both checks, so
            // exported entries are numbered 1, 2, 3… with no gaps. For example, a known string
            // value, a non-string value, an unknown-key string value and a second known string
            // value get indices 1 and 2.
            var idx = 0;
            var _values = (CustomFieldValue[])_props[0].val;
            if (_values != null)
                foreach (var _value in _values)
                {
                    // Only string-valued custom values are exported; the as-cast gives null for
                    // any other value type, and that entry is passed over.
                    var _iItem = _value as CustomFieldStringValue;
                    if (_iItem != null)
                    {
                        var _key = _iItem.key;
                        // Values whose key has no definition in the map get no row.
                        if (!context.CustomAttributes.ContainsKey(_key)) continue;
                        var _AttributeName = context.CustomAttributes[_key];
                        var _AttributeValue = _iItem.value;

                        idx++;

                        // The name row and the value row share this id and the same index, so
                        // readers can pair the two.
                        var _id = _iItem.key.ToString();
                        // The key depends only on obj, so every entry for this object lands under
                        // the same dataset key.
                        var _objectKey = context.ObjectKeyGenerator.GenerateMoRefKey(obj);
                        context.mDSProxy.AddPropertyEx(_objectKey, _id, VIPropType.VIPropCustAttrName, idx, _AttributeName, false);
                        context.mDSProxy.AddPropertyEx(_objectKey, _id, VIPropType.VIPropCustAttrValue, idx, _AttributeValue, false);
                    }
                }
        }

        public static void ExportConfigIssues(VIContext context, ManagedObjectReference obj)
        {
            var _props = context.GetObjectProperties(obj, "configIssue");
            if (_props == null) return;
            if (_props.Length == 0) return;
            // idx starts at 1 and grows after each event, so the nth issue gets index n; no event
            // is skipped.
            var idx = 1;
            var _evts = (Event[])_props[0].val;
            if (_evts != null)
                foreach (var _evt in _evts)
                {
                    // The event key serves as the row id and is also written as the EventID value.
                    var _sId = _evt.key.ToString();
                    var _objectKey = context.ObjectKeyGenerator.GenerateMoRefKey(obj);
                    context.mDSProxy.AddPropertyEx(_objectKey, _sId, VIPropType.VIPropEventTime, idx, _evt.createdTime.ToString(), false);
                    context.mDSProxy.AddPropertyEx(_objectKey, _sId, VIPropType.VIPropEventText, idx, _evt.fullFormattedMessage, false);
                    context.mDSProxy.AddPropertyEx(_objectKey, _sId, VIPropType.VIPropEventID, idx, _evt.key.ToString(), false);
                    context.mDSProxy.AddPropertyEx(_objectKey, _sId, VIPropType.VIPropEventUser, idx, _evt.userName, false);
                    idx++;
                }
        }
        /// <summary>
        /// Returns the first role with the given id, or null when none matches; enumerating a null
        /// collection throws.
        /// </summary>
        public static AuthorizationRole GetRoleByRoleId(IEnumerable<AuthorizationRole> roles, int roleId)
        {
            foreach (AuthorizationRole role in roles)
            {
                if (role.roleId == roleId)
                    return role;
            }

            return null;
        }

        public static UserSearchResult GetUserByPrincipalName(IEnumerable<UserSearchResult> users, string principal)
        {
            foreach (UserSearchResult user in users)
            {
                // The match ignores case by lowering both sides, which uses the current culture; a
                // null principal on either side throws NullReferenceException.
                if (user.principal.ToLower() == principal.ToLower())
                    return user;
            }

            return null;
        }

        public static AuthorizationPrivilege GetPrivilegeById(IEnumerable<AuthorizationPrivilege> privileges, string privId)
        {
            foreach (AuthorizationPrivilege priv in privileges)
            {
                // Privilege ids are compared with string ==, which is ordinal and case-sensitive;
                // the first match wins.
                if (priv.privId == privId)
                    return priv;
            }

            return null;
        }

        public static ElementDescription GetElementDescriptionByKey(IEnumerable<ElementDescription> descriptions, string key)
        {
            foreach (ElementDescription desc in descriptions)
            {
                // Like the other lookups, this returns the first description whose key equals the
                // given key exactly, or null.
                if (desc.key == key)
                    return desc;
            }

            return null;
        }

        /// <summary>
        /// Export single attribute from every dictionary objType
        /// </summary>
        public static void ExportObjectTypeDictionary(string objKey, Dictionary<VIPropType, object> objectsToExport, DataCreator datasetProxy)
        {
            // Each dictionary entry becomes one property on objKey, with its value passed through
            // GetNotSetString before it is written.
            foreach (VIPropType key in objectsToExport.Keys)
            {
                datasetProxy.AddProperty(objKey, key, StringHelper.GetNotSetString(objectsToExport[key]));
            }
        }
        /// <summary>
        /// VM Config Export
        /// </summary>
        public static void ExportVMConfigInfo(VIContext context, string objectKey, VIObjectType parentType, ManagedObjectReference moRef, VmConfigInfo vmConfigInfo, DataCreator datasetProxy, VIInfo Info)
        {
            // A null config writes nothing, and no child objects are created.
            if (vmConfigInfo != null)
            {
                datasetProxy.AddProperty(objectKey, VIPropType.VIPropVmConfigEula, StringHelper.GetNotSetString(vmConfigInfo.eula));
                datasetProxy.AddProperty(objectKey, VIPropType.VIPropVmConfigInstallBootStopDelay, StringHelper.GetNotSetString(vmConfigInfo.installBootStopDelay));
                datasetProxy.AddProperty(objectKey, VIPropType.VIPropVmConfigOvfEnvironmentTransport, StringHelper.GetNotSetString(vmConfigInfo.ovfEnvironmentTransport));
                datasetProxy.AddProperty(objectKey, VIPropType.VIPropVmConfigOvfEnvironmentTransport, StringHelper.GetNotSetString(vmConfigInfo.ovfEnvironmentTransport));

                // The four IP assignment properties are written only when ipAssignment is present.
                if (vmConfigInfo.ipAssignment != null)
                {
                    datasetProxy.AddProperty(objectKey, VIPropType.VIPropVmConfigIpAssignmentIpAllocationPolicy, StringHelper.GetNotSetString(vmConfigInfo.ipAssignment.ipAllocationPolicy));
                    datasetProxy.AddProperty(objectKey, VIPropType.VIPropVmConfigIpAssignmentIpProtocol, StringHelper.GetNotSetString(vmConfigInfo.ipAssignment.ipProtocol));
                    datasetProxy.AddProperty(objectKey, VIPropType.VIPropVmConfigIpAssignmentSupportedAllocationScheme, StringHelper.GetNotSetString(vmConfigInfo.ipAssignment.supportedAllocationScheme));
                    datasetProxy.AddProperty(objectKey, VIPropType.VIPropVmConfigIpAssignmentSupportedIpProtocol, StringHelper.GetNotSetString(vmConfigInfo.ipAssignment.supportedIpProtocol));
                }

                if (vmConfigInfo.ovfSection != null)
                {
                    // The 1-based position i goes into the key generator, so each OVF section of
                    // this config gets its own key.
                    int i = 1;
                    foreach (VAppOvfSectionInfo vAppOvfSectionInformation in vmConfigInfo.ovfSection)
                    {
                        string name = context.ObjectKeyGenerator.GenerateOvfSectionKey(moRef, vmConfigInfo, i);
                        // The display name drops the first HostName.Length + 1 characters of the
                        // generated key. For example, a HostName of "hostA" (5 characters) removes
                        // 6 characters. This assumes the key starts with the host name and one
                        // more character; a shorter key makes Substring throw
                        // ArgumentOutOfRangeException.
                        string substring = name.Substring(context.ObjectKeyGenerator.HostName.Length + 1);
                        datasetProxy.AddObject(name, VIObjectType.VIVmConfigOvfSection, substring);
                        // The link is stored on the parent key and carries both the parent type
                        // and the child type.
                        datasetProxy.AddLinkProperty(objectKey, name, parentType, VIObjectType.VIVmConfigOvfSection);
                        // GetYesNoNotSetStringByBool receives both the specified flag and the
                        // value, so it can tell an unset flag apart from a set false.
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigOvfSectionAtEnvelopeLevel, StringHelper.GetYesNoNotSetStringByBool(vAppOvfSectionInformation.atEnvelopeLevelSpecified, vAppOvfSectionInformation.atEnvelopeLevel));
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigOvfSectionContent, vAppOvfSectionInformation.contents);
                        // An unspecified key is written as NOT_SET rather than the key field's
                        // default value.
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigOvfSectionKey, (vAppOvfSectionInformation.keySpecified ? vAppOvfSectionInformation.key.ToString() : StringHelper.NOT_SET));
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigOvfSectionNamespace, vAppOvfSectionInformation.@namespace);
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigOvfSectionType, vAppOvfSectionInformation.type);
                        i++;
                    }
                }

                if (vmConfigInfo.property != null)
                {
                    // The properties keep their own counter from 1, separate from the OVF section
                    // counter, and go through their own key generator.
                    int i = 1;

                    foreach (VAppPropertyInfo vAppPropertyInfo in vmConfigInfo.property)
                    {
                        string name = context.ObjectKeyGenerator.GenerateVAppPropertyInfoKey(moRef, vmConfigInfo, i);
                        string substring = name.Substring(context.ObjectKeyGenerator.HostName.Length + 1);
                        datasetProxy.AddObject(name, VIObjectType.VIVmConfigVAppPropertyInfo, substring);
                        datasetProxy.AddLinkProperty(objectKey, name, parentType, VIObjectType.VIVmConfigVAppPropertyInfo);
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigVAppPropertyInfoCategory, vAppPropertyInfo.category);
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigVAppPropertyInfoClassId, vAppPropertyInfo.classId);
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigVAppPropertyInfoDefaultValue, vAppPropertyInfo.defaultValue);
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigVAppPropertyInfoDescription, vAppPropertyInfo.description);
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigVAppPropertyInfoId, vAppPropertyInfo.id);
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigVAppPropertyInfoInstanceId, vAppPropertyInfo.instanceId);
                        // Unlike the section key, this key is written without a specified check,
                        // so it is always converted to text.
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigVAppPropertyInfoKey, vAppPropertyInfo.key.ToString());
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigVAppPropertyInfoLabel, vAppPropertyInfo.label);
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigVAppPropertyInfoType, vAppPropertyInfo.type);
                        // An unspecified userConfigurable flag is handled by
                        // GetYesNoNotSetStringByBool instead of being written as false.
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigVAppPropertyInfoUserConfigurable, StringHelper.GetYesNoNotSetStringByBool(vAppPropertyInfo.userConfigurableSpecified, vAppPropertyInfo.userConfigurable));
                        datasetProxy.AddProperty(name, VIPropType.VIPropVmConfigVAppPropertyInfoValue, vAppPropertyInfo.value);
                        i++;
                    }
                }

                if (vmConfigInfo.product != null)
                {
                    int i = 1;

                    foreach (VAppProductInfo vAppProductInfo in vmConfigInfo.product)
                    {
                        string name = context.ObjectKeyGenerator.GenerateVAppProductInfoKey(moRef, vmConfigInfo, i);
                        string substring = name.Substring(context.ObjectKeyGenerator.HostName.Length + 1);
                        // Product entries are stored under the VIVmConfigVAppProperty object type
                        // and linked to the parent the same way as the other children.
                        datasetProxy.AddObject(name, VIObjectType.VIVmConfigVAppProperty, substring);
                        datasetProxy.AddLinkProperty(objectKey, name, parentType, VIObjectType.VIVmConfigVAppProperty);
                        // The product's ten fields are written onto the new child key, not onto
                        // the parent.
                        ExportProductInfo(name, vAppProductInfo, datasetProxy);
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the product fields onto key, each passed through GetNotSetString; a null vapInfo
        /// throws on its first field access.
        /// </summary>
        public static void ExportProductInfo(string key, VAppProductInfo vapInfo, DataCreator datasetProxy)
        {
            datasetProxy.AddProperty(key, VIPropType.VIPropVAppProductInfoAppUrl, StringHelper.GetNotSetString(vapInfo.appUrl));
            datasetProxy.AddProperty(key, VIPropType.VIPropVAppProductInfoClassId, StringHelper.GetNotSetString(vapInfo.classId));
            datasetProxy.AddProperty(key, VIPropType.VIPropVAppProductInfoFullVersion, StringHelper.GetNotSetString(vapInfo.fullVersion));
            datasetProxy.AddProperty(key, VIPropType.VIPropVAppProductInfoInstanceId, StringHelper.GetNotSetString(vapInfo.instanceId));
            // The key is turned into a string before GetNotSetString, so it reaches the helper as
            // text.
            datasetProxy.AddProperty(key, VIPropType.VIPropVAppProductInfoKey, StringHelper.GetNotSetString(vapInfo.key.ToString()));
            datasetProxy.AddProperty(key, VIPropType.VIPropVAppProductInfoName, StringHelper.GetNotSetString(vapInfo.name));
            datasetProxy.AddProperty(key, VIPropType.VIPropVAppProductInfoProductUrl, StringHelper.GetNotSetString(vapInfo.productUrl));
            datasetProxy.AddProperty(key, VIPropType.VIPropVAppProductInfoVendor, StringHelper.GetNotSetString(vapInfo.vendor));
            datasetProxy.AddProperty(key, VIPropType.VIPropVAppProductInfoVendorUrl, StringHelper.GetNotSetString(vapInfo.vendorUrl));
            datasetProxy.AddProperty(key, VIPropType.VIPropVAppProductInfoVersion, StringHelper.GetNotSetString(vapInfo.version));
        }

        /// <summary>
        /// The totals of a compute resource (a standalone host's or a cluster's) onto objectKey; for
        /// a cluster also its failover level, vMotion count and DRS balance. A null summary writes
        /// nothing.
        /// </summary>
        public static void ExportComputeResourceSummary(VIContext context, string objectKey, ComputeResourceSummary summary)
        {
            if (summary == null)
            {
                // The missing summary is logged with the object key so the skipped object can be
                // identified, and nothing is written.
                Utilities.BaseLog.WriteError("ExporterHelper.ExportComputeResourceSummary: summary is null for " + objectKey);
                return;
            }
            DataCreator proxy = context.mDSProxy;
            // Eight totals are written for every summary, whether it belongs to a standalone host
            // or a cluster.
            proxy.AddProperty(objectKey, VIPropType.TotalCpu, summary.totalCpu.ToString());
            proxy.AddProperty(objectKey, VIPropType.TotalMemory, summary.totalMemory.ToString());
            proxy.AddProperty(objectKey, VIPropType.NumberOfCpuCores, summary.numCpuCores.ToString());
            proxy.AddProperty(objectKey, VIPropType.NumberOfCpuThreads, summary.numCpuThreads.ToString());
            proxy.AddProperty(objectKey, VIPropType.EffectiveCpu, summary.effectiveCpu.ToString());
            proxy.AddProperty(objectKey, VIPropType.EffectiveMemory, summary.effectiveMemory.ToString());
            proxy.AddProperty(objectKey, VIPropType.NumberOfHosts, summary.numHosts.ToString());
            proxy.AddProperty(objectKey, VIPropType.NumberOfEffectiveHosts, summary.numEffectiveHosts.ToString());
            // The pattern match adds the four cluster-only properties only when the summary is a
            // ClusterComputeResourceSummary; a plain summary stops after the eight totals.
            if (summary is ClusterComputeResourceSummary cluster)
            {
                proxy.AddProperty(objectKey, VIPropType.CurrentFailoverLevel, cluster.currentFailoverLevel.ToString());
                proxy.AddProperty(objectKey, VIPropType.NumVmotions, cluster.numVmotions.ToString());
                // When a balance is not specified, NOT_SET is written instead of the numeric
                // field's default; for example, targetBalanceSpecified false gives NOT_SET even if
                // targetBalance holds 0.
                proxy.AddProperty(objectKey, VIPropType.TargetDRSBalance, cluster.targetBalanceSpecified ? cluster.targetBalance.ToString() : StringHelper.NOT_SET);
                proxy.AddProperty(objectKey, VIPropType.CurrentBalance, cluster.currentBalanceSpecified ? cluster.currentBalance.ToString() : StringHelper.NOT_SET);
            }
        }
    }
}
