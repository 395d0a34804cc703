/*
 * Maps a category row's ID and Name columns onto CategoryId and Name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class BusinessViewCategory
    {
        [Column("ID")]
        public int CategoryId { get; set; }

        [Column("Name")]
        public string Name { get; set; }
    }
}
