/*
 * Maps one parameter of an extension item for EF Core, holding its labels, layout, limits,
 * validation text and default value. Each parameter belongs to one ExtensionItem and one
 * ExtensionParameterType, and it can point at a widget data source through DataSourceId. It also
 * gathers the dashboard-widget and report parameter values that refer to it; the constructor
 * creates both collections empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Reports;


namespace Cyleno.Reporter.Entities.Reporter.Extensions
{
    [Table(nameof(ExtensionItemParameter), Schema = "reporter")]
    public class ExtensionItemParameter
    {
        public ExtensionItemParameter()
        {
            DashboardWidgetParameterValues = new HashSet<DashboardWidgetParameterValue>();
            RsReportParameterValues = new HashSet<RsReportParameterValue>();
        }

        /// <summary>
        /// There is no [Key] here; EF Core's naming convention makes the property called Id the
        /// key.
        /// </summary>
        [Column("ID")]
        public int Id { get; set; }
        [Column("ExtensionItem")]
        public int ExtensionItemId { get; set; }
        [Column("ExtensionParameterType")]
        public byte ExtensionParameterTypeId { get; set; }
        /// <summary>
        /// Property and column names cross over: DisplayName is stored in column Name, and Name is
        /// stored in column ParamName, so SQL text and LINQ use different words for one field. EF
        /// Core uses each StringLength as the column size and does not shorten or check values
        /// before saving.
        /// </summary>
        [Required]
        [Column("Name")]
        [StringLength(300)]
        public string DisplayName { get; set; } = null!;
        /// <summary>
        /// There is no [Required] here, but the property is a non-nullable string. With nullable
        /// reference types enabled, as the string? members indicate, EF Core therefore maps
        /// ParamName as a required column.
        /// </summary>
        [Column("ParamName")]
        [StringLength(300)]
        public string Name { get; set; } = null!;
        [Column("Index")]
        public byte Index { get; set; }
        [Column("Required")]
        public bool Required { get; set; }
        [Column("EmptyText")]
        [StringLength(150)]
        public string? EmptyText { get; set; }
        [Column("ColumnIndex")]
        public byte? ColumnIndex { get; set; }
        [Column("PageIndex")]
        public byte? PageIndex { get; set; }
        [Column("PostfixText")]
        [StringLength(150)]
        public string? PostfixText { get; set; }
        /// <summary>
        /// MinValue and MaxValue are single-precision floats. A bound such as 0.1 is stored as its
        /// nearest float, so it may compare unequal to a double 0.1.
        /// </summary>
        [Column("MinValue")]
        public float? MinValue { get; set; }
        [Column("MaxValue")]
        public float? MaxValue { get; set; }
        [Column("LabelWidth")]
        public int? LabelWidth { get; set; }
        [Column("ParameterWidth")]
        public int? ParameterWidth { get; set; }
        [Column("Dependence")]
        [StringLength(150)]
        public string? Dependence { get; set; }
        [Column("Visible")]
        public bool Visible { get; set; }
        [Column("Group")]
        [StringLength(300)]
        public string? Group { get; set; }
        [Column("Postback")]
        [StringLength(300)]
        public string? Postback { get; set; }
        [Column("SPParamName")]
        [StringLength(300)]
        public string? SpparamName { get; set; }
        [Column("Validator")]
        [StringLength(2048)]
        public string? Validator { get; set; }
        /// <summary>
        /// DefaultValue declares no length, so EF Core maps it to the provider's unbounded string
        /// type, unlike the capped text columns around it.
        /// </summary>
        [Column("DefaultValue")]
        public string DefaultValue { get; set; } = null!;
        [Column("ValueType")]
        [StringLength(30)]
        public string ValueType { get; set; } = null!;
        [Column("SQLSelectCommand")]
        [StringLength(300)]
        public string? SqlSelectCommand { get; set; }
        /// <summary>
        /// EF Core pairs DataSourceId with the DataSource navigation by naming convention; null
        /// leaves the parameter without a data source.
        /// </summary>
        [Column("DataSourceId")]
        public int? DataSourceId { get; set; }
        [StringLength(150)]
        [Column("GroupType")]
        public string? GroupType { get; set; }
        [StringLength(150)]
        [Column("GroupName")]
        public string? GroupName { get; set; }
        [StringLength(300)]
        [Column("GroupValue")]
        public string? GroupValue { get; set; }
        [StringLength(150)]
        [Column("GroupDirection")]
        public string? GroupDirection { get; set; }
        [Column("Order")]
        public int Order { get; set; }

        public virtual ExtensionItem ExtensionItem { get; set; } = null!;
        public virtual ExtensionParameterType ExtensionParameterType { get; set; } = null!;
        public virtual ICollection<DashboardWidgetParameterValue> DashboardWidgetParameterValues { get; set; }
        public virtual ICollection<RsReportParameterValue> RsReportParameterValues { get; set; }

        public virtual ExtensionItemWidgetDataSource? DataSource { get; set; }
    }
}
