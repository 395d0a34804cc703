/*
 * Holds managed-object contents grouped by object type and answers lookups over them. AddContent
 * appends incoming contents to mData, keyed by each object's type, and then rebuilds mChilds,
 * which maps a parent's key to the contents whose parent property names it. Every child query
 * reads that derived map, so it is current only after AddContent or ChangeNameAndObjectKey has run
 * EnumerateChilds. Property lookups go through the static RetrieveProperties, which filters an
 * object's property set by name. The reflection helpers append a suffix to keys, references and
 * names throughout the stored contents, then rebuild the child map so that parent links still
 * match.
 */
using System;
using System.Collections.Generic;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
    public class VISelectionData
    {
        /// <summary>
        /// Keyed by ManagedObjectReference type, e.g. "VirtualMachine"; each list keeps contents in
        /// the order AddContent received them, duplicates included.
        /// </summary>
        private Dictionary<string, List<ObjectContent>> mData = new Dictionary<string, List<ObjectContent>>();

        /// <summary>
        /// Keyed by the parent's Value only, not its type; each list holds the direct children
        /// found by the last EnumerateChilds run, and the map is only ever rebuilt, never edited
        /// piecemeal.
        /// </summary>
        private Dictionary<string, List<ObjectContent>> mChilds = new Dictionary<string, List<ObjectContent>>();

        private void EnumerateChilds()
        {
            // Clearing first makes each call a full rebuild over all stored content, so links
            // under keys that have since changed do not linger.
            mChilds.Clear();

            foreach (ObjectContent oc in RetrieveContent())
            {
                ManagedObjectReference parentRef = null;
                try
                {
                    parentRef = GetParent(oc);
                }
                catch (Exception)
                {
                    // if an object does not have a parent property, an exception will be thrown
                }
                // Objects with no resolvable parent, such as roots, never appear as children, but
                // they can still be keys when other objects name them.
                if (parentRef != null)
                {
                    List<ObjectContent> childrens = null;
                    bool parentPresent = mChilds.TryGetValue(parentRef.Value, out childrens);
                    if (parentPresent)
                    {
                        childrens.Add(oc);
                    }
                    else
                    {
                        // The first child seen for a parent creates its list; later children
                        // append to it, so children keep content order.
                        mChilds.Add(parentRef.Value, new List<ObjectContent>(new[] { oc }));
                    }
                }
            }
        }

        /// <summary>
        /// Returns direct children, or with recursive all descendants in depth-first order, never
        /// the object itself. Example: folder F holds VM A and folder G, and G holds VM B;
        /// non-recursive gives [A, G], recursive gives [A, G, B].
        /// </summary>
        private List<ObjectContent> RetrieveChilds(string theObjKey, bool recursive)
        {
            LinkedList<string> processedObjects = new LinkedList<string>();
            var allChilds = new List<ObjectContent>();
            try
            {
                RetrieveChilds(theObjKey, recursive, ref allChilds, processedObjects);
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException the key is logged and whatever was gathered so far is
                // returned instead of rethrowing.
                Utilities.BaseLog.WriteError(string.Format("ObjectKey: {0} Recursive: {1}", theObjKey, recursive.ToString()));
                Utilities.BaseLog.WriteError(ex);
            }
            return allChilds;
        }

        private void RetrieveChilds(string theObjKey, bool recursive, ref List<ObjectContent> allChilds, LinkedList<string> processedObjects)
        {
            if (string.IsNullOrEmpty(theObjKey))
                throw new ArgumentNullException("Failed in retrieving childs from selection data for object, because it key is null or empty.");

            if (allChilds == null)
                allChilds = new List<ObjectContent>();

            List<ObjectContent> childs = null;
            mChilds.TryGetValue(theObjKey, out childs);

            if (childs == null)
                childs = new List<ObjectContent>();
            // Children are added before the visited check, so a key reached twice contributes its
            // direct children twice but is not descended into twice; the check stops endless
            // recursion through a cycle.
            allChilds.AddRange(childs);

            if (!recursive || childs.Count == 0)
                return;

            if (processedObjects.Contains(theObjKey))
                return;
            processedObjects.AddLast(theObjKey);

            foreach (ObjectContent childOc in childs)
            {
                // Each child's own key drives the next level's lookup; a child with an empty key
                // would throw the ArgumentNullException above.
                RetrieveChilds(childOc.obj.Value, recursive, ref allChilds, processedObjects);
            }
        }

        /// <summary>
        /// Concatenates all type groups into a fresh list, so adding to or removing from the result
        /// leaves stored data alone, though the ObjectContent instances are shared.
        /// </summary>
        public List<ObjectContent> RetrieveContent()
        {
            List<ObjectContent> content = new List<ObjectContent>();
            foreach (KeyValuePair<string, List<ObjectContent>> item in mData)
            {
                if (item.Value != null)
                    content.AddRange(item.Value.ToArray());
            }
            return content;
        }

        /// <summary>
        /// Returns the stored list itself when the type is known, so edits to it change mData
        /// without updating the child map; an unknown type gets a new empty list.
        /// </summary>
        public List<ObjectContent> RetrieveContentByType(string theType)
        {
            if (string.IsNullOrEmpty(theType))
                throw new ArgumentNullException("Failed in retrieve object content because VI entity requested type is null or empty.");
            List<ObjectContent> content = null;
            // Type must be present, even if it does not have any content
            if (mData.TryGetValue(theType, out content))
                return content;
            else
                return new List<ObjectContent>();
        }

        public List<ObjectContent> RetrieveContent(ManagedObjectReference refObj, bool recursive)
        {
            if (refObj == null)
                throw new ArgumentNullException("Failed in retrieve object content because managed object reference is null.");

            return RetrieveChilds(refObj.Value, recursive);
        }

        private bool IsManagedEntity(ManagedObjectReference objRef)
        {
            // Only these seven type names count; any other type, including a null one, returns
            // false.
            List<string> objTypes = new List<string>(new string[] { "VirtualMachine", "Datacenter", "ResourcePool", "HostSystem",
                "Folder", "ComputeResource", "ClusterComputeResource" });
            return objTypes.FindIndex(theType => theType == objRef.type) >= 0;
        }

        /// <summary>
        /// Walks up through parent properties, comparing only key Values. With recursive false only
        /// the direct parent counts: for VM A in folder G inside F, IsChildOf(A, F, false) is false
        /// and IsChildOf(A, F, true) is true. The walk stops with false at a non-managed type or at
        /// a parent key with no stored content.
        /// </summary>
        public bool IsChildOf(ObjectContent childObj, ManagedObjectReference parentObj, bool recursive)
        {
            if (childObj == null)
                return false;
            if (!IsManagedEntity(childObj.obj))
                return false;
            DynamicProperty[] parentProp = RetrieveProperties(childObj, "parent");
            if (parentProp != null && parentProp.Length > 0)
            {
                string parentName = ((ManagedObjectReference)parentProp[0].val).Value;
                if (parentName == parentObj.Value)
                    return true;
                else
                {
                    // The parent is found by a linear scan of all stored content at each level.
                    ObjectContent parentObjContent = RetrieveContent().Find(oc => oc.obj.Value == parentName);
                    if (parentObjContent == null)
                        return false;
                    if (recursive)
                        return IsChildOf(parentObjContent, parentObj, recursive);
                }
            }
            return false;
        }

        public static ManagedObjectReference GetParent(ObjectContent oc)
        {
            if (oc == null)
                throw new ArgumentNullException("Failed in determine has ObjectContent a parent or not " +
                    " because ObjectContent reference is null.");

            // Returns null when there is no parent property or its value is null; any other value
            // is cast, so a value that is not a reference throws InvalidCastException.
            DynamicProperty[] parentProp = RetrieveProperties(oc, "parent");
            if (parentProp == null || parentProp.Length == 0)
                return null;
            if (parentProp[0].val == null)
                return null;
            return (ManagedObjectReference)parentProp[0].val;
        }

        public static DynamicProperty[] RetrieveProperties(ObjectContent objContent, string propertyName)
        {
            // A null or empty name becomes an empty name list, which the array overload treats as
            // a request for all properties.
            if (string.IsNullOrEmpty(propertyName))
            {
                return RetrieveProperties(objContent, new string[] { });
            }
            return RetrieveProperties(objContent, new string[] { propertyName });
        }

        public static DynamicProperty[] RetrieveProperties(ObjectContent objContent, string[] propertyNames)
        {
            if (objContent == null)
                throw new ArgumentNullException("Failed in retrieve properties because object content reference is null.");

            // A null propSet is treated as having no properties rather than as an error.
            if (objContent.propSet == null)
                return new DynamicProperty[] { };

            List<DynamicProperty> properties = new List<DynamicProperty>();
            List<DynamicProperty> allProperties = new List<DynamicProperty>(objContent.propSet);
            // With no names, every property comes back in propSet order. Otherwise results follow
            // the requested order: each name takes its first match, a repeated name repeats it,
            // and a missing name is omitted after a traced warning. Asking for ["name", "x"] when
            // only "name" exists returns one property and warns about "x".
            if (propertyNames.Length == 0)
                properties.AddRange(allProperties);
            else
            {
                List<string> nonExistingPropNames = new List<string>();
                foreach (string propName in propertyNames)
                {
                    DynamicProperty prop = allProperties.Find(pr => pr.name == propName);
                    if (prop == null)
                    {
                        nonExistingPropNames.Add(propName); continue;
                    }
                    properties.Add(prop);
                }
                #region Custom assert in case requested (but in content non-existing) properties were found.
                if (nonExistingPropNames.Count > 0)
                {
                    System.Diagnostics.Trace.WriteLine("!!!");
                    foreach (string nepn in nonExistingPropNames)
                    {
                        System.Diagnostics.Trace.TraceWarning("Failed in retrieving property from selection data: '" + nepn +
                            "', object: " + objContent.obj.Value);
                    }
                    System.Diagnostics.Trace.WriteLine("!!!");
                }
                #endregion
            }

            if (properties.Count > 0)
                return properties.ToArray();
            else
                return new DynamicProperty[] { };
        }

        /// <summary>
        /// Unlike the static string overload, this one always wraps the name, so an empty name is
        /// searched for literally instead of meaning all properties.
        /// </summary>
        public DynamicProperty[] RetrieveProperties(ManagedObjectReference refObj, string propertyName)
        {
            return RetrieveProperties(refObj, new string[] { propertyName });
        }

        public DynamicProperty[] RetrieveProperties(ManagedObjectReference refObj, string[] propertyNames)
        {
            if (refObj == null)
                throw new ArgumentNullException("Failed in retrieve properties because managed object reference is null.");

            // Resolves the reference by type first, then by Value within that type's list; an
            // unknown type or key yields an empty array rather than an exception.
            List<ObjectContent> contentByType = RetrieveContentByType(refObj.type);
            if (contentByType == null)
                return new DynamicProperty[] { };

            ObjectContent oc = contentByType.Find(c => c.obj.Value == refObj.Value);
            if (oc == null)
                return new DynamicProperty[] { };
            return RetrieveProperties(oc, propertyNames);
        }

        /// <summary>
        /// Appends without checking for an existing entry with the same key, so adding an object
        /// twice stores it twice; entries with no obj or with an empty type are skipped silently.
        /// </summary>
        public void AddContent(ObjectContent[] content)
        {
            if (content == null)
                return;

            foreach (ObjectContent oc in content)
            {
                if (oc.obj == null || string.IsNullOrEmpty(oc.obj.type))
                    continue;

                List<ObjectContent> ocs = null;
                if (mData.TryGetValue(oc.obj.type, out ocs))
                {
                    ocs.Add(oc);
                }
                else
                {
                    ocs = new List<ObjectContent>();
                    ocs.Add(oc);
                    mData.Add(oc.obj.type, ocs);
                }
            }

            // The child map is rebuilt from all content after each batch, so a child is found even
            // when its parent arrives in a later batch.
            EnumerateChilds();
        }

        /// <summary>
        /// Generic dunction which loops through all the object properties and in case name handle the postfix 
        /// Warning: may require performance optimization, because may be slow on large set of incoming data.
        /// </summary>
        private static void ChangePropertyName(object theObj, string suff)
        {
            // Walks every public field and property, descending only into values whose declared
            // type comes from the module named VimService.dll, which keeps framework types such as
            // string out of the walk. A name "vm1" with suffix "_2" becomes "vm1_2".
            if (theObj == null) { return; }
            if (theObj.GetType().IsEnum) { return; }

            foreach (System.Reflection.MemberInfo m in theObj.GetType().GetMembers())
            {
                switch (m.MemberType)
                {
                    case System.Reflection.MemberTypes.Field:
                        if (m.Name == "name" && ((System.Reflection.FieldInfo)m).FieldType == typeof(string))
                        {
                            string val = (string)((System.Reflection.FieldInfo)m).GetValue(theObj);
                            ((System.Reflection.FieldInfo)m).SetValue(theObj, val + suff);
                        }
                        if (((System.Reflection.FieldInfo)m).FieldType.Assembly.ManifestModule.Name == "VimService.dll")
                            ChangePropertyName(((System.Reflection.FieldInfo)m).GetValue(theObj), suff);
                        break;
                    case System.Reflection.MemberTypes.Property:
                        if (m.Name == "name" && ((System.Reflection.PropertyInfo)m).PropertyType == typeof(string))
                        {
                            string val = (string)((System.Reflection.PropertyInfo)m).GetValue(theObj, null);
                            // Read-only name properties are read but left unchanged.
                            if (((System.Reflection.PropertyInfo)m).CanWrite)
                                ((System.Reflection.PropertyInfo)m).SetValue(theObj, val + suff, null);
                        }
                        if (((System.Reflection.PropertyInfo)m).PropertyType.Assembly.ManifestModule.Name == "VimService.dll")
                            ChangePropertyName(((System.Reflection.PropertyInfo)m).GetValue(theObj, null), suff);
                        break;
                }
            }
        }

        private static void ChangePropertyObjectKey(DynamicProperty theProp, string suff)
        {
            if (theProp.val == null)
                return;
            // A direct reference, or each non-null element of a reference array, is suffixed in
            // place, e.g. Value "vm-12" with suffix "_2" becomes "vm-12_2".
            if (theProp.val is ManagedObjectReference)
                ((ManagedObjectReference)theProp.val).Value = ((ManagedObjectReference)theProp.val).Value + suff;
            if (theProp.val is ManagedObjectReference[])
            {
                foreach (ManagedObjectReference mor in (ManagedObjectReference[])theProp.val)
                    if (mor != null)
                        mor.Value = mor.Value + suff;
            }

            // A null val has already returned above. Members of a reference are reflected too, so a
            // suffix added above might be added again here.
            foreach (System.Reflection.MemberInfo m in theProp.val.GetType().GetMembers())
            {
                // Reference-typed members of the value are suffixed as well, but only one level
                // deep; unlike ChangePropertyName this does not recurse.
                ManagedObjectReference[] mor = null;
                switch (m.MemberType)
                {
                    case System.Reflection.MemberTypes.Field:
                        if (((System.Reflection.FieldInfo)m).FieldType == typeof(ManagedObjectReference))
                            mor = new ManagedObjectReference[] {
                                (ManagedObjectReference)((System.Reflection.FieldInfo)m).GetValue(theProp.val) };
                        if (((System.Reflection.FieldInfo)m).FieldType == typeof(ManagedObjectReference[]))
                            mor = (ManagedObjectReference[])((System.Reflection.FieldInfo)m).GetValue(theProp.val);
                        break;
                    case System.Reflection.MemberTypes.Property:
                        if (((System.Reflection.PropertyInfo)m).PropertyType == typeof(ManagedObjectReference))
                            mor = new ManagedObjectReference[] {
                                (ManagedObjectReference)((System.Reflection.PropertyInfo)m).GetValue(theProp.val, null) };
                        if (((System.Reflection.PropertyInfo)m).PropertyType == typeof(ManagedObjectReference[]))
                            mor = (ManagedObjectReference[])((System.Reflection.PropertyInfo)m).GetValue(theProp.val, null);
                        break;
                }
                if (mor != null)
                {
                    foreach (ManagedObjectReference value in mor)
                        if (value != null)
                            value.Value = value.Value + suff;
                }
            }
        }

        private static void ChangeNameAndObjectKey(VISelectionData theData, string suff)
        {
            // Suffixes each object's own key and, through its properties, every reference and name
            // it carries. Because parent properties are references, a child's parent link gets the
            // same suffix as the parent's key: "group-1" on both sides becomes "group-1_2", so
            // they still match.
            List<ObjectContent> content = theData.RetrieveContent();
            if (content != null)
            {
                foreach (ObjectContent oc in content)
                {
                    if (oc.obj != null)
                        oc.obj.Value = oc.obj.Value + suff;
                    foreach (DynamicProperty prop in oc.propSet)
                    {
                        ChangePropertyObjectKey(prop, suff);
                        if (prop.name == "name" && prop.val is string)
                            prop.val = prop.val.ToString() + suff;
                        ChangePropertyName(prop.val, suff);
                    }
                }
            }
            // mChilds is keyed by the old Values and must be rebuilt here; mData needs no rebuild
            // because its type keys are unchanged.
            theData.EnumerateChilds();
        }
    }
}
