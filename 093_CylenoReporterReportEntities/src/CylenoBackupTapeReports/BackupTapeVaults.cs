/*
 * Row shape for a tape vaults report, with each property bound by Column to a same-named column. A
 * row combines tape identity fields (uid, name, barcode, media id, set, pool, library) under a
 * vault_name and bs_name with a key, group, value and color set. Every field is nullable, so a row
 * may leave either set null.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportsContext.ReportEntities;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupTapeReports
{
    [ReportEntity("536b238f-7610-41a7-b151-7490f6995f6c", "dsData", "OutputTableName")]
    public class BackupTapeVaults
    {
        /// <summary>
        /// Int16 caps section_id at 32767, unlike the int used in ExportedTapes.
        /// </summary>
        [Column("section_id")]
        public Int16? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("bp_server_id")]
        public long? bp_server_id { get; set; }

        [Column("bs_name")]
        public string bs_name { get; set; }

        [Column("vault_name")]
        public string vault_name { get; set; }

        [Column("tape_uid")]
        public Guid? tape_uid { get; set; }

        [Column("tape_name")]
        public string tape_name { get; set; }

        [Column("tape_barcode")]
        public string tape_barcode { get; set; }

        [Column("tape_media_id")]
        public string tape_media_id { get; set; }

        [Column("tape_media_set")]
        public string tape_media_set { get; set; }

        [Column("tape_media_pool")]
        public string tape_media_pool { get; set; }

        [Column("tape_library")]
        public string tape_library { get; set; }

        [Column("vm_display_name")]
        public string vm_display_name { get; set; }

        [Column("last_creation_time", TypeName = "datetime")]
        public DateTime? last_creation_time { get; set; }

        /// <summary>
        /// retention and expires_in are held as text, so ordering by them compares characters, not
        /// durations: "10" sorts before "9".
        /// </summary>
        [Column("retention")]
        public string retention { get; set; }

        [Column("expires_in")]
        public string expires_in { get; set; }

        [Column("key")]
        public string key { get; set; }

        [Column("group")]
        public string group { get; set; }

        [Column("value")]
        public int? value { get; set; }

        [Column("color")]
        public string color { get; set; }
    }
}
