/*
 * Maps common.Setting as a key/value store. Key is the primary key (column key, up to 256
 * characters), so each key has at most one row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Common
{
    [System.ComponentModel.DataAnnotations.Schema.Table("Setting", Schema = "common")]
    public class CommonSetting
    {
        [Key]
        [Column("key")]
        [StringLength(256)]
        public string Key { get; set; }
        [Column("value")]
        public string Value { get; set; }
    }
}
