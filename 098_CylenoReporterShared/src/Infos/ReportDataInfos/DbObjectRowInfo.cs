/*
 * Maps one stored object row: its ID, creation and deletion ids, key, a byte type code read from
 * TypeID, its name and the IsDeleted flag as Deleted. DeletionId is a non-nullable int.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class DbObjectRowInfo
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("CreationID")]
        public int CreationId { get; set; }

        [Column("DeletionID")]
        public int DeletionId { get; set; }

        [Column("ObjectKey")]
        public string ObjectKey { get; set; }

        [Column("TypeID")]
        public byte ObjectType { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("IsDeleted")]
        public bool Deleted { get; set; }
    }
}
