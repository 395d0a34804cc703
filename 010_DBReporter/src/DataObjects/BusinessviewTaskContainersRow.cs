using System;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Holds only a site name; there is no ID or foreign key here.
    /// </summary>
    public class BusinessviewTaskContainersRow
    {
        private string _siteName;
        /// <summary>
        /// Description: SiteName for backup of multiple site customers to identify their backups
        /// System name: SiteName
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 1024
        /// </summary>
        public string SiteName
        {
            get { return _siteName; }
            set
            {
                // Accepts up to 1024 characters. Null throws NullReferenceException.
                if (value.Length > 1024) throw new Exception("SiteName length should be less than 1024");
                _siteName = value;
            }
        }

        public BusinessviewTaskContainersRow()
        {
        }

        public BusinessviewTaskContainersRow(string _siteName)
        {
            this.SiteName = _siteName;
        }
    }
}
