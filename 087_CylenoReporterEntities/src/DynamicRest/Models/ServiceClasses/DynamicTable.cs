/*
 * Holds a table name and schema name read from the TableName and SchemaName columns. It carries no
 * [SqlCreatable] and no stored procedure attribute.
 */
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses
{
    public class DynamicTable: IDynamicDataSet
    {
        [Column("TableName")]
        public string? TableName { get; set; }

        [Column("SchemaName")]
        public string? Schema { get; set; }
    }
}
