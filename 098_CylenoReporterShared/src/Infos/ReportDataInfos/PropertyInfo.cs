/*
 * Maps a property definition row, with the Name column read into NameBase; code that also imports
 * System.Reflection must qualify this PropertyInfo.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class PropertyInfo
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("Name")]
        public string NameBase { get; set; }

        [Column("ReportName")]
        public string ReportName { get; set; }

        [Column("ReportNameSuffix")]
        public string ReportNameSuffix { get; set; }
    }
}
