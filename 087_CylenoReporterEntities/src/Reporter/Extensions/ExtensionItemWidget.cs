/*
 * Maps a widget definition in reporter.ExtensionItemWidget: its name, description, default size
 * and schedule settings, plus resource-library links for source code, CSS and a preview image. A
 * widget may belong to an ExtensionItem through the nullable ExtensionItemId. It collects the
 * dashboard widgets and widget links built on it, and the constructor starts both collections as
 * empty HashSets.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Resources;
using Cyleno.Reporter.Shared.Enums;


namespace Cyleno.Reporter.Entities.Reporter.Extensions
{
    [Table(nameof(ExtensionItemWidget), Schema = "reporter")]
    public class ExtensionItemWidget
    {
        public ExtensionItemWidget()
        {
            DashboardWidgets = new HashSet<DashboardWidget>();
            ExtensionItemWidgetLinks = new HashSet<ExtensionItemWidgetLink>();
        }

        [Key]
        [Column("ID")]
        public int Id { get; set; }
        [Required]
        [Column("Name")]
        [StringLength(300)]
        public string Name { get; set; } = null!;
        [Column("Description")]
        [StringLength(2048)]
        public string? Description { get; set; }
        [Column("IsCustom")]
        public bool IsCustom { get; set; }
        [Column("SourceCode")]
        public int? SourceCodeId { get; set; }
        [Column("CSS")]
        public int? CssId { get; set; }
        [Column("PreviewImage")]
        public int? PreviewImageId { get; set; }
        [Required]
        [Column("DisplayName")]
        public string DisplayName { get; set; } = null!;
        [Column("ExtensionItem")]
        public int? ExtensionItemId { get; set; }
        /// <summary>
        /// Infrastructure is an enum, and EF Core stores its underlying numeric value by default.
        /// </summary>
        [Column("Infrastructure")]
        public InfrastructureType Infrastructure { get; set; }
        /// <summary>
        /// [Required] makes ReportBased non-nullable in the database despite the bool? type, so
        /// null cannot be saved.
        /// </summary>
        [Required]
        [Column("ReportBased")]
        public bool? ReportBased { get; set; }
        /// <summary>
        /// DefaultValue(1) from System.ComponentModel assigns nothing. A new instance still has
        /// WidthDefault and HeightDefault of 0 unless a caller sets them, and EF Core does not turn
        /// this attribute into a column default.
        /// </summary>
        [Column("WidthDefault")]
        [DefaultValue(1)]
        public int WidthDefault { get; set; }
        [Column("HeightDefault")]
        [DefaultValue(1)]
        public int HeightDefault { get; set; }
        [Column("ScheduleSettings")]
        public string ScheduleSettings { get; set; } = null!;
        [Column("Visible")]
        public bool Visible { get; set; }

        public virtual ResourceLibrary? Css { get; set; }
        public virtual ExtensionItem? ExtensionItem { get; set; }
        public virtual ResourceLibrary? PreviewImage { get; set; }
        public virtual ResourceLibrary? SourceCode { get; set; }
        public virtual ICollection<DashboardWidget> DashboardWidgets { get; set; }
        public virtual ICollection<ExtensionItemWidgetLink> ExtensionItemWidgetLinks { get; set; }
    }
}
