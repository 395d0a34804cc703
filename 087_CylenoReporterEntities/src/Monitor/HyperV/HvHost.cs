/*
 * Maps one row of the monitor.HvHost table, which holds a host's connection and power state, CPU
 * and memory figures, OS and power-plan text, and three lists of services and adapters stored as
 * XML. Null in any nullable column reads as null rather than zero or false. Id is both this row's
 * key and the link to the shared Entity record, so an HvHost row must point at an existing Entity
 * row with the same id. Every string limit here sizes its column and is also checked by
 * data-annotation validation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.HyperV
{
    [Table("HvHost", Schema = "monitor")]
    public class HvHost
    {
        /// <summary>
        /// Id is the only property marked [Key], and the foreign key on Entity below also uses it
        /// as the link.
        /// </summary>
        [Key]
        [Column("id")]
        public long Id { get; set; }

        [Column("last_error_text")]
        [StringLength(1024)]
        public string LastErrorText { get; set; }

        [Column("is_deleting")]
        public bool? IsDeleting { get; set; }

        [Column("connection_state")]
        public int? ConnectionState { get; set; }

        [Column("power_state")]
        public int? PowerState { get; set; }

        [Column("memory_size")]
        public long? MemorySize { get; set; }

        [Column("cpu_count")]
        public short? CpuCount { get; set; }

        [Column("cpu_frequency")]
        public int? CpuFrequency { get; set; }

        [Column("cpu_name")]
        [StringLength(512)]
        public string CpuName { get; set; }

        [Column("terminal_port")]
        public int? TerminalPort { get; set; }

        [Column("socket_count")]
        public int? SocketCount { get; set; }

        [Column("memory_reserve_mb")]
        public long? MemoryReserveMb { get; set; }

        /// <summary>
        /// Services, NetworkAdapters and StorageAdapters map to xml-typed columns but are raw
        /// strings here, and the code never parses them, so the text written must be well-formed
        /// XML.
        /// </summary>
        [Column("services", TypeName = "xml")]
        public string Services { get; set; }     

        [Column("network_adapters", TypeName = "xml")]
        public string NetworkAdapters { get; set; }

        [Column("storage_adapters", TypeName = "xml")]
        public string StorageAdapters { get; set; }

        [Column("active_power_plan")]
        [StringLength(256)]
        public string ActivePowerPlan { get; set; }

        [Column("os_version")]
        [StringLength(128)]
        public string OsVersion { get; set; }

        [Column("is_rdp_printer_redirect_disabled")]
        public bool? IsRdpPrinterRedirectDisabled { get; set; }

        [ForeignKey("Id")]
        public virtual Entity Entity { get; set; }
    }
}
