/*
 * Maps a widget data source of an extension item, named by SourceName and SourceAlias, together
 * with the fields it exposes. Each ExtensionItemWidgetDataSourceFields row points back to its
 * source through WidgetDataSourceId. The constructor gives each data source empty parameter and
 * field collections, so children can be added before saving.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.Entities.Reporter.Extensions
{
    /// <summary>
    /// The table name is a plural literal rather than nameof, so renaming this class leaves its
    /// mapped table unchanged.
    /// </summary>
    [Table("ExtensionItemWidgetDataSources", Schema = "reporter")]
    public class ExtensionItemWidgetDataSource
    {
        public ExtensionItemWidgetDataSource()
        {
            ExtensionItemWidgetDataSourceParameters = new HashSet<ExtensionItemWidgetDataSourceParameter>();
            WidgetDataSourceFields = new HashSet<ExtensionItemWidgetDataSourceFields>();
        }

        [Column("Id")]
        public int Id { get; set; }
        [Column("ExtensionItemId")]
        public int ExtensionItemId { get; set; }
        [Column("SourceType")]
        public byte SourceType { get; set; }
        [Column("SourceName")]
        [StringLength(1024)]
        public string SourceName { get; set; } = null!;
        [Column("SourceAlias")]
        [StringLength(1024)]
        public string SourceAlias { get; set; } = null!;
        [Column("RequireParameters")]
        public bool RequireParameters { get; set; }

        public virtual ExtensionItem ExtensionItem { get; set; } = null!;
        public virtual ICollection<ExtensionItemWidgetDataSourceParameter> ExtensionItemWidgetDataSourceParameters { get; set; }
        public virtual ICollection<ExtensionItemWidgetDataSourceFields> WidgetDataSourceFields { get; set; }
    }

    /// <summary>
    /// nameof ties the table name to the class name, so renaming
    /// ExtensionItemWidgetDataSourceFields also renames the table EF Core maps it to.
    /// </summary>
    [Table(nameof(ExtensionItemWidgetDataSourceFields), Schema = "reporter")]
    public class ExtensionItemWidgetDataSourceFields
    {
        [Key]
        [Column("Id")]
        public int Id { get; set; }
        [Column("WidgetDataSourceId")]
        public int WidgetDataSourceId { get; set; }
        [Column("Name")]
        [StringLength(128)]
        public string Name { get; set; } = null!;
        [Column("Type")]
        [StringLength(16)]
        public string Type { get; set; } = null!;

        public virtual ExtensionItemWidgetDataSource WidgetDataSource { get; set; } = null!;
    }
}
