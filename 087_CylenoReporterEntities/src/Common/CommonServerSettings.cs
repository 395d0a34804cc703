/*
 * Maps common.ServerSettings options: four retention periods, reporter and business view URIs,
 * feature switches, exceed counters and two free-text settings blobs. Each property is bound by an
 * explicit Column attribute to a column of the same name, so renaming a property leaves the column
 * name unchanged.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Common
{
    [System.ComponentModel.DataAnnotations.Schema.Table("ServerSettings", Schema = "common")]
    public class CommonServerSettings
    {
        [Column("RetentionPolicyPeriod")]
        public int RetentionPolicyPeriod { get; set; }
        [Column("BackupRetentionPeriod")]
        public int BackupRetentionPeriod { get; set; }
        [Column("EventsRetentionPeriod")]
        public int EventsRetentionPeriod { get; set; }
        [Column("BusinessRetentionPeriod")]
        public int BusinessRetentionPeriod { get; set; }
        [Column("ReporterUri")]
        [StringLength(1024)]
        public string ReporterUri { get; set; }
        [Column("FreeMode")]
        [StringLength(1024)]
        public string FreeMode { get; set; }
        /// <summary>
        /// Nullable, so a row with no stored value reads back as null rather than false, and the
        /// caller has to pick a default.
        /// </summary>
        [Column("EnableServerSyncronization")]
        public bool? EnableServerSyncronization { get; set; }
        [Column("LogSecureData")]
        public bool? LogSecureData { get; set; }
        [Column("BusinessViewUri")]
        [StringLength(1024)]
        public string BusinessViewUri { get; set; }
        [Column("DisableSupportNotification")]
        public bool DisableSupportNotification { get; set; }
        [Column("AdvancedScalability")]
        public byte AdvancedScalability { get; set; }
        [Column("CreateUncategorizedBvGroups")]
        public bool? CreateUncategorizedBvGroups { get; set; }

        /// <summary>
        /// Has no StringLength, so EF Core sets no maximum length here, unlike the URI columns
        /// capped at 1024.
        /// </summary>
        [Column("BannersSettings")]
        public string BannersSettings { get; set; }
        [Column("VmExceed")]
        public long? VmExceed { get; set; }
        [Column("AgentExceed")]
        public long? AgentExceed { get; set; }
        [Column("VbmExceed")]
        public int VbmExceed { get; set; }
        [Column("LicenseSettings")]
        public string LicenseSettings { get; set; }
    }
}
