/*
 * Maps reporter.Property, a named property with report naming, display flags and a value type. It
 * is linked through PropertyObjectType, PropertyPropertyGroup, ObjectProperty and
 * ObjectAuditPropertyMap collections, and the constructor creates all four of them empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table(nameof(Property), Schema = "reporter")]
    public class Property
    {
        public Property()
        {
            ObjectAuditPropertyMaps = new HashSet<ObjectAuditPropertyMap>();
            ObjectProperties = new HashSet<ObjectProperty>();
            PropertyObjectTypes = new HashSet<PropertyObjectType>();
            PropertyPropertyGroups = new HashSet<PropertyPropertyGroup>();
        }

        /// <summary>
        /// There is no [Key]; EF Core's convention makes Id the key.
        /// </summary>
        [Column("ID")]
        public int Id { get; set; }
        [Required]
        [Column("Name")]
        [StringLength(255)]
        public string Name { get; set; } = null!;
        [Column("ReportName")]
        [StringLength(255)]
        public string? ReportName { get; set; }
        [Column("ReportNameSuffix")]
        [StringLength(255)]
        public string? ReportNameSuffix { get; set; }
        [Column("DisplayName")]
        [StringLength(300)]
        public string? DisplayName { get; set; }
        [Column("Comments")]
        [StringLength(300)]
        public string? Comments { get; set; }
        /// <summary>
        /// [Required] maps the bool? flags ShowInRS, ShowInChangeManagement and ShowInVisio as
        /// non-nullable, so each needs a value before saving.
        /// </summary>
        [Required]
        [Column("ShowInRS")]
        public bool? ShowInRs { get; set; }
        [Required]
        [Column("ShowInChangeManagement")]
        public bool? ShowInChangeManagement { get; set; }
        [Column("IsAggregate")]
        public bool IsAggregate { get; set; }
        [Column("ValueType")]
        [StringLength(100)]
        public string? ValueType { get; set; }
        /// <summary>
        /// CreatedDate is not nullable, so an unset value is DateTime.MinValue, which a SQL Server
        /// datetime column cannot hold; assign it before inserting.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime CreatedDate { get; set; }
        [Required]
        [Column("ShowInVisio")]
        public bool? ShowInVisio { get; set; }

        public virtual ICollection<ObjectAuditPropertyMap> ObjectAuditPropertyMaps { get; set; }
        public virtual ICollection<ObjectProperty> ObjectProperties { get; set; }
        public virtual ICollection<PropertyObjectType> PropertyObjectTypes { get; set; }
        public virtual ICollection<PropertyPropertyGroup> PropertyPropertyGroups { get; set; }
    }
}
