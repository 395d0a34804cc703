/*
 * Defines the row shape for file share restore points and links it to
 * [rest].[sp_ProtectedData_PublicCloud_FileShares_RestorePoints] through FullTableName. Each
 * [SqlCreatable] property becomes a column.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_ProtectedData_PublicCloud_FileShares_RestorePoints]", ParameterName = "FullTableName")]
    public class DynamicCloudFileShareRestorePointEntity : Interfaces.IDynamicDataSet
    {
        [SqlCreatable]
        public Guid RestorePointUid { get; set; }
        [SqlCreatable]
        public Guid BackupUid { get; set; }
        [SqlCreatable]
        public Guid? CloudFileServerUidInVbr { get; set; }
        [SqlCreatable]
        public Guid? JobUid { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        public string JobName { get; set; }
        /// <summary>
        /// Spelling out NVARCHAR(MAX) gives the same width as the default string mapping; the
        /// generator copies this text verbatim into the column declaration.
        /// </summary>
        [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
        public string Target { get; set; }
        [SqlCreatable]
        public long? OriginalSizeBytes { get; set; }
        [SqlCreatable]
        [Column("CreationTime", TypeName = "datetime")]
        public DateTime? CreationTime { get; set; }
    }
}
