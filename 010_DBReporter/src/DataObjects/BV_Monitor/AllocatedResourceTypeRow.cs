/*
 * Holds one record of a named resource type with minimum and maximum CPU, memory and storage
 * figures and a deletion timestamp, on top of the ID inherited from BaseDataObject. The full
 * constructor assigns every value through the public properties, so the Name length check also
 * runs during construction. The parameterless constructor leaves Name null, the six numbers at
 * zero and Deleted at DateTime.MinValue.
 */
using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects.BV_Monitor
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
            get { return _name; }
            set { 
				// Names of up to 300 characters are accepted, and 301 throws a plain
				// System.Exception. A null value throws NullReferenceException from the Length
				// read, so a null name cannot be stored through this setter.
				if (value.Length > 300)	{
					throw new System.Exception("Name length should be less than 300"); 
				}
				
				_name = value; 
			}
        }
            
        public int CPUMin
        {
            get { return _cpuMin; }
            set { _cpuMin = value; }
        }
            
        public int CPUMax
        {
            get { return _cpuMax; }
            set { _cpuMax = value; }
        }
            
        public int MemoryMin
        {
            get { return _memoryMin; }
            set { _memoryMin = value; }
        }
            
        public int MemoryMax
        {
            get { return _memoryMax; }
            set { _memoryMax = value; }
        }
            
        public int StorageMin
        {
            get { return _storageMin; }
            set { _storageMin = value; }
        }
            
        public int StorageMax
        {
            get { return _storageMax; }
            set { _storageMax = value; }
        }

        /// <summary>
        /// XmlSerializer skips Deleted, so it is not written out and reads back as
        /// DateTime.MinValue.
        /// </summary>
        [XmlIgnore]
        public DateTime Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        
        public AllocatedResourceTypeRow(){}
        
        public AllocatedResourceTypeRow(int _id, string _name, int _cpuMin, int _cpuMax, int _memoryMin, int _memoryMax, int _storageMin, int _storageMax, DateTime _deleted)
        {
            this.ID = _id;
            this.Name = _name;
            this.CPUMin = _cpuMin;
            this.CPUMax = _cpuMax;
            this.MemoryMin = _memoryMin;
            this.MemoryMax = _memoryMax;
            this.StorageMin = _storageMin;
            this.StorageMax = _storageMax;
            this.Deleted = _deleted;
        }
    }
}
