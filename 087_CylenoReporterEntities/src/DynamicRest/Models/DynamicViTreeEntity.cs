/*
 * Defines the row shape for [reportpack].[rsrp_Common_FillBoosterVItreeTable]. Unlike the rest
 * procedures, it is paired with the OutputTableName parameter. Each property is mapped by [Column]
 * to a snake_case column name. The byte and short properties correspond to SQL tinyint and
 * smallint, and the two path strings declare NVARCHAR(256).
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[reportpack].[rsrp_Common_FillBoosterVItreeTable]", ParameterName = "OutputTableName")]
    public class DynamicVITreeEntity : IDynamicDataSet
    {
        /// <summary>
        /// Only MonitorEntityId and VcRootId are nullable; the other numeric columns must hold
        /// values.
        /// </summary>
        [SqlCreatable]
        [Column("monitor_entity_id")]
        public long? MonitorEntityId { get; set; }
        [SqlCreatable]
        [Column("reporter_object_id")]
        public int ReporterObjectId { get; set; }
        [SqlCreatable]
        [Column("object_type_id")]
        public byte ObjectTypeId { get; set; }
        [SqlCreatable]
        [Column("parent_object_id")]
        public int ParentObjectId { get; set; }
        [SqlCreatable]
        [Column("parent_type_id")]
        public byte ParentTypeId { get; set; }
        [SqlCreatable]
        [Column("tree_level")]
        public short TreeLevel { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        [Column("object_path")]
        public string? ObjectPath { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        [Column("type_path")]
        public string? TypePath { get; set; }
        [SqlCreatable]
        [Column("root_id")]
        public int RootId { get; set; }
        [SqlCreatable]
        [Column("vc_root_id")]
        public int? VcRootId { get; set; }
    }
}
