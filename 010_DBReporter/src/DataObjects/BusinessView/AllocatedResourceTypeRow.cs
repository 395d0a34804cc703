/*
 * Holds one row describing a named resource type, with minimum and maximum CPU, memory and storage
 * values, a deletion time, and an ID from BaseDataObject. Values can be set either through the
 * full constructor or by using the parameterless one and then the property setters. Both routes go
 * through the same setters, so the Name length rule applies either way. Only Deleted is kept out
 * of XML serialization.
 */
using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects.BusinessView
{
    public class AllocatedResourceTypeRow : BaseDataObject
    {
        private string _name;
        private int _cpuMin;
        private int _cpuMax;
        private int _memoryMin;
        private int _memoryMax;
        private int _storageMin;
        private int _storageMax;
        private DateTime _deleted;

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Names of up to 300 characters are accepted and 301 throws. A null value throws
                // NullReferenceException here because Length is read before any null check.
                if (value.Length > 300)
                    throw new Exception("Name length should be less than 300");
                _name = value;
            }
        }

        /// <summary>
        /// Each min and max pair is stored as given, with no range check and no check that the
        /// minimum is not above the maximum.
        /// </summary>
        public int CPUMin
        {
            set
            {
                _cpuMin = value;
            }
            get
            {
                return _cpuMin;
            }
        }

        public int CPUMax
        {
            set
            {
                _cpuMax = value;
            }
            get
            {
                return _cpuMax;
            }
        }

        public int MemoryMin
        {
            set
            {
                _memoryMin = value;
            }
            get
            {
                return _memoryMin;
            }
        }

        public int MemoryMax
        {
            set
            {
                _memoryMax = value;
            }
            get
            {
                return _memoryMax;
            }
        }

        public int StorageMin
        {
            set
            {
                _storageMin = value;
            }
            get
            {
                return _storageMin;
            }
        }

        public int StorageMax
        {
            set
            {
                _storageMax = value;
            }
            get
            {
                return _storageMax;
            }
        }


        /// <summary>
        /// XmlSerializer skips Deleted, so an instance read back from XML keeps the default
        /// DateTime.MinValue.
        /// </summary>
        [XmlIgnore]
        public DateTime Deleted
        {
            set
            {
                _deleted = value;
            }
            get
            {
                return _deleted;
            }
        }

        public AllocatedResourceTypeRow()
        {
        }

        /// <summary>
        /// Inside this body the underscore names are the parameters, which hide the fields of the
        /// same name, so every value goes through its property setter.
        /// </summary>
        public AllocatedResourceTypeRow(int _id,
            string _name,
            int _cpuMin,
            int _cpuMax,
            int _memoryMin,
            int _memoryMax,
            int _storageMin,
            int _storageMax,
            DateTime _deleted
        )
        {
            ID = _id;
            Name = _name;
            CPUMin = _cpuMin;
            CPUMax = _cpuMax;
            MemoryMin = _memoryMin;
            MemoryMax = _memoryMax;
            StorageMin = _storageMin;
            StorageMax = _storageMax;
            Deleted = _deleted;
        }
    }
}
