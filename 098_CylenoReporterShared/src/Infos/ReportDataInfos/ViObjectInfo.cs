/*
 * Maps an object row where the Value column, not a Name column, fills Name, alongside its ID, key
 * and byte type code.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class ViObjectInfo
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("Value")]
        public string Name { get; set; }

        [Column("ObjectKey")]
        public string ObjectKey { get; set; }

        [Column("TypeID")]
        public byte ObjectType { get; set; }
    }
}
