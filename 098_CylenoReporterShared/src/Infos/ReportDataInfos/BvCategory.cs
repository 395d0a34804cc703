/*
 * Maps a category row's ID and ObjectType columns; no name is carried here.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class BvCategory
    {
        [Column("ID")]
        public int CategoryId { get; set; }

        [Column("ObjectType")]
        public int ObjectType { get; set; }
    }
}
