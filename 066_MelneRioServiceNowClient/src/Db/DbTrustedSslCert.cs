/*
 * Maps common.TrustedSslCert rows, each pairing a host and port with a certificate and its
 * thumbprint of at most 64 characters; the database generates Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.ServiceNow.Client.Db;

[Table("TrustedSslCert", Schema = "common")]
internal class DbTrustedSslCert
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
