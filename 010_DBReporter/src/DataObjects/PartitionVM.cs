using System.Collections.Generic;

using DataSets;

using DBReporter.DataObjects.BusinessView;
using DBReporter.DBCommon;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Partition object (Virtual Machine).
    /// </summary>
    public class PartitionVM : PartitionVIObject
    {
        /// <summary>
        /// Object constructor.
        /// </summary>
        /// <param name="objectId">VI object identifier.</param>
        /// <param name="objectType">VI object type.</param>
        public PartitionVM(int objectId, VIObjectType objectType)
            : base(objectId, objectType, VIObjectType.VirtualMachine) { }

        /// <summary>
        /// Is the VM a template or not?
        /// </summary>
        public bool Template
        {
            get => m_template;
            set => m_template = value;
        }

        /// <summary>
        /// List of storage IDs.
        /// </summary>
        public List<int> StorageIDs
        {
            get => m_storageIDs;
            set => m_storageIDs = value;
        }

        /// <summary>
        /// Is the VM orphaned?
        /// </summary>
        public bool Orphaned
        {
            get => m_orphaned;
            set => m_orphaned = value;
        }

        /// <summary>
        /// FT role as string.
        /// </summary>
        public string FTRole
        {
            get => m_ftRole;
            set => m_ftRole = value;
        }

        /// <summary>
        /// FT role as enum.
        /// </summary>
        public VMFTRole FTRoleTyped
        {
            get
            {
                if (string.IsNullOrEmpty(m_ftRole))
                {
                    return VMFTRole.None;
                }

                // Only the text "1" means primary; any other non-empty value is read as secondary.
                return m_ftRole == "1" ? VMFTRole.Primary : VMFTRole.Secondary;
            }
        }

        /// <summary>
        /// Path name.
        /// </summary>
        public string PathName
        {
            get => m_pathName;
            set => m_pathName = value;
        }

        #region private fields

        private bool m_template;
        private bool m_orphaned;
        private string m_pathName;
        private string m_ftRole;
        private List<int> m_storageIDs = new();

        #endregion
    }
}
