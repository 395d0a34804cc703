/*
 * Tree node for a virtual infrastructure object, holding keys, name, type, dates and a child list.
 * Static helpers write object keys or names into a DataSetVi as ";"-joined strings through
 * DataSetOptions. Path falls back to Name while no path is set, and the infrastructure ID is
 * looked up from the object type.
 */
using System;
using System.Collections.Generic;
using DataSets;

namespace DBCommon
{
    /// <summary>
    /// VI object info
    /// </summary>
    public class VIObject
    {
        private string _path;

        /// <summary>
        /// Starts as an empty list; the full constructor replaces it with the passed reference, so
        /// the caller's list is shared rather than copied, and a null argument leaves Children
        /// null.
        /// </summary>
        public List<VIObject> Children { get; set; } = new List<VIObject>();

        public VIObject()
        {
        }

        public VIObject(int id, string objectKey, string name, string moRef, VIObjectType type,
                        DateTime createdDate, DateTime modifiedDate, List<VIObject> children)
        {
            ID = id;
            ObjectKey = objectKey;
            Name = name;
            MoRef = moRef;
            ObjectType = type;
            CreatedDate = createdDate;
            ModifiedDate = modifiedDate;
            Children = children;
        }

        public string MoRef { get; set; }

        public int ID { get; set; }

        public string ObjectKey { get; set; }

        public string Name { get; set; }

        public VIObjectType ObjectType { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime ModifiedDate { get; set; }

        public Infrastructures InfrastructureId
        {
            get { return (Infrastructures)DataSets.DataSetViObject.GetObjectByType(ObjectType).InfrastructureId; }
        }

        public string Path
        {
            get
            {
                if (String.IsNullOrEmpty(_path))
                    return Name;
                return _path;
            }
            set { _path = value; }
        }

        /// <summary>
        /// Writes nothing for an empty list and uses the single-key call for one object; more
        /// objects are joined, e.g. keys "a_1" and "b_2" give "a_1;b_2".
        /// </summary>
        public static void RootObjectsKeysToDatatable(List<VIObject> objects, DataSetVi dsVi)
        {
            if (objects.Count == 1)
            {
                DataSetOptions.RootObjectKeyToDatatable(dsVi, objects[0].ObjectKey);
            }
            else if (objects.Count > 1)
            {
                string pathString = string.Empty;
                foreach (VIObject viobject in objects)
                {
                    // An empty accumulator, not the loop position, marks the first item, so
                    // leading empty keys are dropped while a later empty key leaves a doubled
                    // separator.
                    if (string.IsNullOrEmpty(pathString))
                    {
                        pathString = viobject.ObjectKey;
                    }
                    else
                    {
                        pathString = pathString + ";" + viobject.ObjectKey;
                    }
                }
                DataSetOptions.MultipleRootObjectKeyToDatatable(dsVi, pathString);
            }
        }

        /// <summary>
        /// Unlike the key helper, this always writes, passing an empty string for an empty list.
        /// </summary>
        public static void CollectionRootsToDatatable(List<VIObject> objects, DataSetVi dsVi)
        {
            string pathString = string.Empty;
            foreach (VIObject viobject in objects)
            {
                pathString = string.IsNullOrEmpty(pathString) ? viobject.Name : pathString + ";" + viobject.Name;
            }
            DataSetOptions.CollectionPathToDatatable(dsVi, pathString);
        }

        public static string GetVcObjectKeyByObjectKey(string objectKey)
        {
            if (string.IsNullOrEmpty(objectKey))
            {
                throw new ArgumentNullException("objectKey");
            }

            // Doubles the text before the first underscore, e.g. "vc1_host5" gives "vc1_vc1", and
            // a key with no underscore such as "abc" gives "abc_abc".
            var splitted = objectKey.Split(new string[] { "_" }, StringSplitOptions.None);
            return splitted[0] + "_" + splitted[0];
        }
    }
}
