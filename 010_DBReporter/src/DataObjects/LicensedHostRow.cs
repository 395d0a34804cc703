using System;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Licensed host row. ILicensedHost is also implemented by LicensedHyperVHostRow.
    /// </summary>
    public class LicensedHostRow : BaseDataObject, ILicensedHost
    {
        private string _name;
        /// <summary>
        /// Description: Host name
        /// System name: Name
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 300
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // Accepts up to 300 characters. Null throws NullReferenceException.
                if (value.Length > 300) throw new Exception("Name length should be less than 300");
                _name = value;
            }
        }

        private byte _cpuCount;
        /// <summary>
        /// Description: CPU count
        /// System name: CPUCount
        /// Type: Tinyint
        /// Nullable: False
        /// </summary>
        public byte CPUCount
        {
            get { return _cpuCount; }
            // A byte, so the CPU count is limited to 0 to 255.
            set { _cpuCount = value; }
        }

        private string _objectKey;
        /// <summary>
        /// Description: ObjectKey of licensed host
        /// System name: ObjectKey
        /// Type: nvarchar
        /// Nullable: True
        /// Size: 300
        /// </summary>
        public string ObjectKey
        {
            get { return _objectKey; }
            set
            {
                // The column is nullable, but assigning null throws NullReferenceException at
                // value.Length. The constructor therefore needs a non-null key.
                if (value.Length > 300) throw new Exception("ObjectKey length should be less than 300");
                _objectKey = value;
            }
        }

        public LicensedHostRow()
        {
        }

        public LicensedHostRow(int _id, string _name, byte _cpuCount, string _objectKey)
        {
            this.ID = _id;
            this.Name = _name;
            this.CPUCount = _cpuCount;
            this.ObjectKey = _objectKey;
        }
    }
}
