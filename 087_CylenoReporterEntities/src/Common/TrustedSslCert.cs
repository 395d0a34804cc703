/*
 * Maps common.TrustedSslCert rows, each pairing a host and port with a certificate thumbprint (up
 * to 64 characters) and certificate text under a database-generated id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Common
{
    /// <summary>
    /// The table name comes from nameof, so renaming the class also renames the table it maps to.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table($"{nameof(TrustedSslCert)}", Schema = "common")]
    public class TrustedSslCert
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("id")]
        public int Id { get; set; }

        [Column("hostname")]
        public string Host { get; set; }

        [Column("port")]
        public int Port { get; set; }

        [Column("thumbprint")]
        [StringLength(64)]
        public string Thumbprint { get; set; }

        [Column("certificate")]
        public string Certificate { get; set; }
    }
}
