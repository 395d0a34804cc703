using System;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Hyper-V licensed host row. It has the same three fields as LicensedHostRow, but the
    /// constructor takes them in a different order.
    /// </summary>
    public class LicensedHyperVHostRow : BaseDataObject, ILicensedHost
    {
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
                // Assigning null throws NullReferenceException even though the column is nullable.
                // Up to 300 characters are accepted.
                if (value.Length > 300) throw new Exception("ObjectKey length should be less than 300");
                _objectKey = value;
            }
        }

        private string _name;
        /// <summary>
        /// Description: Hyper-V Host name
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
            set { _cpuCount = value; }
        }

        public LicensedHyperVHostRow()
        {
        }

        /// <summary>
        /// ObjectKey comes before Name here, unlike LicensedHostRow. Both are strings, so swapping
        /// them still compiles.
        /// </summary>
        public LicensedHyperVHostRow(int _id, string _objectKey, string _name, byte _cpuCount)
        {
            this.ID = _id;
            this.ObjectKey = _objectKey;
            this.Name = _name;
            this.CPUCount = _cpuCount;
        }
    }

}
