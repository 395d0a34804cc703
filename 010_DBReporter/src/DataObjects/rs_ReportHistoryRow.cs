using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// One report history entry. Count and HistoryType are not taken by the full constructor and
    /// keep their defaults (0 and report) unless set separately.
    /// </summary>
    public class rs_ReportHistoryRow
    {
        public enum HistoryItemType : byte
        {
            /// <summary>
            /// Values follow on from 0: report 0, vmr 1, template 2. They are stored as a byte.
            /// </summary>
            report = 0,
            vmr,
            template
        }

        private int count;

        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        private byte historyType;

        public HistoryItemType HistoryType
        {
            // The cast does not check the value; a byte of 3 or more gives an unnamed
            // HistoryItemType.
            get { return (HistoryItemType)historyType; }
            set { historyType = (byte)value; }
        }

        private int _rs_Report;
        /// <summary>
        /// Description: id of Report
        /// System name: rs_Report
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int rs_Report
        {
            get { return _rs_Report; }
            set { _rs_Report = value; }
        }

        private int _vmr_Report;
        /// <summary>
        /// Description: id of VmrReport
        /// System name: vmr_Report
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int vmr_Report
        {
            get { return _vmr_Report; }
            set { _vmr_Report = value; }
        }

        private System.DateTime _date;
        /// <summary>
        /// Description: Date
        /// System name: Date
        /// Type: Smalldatetime
        /// Nullable: False
        /// </summary>
        [XmlIgnore]
        public System.DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        private string _userBy;
        /// <summary>
        /// Description: User
        /// System name: UserBy
        /// Type: Nvarchar
        /// Nullable: False
        /// Size: 200
        /// </summary>
        public string UserBy
        {
            get { return _userBy; }
            set
            {
                // Accepts up to 200 characters. A null user name throws NullReferenceException.
                if (value.Length > 200) throw new Exception("UserBy length should be less than 200");
                _userBy = value;
            }
        }

        private int _reportTemplate;
        /// <summary>
        /// Description: id of ReportTemplate
        /// System name: ReportTemplate
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int ReportTemplate
        {
            get { return _reportTemplate; }
            set { _reportTemplate = value; }
        }

        public rs_ReportHistoryRow()
        {

        }

        public rs_ReportHistoryRow(int _rs_Report, int _vmr_Report, System.DateTime _date, string _userBy, int _reportTemplate)
        {
            this.rs_Report = _rs_Report;
            this.vmr_Report = _vmr_Report;
            this.Date = _date;
            this.UserBy = _userBy;
            this.ReportTemplate = _reportTemplate;
        }
    }
}
