/*
 * Maps only an object's ID and key, the same columns that ViObjectInfo also reads.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class ViObjectKey
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("ObjectKey")]
        public string ObjectKey { get; set; }
    }
}
