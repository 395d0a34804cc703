/*
 * Maps reporter.ObjectType, the catalogue of object types with their names, infrastructure,
 * display flags and creation date. Chains, event propagation maps and object properties each link
 * here twice, once as child type and once as parent type. Audit property maps, objects and
 * property links link here once. The constructor starts all nine collections as empty HashSets, so
 * a new type can take children at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Shared.Enums;


namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table(nameof(ObjectType), Schema = "reporter")]
    public class ObjectType
    {
        public ObjectType()
        {
            ChainChildTypes = new HashSet<Chain>();
            ChainParentTypes = new HashSet<Chain>();
            EventPropagationMapChildTypeIds = new HashSet<EventPropagationMap>();
            EventPropagationMapParentTypeIds = new HashSet<EventPropagationMap>();
            ObjectAuditPropertyMaps = new HashSet<ObjectAuditPropertyMap>();
            ObjectPropertyObjectTypeIds = new HashSet<ObjectProperty>();
            ObjectPropertyParentTypeIds = new HashSet<ObjectProperty>();
            Objects = new HashSet<Object>();
            PropertyObjectTypes = new HashSet<PropertyObjectType>();
        }

        /// <summary>
        /// Id is a byte, so at most 256 ids (0 to 255) exist. ExtensionItem.ObjectType,
        /// PropertyObjectType.ObjectTypeId and ViSessionTree's type ids use the same width.
        /// </summary>
        [Column("ID")]
        public byte Id { get; set; }
        [Required]
        [Column("Name")]
        [StringLength(50)]
        public string Name { get; set; } = null!;
        /// <summary>
        /// The property is named Infrastructure, but the column is InfrastructureID; EF Core stores
        /// the enum's numeric value there by default.
        /// </summary>
        [Column("InfrastructureID")]
        public InfrastructureType Infrastructure { get; set; }
        [Column("GenericType")]
        public int GenericType { get; set; }
        [Column("DisplayName")]
        [StringLength(300)]
        public string? DisplayName { get; set; }
        [Column("Comments")]
        [StringLength(300)]
        public string? Comments { get; set; }
        /// <summary>
        /// [Required] maps ShowInRS and ShowInChangeManagement as non-nullable although both
        /// properties are bool?.
        /// </summary>
        [Required]
        [Column("ShowInRS")]
        public bool? ShowInRs { get; set; }
        [Required]
        [Column("ShowInChangeManagement")]
        public bool? ShowInChangeManagement { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? CreatedDate { get; set; }
        [Column("ShowInBusinessView")]
        public bool ShowInBusinessView { get; set; }

        public virtual ICollection<Chain> ChainChildTypes { get; set; }
        public virtual ICollection<Chain> ChainParentTypes { get; set; }
        public virtual ICollection<EventPropagationMap> EventPropagationMapChildTypeIds { get; set; }
        public virtual ICollection<EventPropagationMap> EventPropagationMapParentTypeIds { get; set; }
        public virtual ICollection<ObjectAuditPropertyMap> ObjectAuditPropertyMaps { get; set; }
        public virtual ICollection<ObjectProperty> ObjectPropertyObjectTypeIds { get; set; }
        public virtual ICollection<ObjectProperty> ObjectPropertyParentTypeIds { get; set; }
        /// <summary>
        /// Object here and in the constructor is NotSorted.Object, not System.Object, because the
        /// enclosing namespace is searched before using System.
        /// </summary>
        public virtual ICollection<Cyleno.Reporter.Entities.Reporter.NotSorted.Object> Objects { get; set; }
        public virtual ICollection<PropertyObjectType> PropertyObjectTypes { get; set; }
    }
}
