/*
 * Maps one row of reporter.ExtensionItem for EF Core, tying an extension module to its parameters,
 * its widget data sources, an optional widget and two resource-library entries. The constructor
 * fills both collection navigations with empty HashSets, so a new item can take children before it
 * is saved. The reference navigations stay null until EF Core loads them or a caller assigns them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Resources;


namespace Cyleno.Reporter.Entities.Reporter.Extensions
{
    [Table(nameof(ExtensionItem), Schema = "reporter")]
    public class ExtensionItem
    {
        public ExtensionItem()
        {
            ExtensionItemParameters = new HashSet<ExtensionItemParameter>();
            ExtensionItemWidgetDataSources = new HashSet<ExtensionItemWidgetDataSource>();
        }

        /// <summary>
        /// Id is generated by the database on insert, so its real value is not known until the row
        /// has been saved.
        /// </summary>
        [Key]
        [Column("ID")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        [Column("ExtensionModule")]
        public int ExtensionModuleId { get; set; }
        [Column("Deleted", TypeName = "datetime")]
        public DateTime? Deleted { get; set; }
        [Column("SIDVisibility")]
        public bool? Sidvisibility { get; set; }
        [Column("ObjectType")]
        public byte? ObjectType { get; set; }
        /// <summary>
        /// [Required] makes EF Core map FreeVersion as non-nullable although the property type is
        /// bool?, so it needs true or false before saving.
        /// </summary>
        [Required]
        [Column("FreeVersion")]
        public bool? FreeVersion { get; set; }
        [Column("ParametersFormSource")]
        public int? ParametersFormSourceId { get; set; }
        [Column("PreviewImage")]
        public int? PreviewImageId { get; set; }

        public virtual ResourceLibrary? PrametersFormSource { get; set; }
        public virtual ResourceLibrary? PreviewImage { get; set; }
        public virtual ExtensionModule ExtensionModule { get; set; } = null!;
        public virtual RsReportDefinition RsReportDefinition { get; set; } = null!;
        /// <summary>
        /// ExtensionItem holds no key for its widget; the link is the nullable
        /// ExtensionItemWidget.ExtensionItemId, so an item may have no widget.
        /// </summary>
        public virtual ExtensionItemWidget? ExtensionItemWidget { get; set; }
        public virtual ICollection<ExtensionItemParameter> ExtensionItemParameters { get; set; }
        public virtual ICollection<ExtensionItemWidgetDataSource> ExtensionItemWidgetDataSources { get; set; }
    }
}
