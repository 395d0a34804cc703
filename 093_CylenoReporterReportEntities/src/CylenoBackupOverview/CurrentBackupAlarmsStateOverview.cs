/*
 * Describes one row of the current backup-alarms report as a class with no behaviour. It is filled
 * by column name through Column attributes and registered by ReportEntity with "dsData" and
 * "OutputTableName". Value-type properties are nullable, so absent column values stay null instead
 * of becoming zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportEntities.ReportEntityRegistration;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupOverview
{
    [ReportEntity("b9a0709a-327a-40ca-bf23-96c3c1c6569c", "dsData", "OutputTableName")]
    public class CurrentBackupAlarmsStateOverview
    {
        /// <summary>
        /// section_id is int here, while some sibling row classes type the same column name as
        /// Int16 or short, so the property types differ across classes.
        /// </summary>
        [Column("section_id")]
        public int? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("obj_id")]
        public int? obj_id { get; set; }

        [Column("obj_name")]
        public string obj_name { get; set; }

        [Column("obj_type")]
        public string obj_type { get; set; }

        [Column("alarm_id")]
        public int? alarm_id { get; set; }

        [Column("alarm_name")]
        public string alarm_name { get; set; }

        [Column("bs_id")]
        public int? bs_id { get; set; }

        [Column("bs_name")]
        public string bs_name { get; set; }

        /// <summary>
        /// The alarm type appears both as a numeric id and as text in separate columns, and nothing
        /// here keeps the two consistent.
        /// </summary>
        [Column("alarm_type_id")]
        public int? alarm_type_id { get; set; }

        [Column("alarm_type")]
        public string alarm_type { get; set; }

        [Column("repeat_count")]
        public int? repeat_count { get; set; }

        [Column("trigger")]
        public string trigger { get; set; }

        [Column("alarm_date", TypeName = "datetime")]
        public DateTime? alarm_date { get; set; }

        [Column("errors")]
        public int? errors { get; set; }

        [Column("warnings")]
        public int? warnings { get; set; }

        [Column("acknowledged")]
        public int? acknowledged { get; set; }

        [Column("total")]
        public int? total { get; set; }

        [Column("key")]
        public string key { get; set; }

        [Column("group")]
        public string group { get; set; }

        [Column("value")]
        public int? value { get; set; }

        [Column("color")]
        public string color { get; set; }

        [Column("chart_order")]
        public int? chart_order { get; set; }
    }
}
