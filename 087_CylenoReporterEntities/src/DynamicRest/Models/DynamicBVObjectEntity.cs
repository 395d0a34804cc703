/*
 * Defines a row shape whose [SqlCreatable] properties become snake_case columns, named by their
 * Column attributes, when SqlStatementGenerator builds a CREATE TABLE statement. The class
 * attribute records the [reportpack].[rsrp_Common_FillBoosterBVObjTable] procedure and its
 * OutputTableName parameter.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[reportpack].[rsrp_Common_FillBoosterBVObjTable]", ParameterName = "OutputTableName")]
    public class DynamicBVObjectEntity : Interfaces.IDynamicDataSet
    {
        [SqlCreatable]
        [Column("monitor_entity_id")]
        public long MonitorEntityId { get; set; }
        [SqlCreatable]
        [Column("reporter_object_id")]
        public long ReporterObjectId { get; set; }
        [SqlCreatable]
        [Column("object_type_id")]
        public int ObjectTypeId { get; set; }
        /// <summary>
        /// SqlDataType replaces the default NVARCHAR(max), which gives "[group_title] NVARCHAR(256)
        /// NULL"; string columns are always emitted as NULL.
        /// </summary>
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        [Column("group_title")]
        public string GroupTitle { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        [Column("category_title")]
        public string CategoryTitle { get; set; }
        [SqlCreatable]
        [Column("category_id")]
        public int CategoryId { get; set; }
    }
}
