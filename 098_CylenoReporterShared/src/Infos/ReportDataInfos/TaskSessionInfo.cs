/*
 * Maps one task session row. StartDate is a non-nullable DateTime, while TaskId, TaskType,
 * EndDate, StatusID and CloudConnect may hold NULL. The Name and CloudConnect columns land in
 * TaskName and CloudConnectAvailable.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class TaskSessionInfo
    {
        [Column("ID")]
        public int SessionId { get; set; }

        [Column("TaskID")]
        public int? TaskId { get; set; }

        [Column("TaskType")]
        public int? TaskType { get; set; }

        [Column("Name")]
        public string TaskName { get; set; }

        [Column("StartDate")]
        public DateTime StartDate { get; set; }

        [Column("EndDate")]
        public DateTime? EndDate { get; set; }

        [Column("StatusID")]
        public byte? Status { get; set; }

        [Column("CloudConnect")]
        public bool? CloudConnectAvailable { get; set; }
    }
}
