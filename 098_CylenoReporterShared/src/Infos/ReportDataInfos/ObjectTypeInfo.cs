/*
 * Maps a per-type row: a byte TypeID, a TotalCount and the TypeName.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class ObjectTypeInfo
    {
        [Column("TypeID")]
        public byte TypeId { get; set; }

        [Column("TotalCount")]
        public int TotalCount { get; set; }

        [Column("TypeName")]
        public string TypeName { get; set; }
    }
}
