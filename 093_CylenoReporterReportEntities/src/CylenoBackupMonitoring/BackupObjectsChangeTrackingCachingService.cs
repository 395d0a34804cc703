using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring
{
    /// <summary>
    /// Maps the "dsData" data set of the change tracking report, which the caching service fills
    /// from its cached copy of the "dsCollectingData" rows; the columns are those of
    /// BackupObjectsChangeTracking.
    /// </summary>
    [ReportEntity("3589f9ee-09c0-4b57-9d04-a0989ff3a959", "dsData", "OutputTableName")]
    public class BackupObjectsChangeTrackingCachingService
    {
        /// <summary>
        /// Every column is nullable, so a row with missing values still maps. The property names
        /// repeat the column names as they stand.
        /// </summary>
        [Column("section_id")]
        public Int16? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        [Column("event_id")]
        public Int64? event_id { get; set; }
        [Column("bs_id")]
        public int? bs_id { get; set; }
        [Column("bs_name")]
        public string? bs_name { get; set; }
        [Column("object_id")]
        public int? object_id { get; set; }
        [Column("object_name")]
        public string? object_name { get; set; }
        [Column("object_type_id")]
        public int? object_type_id { get; set; }
        [Column("object_type")]
        public string? object_type { get; set; }
        [Column("property_name")]
        public string? property_name { get; set; }
        [Column("old_value")]
        public string? old_value { get; set; }
        [Column("current_value")]
        public string? current_value { get; set; }
        [Column("property_type")]
        public Int16? property_type { get; set; }
        /// <summary>
        /// Declared with the SQL datetime type, not the provider's default type for DateTime.
        /// </summary>
        [Column("mod_time", TypeName = "datetime")]
        public DateTime? mod_time { get; set; }
        [Column("mod_initiator")]
        public string? mod_initiator { get; set; }
        [Column("mod_initiator_id")]
        public Int64? mod_initiator_id { get; set; }
    }
}
