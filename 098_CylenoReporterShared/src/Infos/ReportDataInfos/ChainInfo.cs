/*
 * Maps a chain row: its ChainID plus a parent and a child type code, each stored as a byte, so
 * only 0–255 fit.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class ChainInfo
    {
        [Column("ChainID")]
        public int ChainId { get; set; }

        [Column("ParentType")]
        public byte ParentType { get; set; }

        [Column("ChildType")]
        public byte ChildType { get; set; }
    }
}
