using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Reporter.Tasks
{
    /// <summary>
    /// The table contains connection settings to the Cyleno Backup server. Represents the “reporter.TaskContainerBackup” table in the database. For additional fields see class <see cref="TaskBase"/>.
    /// </summary>
    [Table("TaskContainerBackup", Schema = "reporter")]
    public class TaskContainerBackup
    {
        /// <summary>
        /// Unique key of the connection.
        /// </summary>
        [Column("ID")]
        public int Id { get; set; }

        /// <summary>
        /// Cyleno Backup server name or address.
        /// </summary>
        [Required]
        [Column("Server")]
        [StringLength(255)]
        public string Server { get; set; }

        /// <summary>
        /// Port for server connection.
        /// </summary>
        [Column("Port")]
        public int Port { get; set; }

        /// <summary>
        /// Account login.
        /// </summary>
        [Required]
        [Column("Login")]
        [StringLength(128)]
        public string Login { get; set; }

        /// <summary>
        /// Account password.
        /// </summary>
        [Required]
        [Column("Password")]
        [StringLength(400)]
        public string Password { get; set; }

        /// <summary>
        /// A flag indicating that the server will be connected using the security protocol.
        /// </summary>
        [Column("UseSSL")]
        public bool UseSsl { get; set; }

        /// <summary>
        /// Cyleno Backup server name or Cyleno Backup Enterprise Manager server name.
        /// </summary>
        [Column("RootObjectName")]
        [StringLength(255)]
        public string RootObjectName { get; set; }

        /// <summary>
        /// Key of the parent object.
        /// </summary>
        [Column("RootObjectKey")]
        [StringLength(300)]
        public string RootObjectKey { get; set; }

        /// <summary>
        /// Deleted connection flag.
        /// </summary>
        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Date created.
        /// </summary>
        [Column("CreatedDate", TypeName = "datetime")]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Date modified.
        /// </summary>
        [Column("ModificationDate", TypeName = "datetime")]
        public DateTime? ModificationDate { get; set; }

        /// <summary>
        /// The unique identifier of the parent object (backup server or enterprise manager).
        /// </summary>
        [Column("RootObjectMoRef")]
        [StringLength(300)]
        public string RootObjectMoRef { get; set; }

        /// <summary>
        /// Type of the root object.
        /// </summary>
        [Column("RootType")]
        public ContainerBackupRootType RootType { get; set; }

        /// <summary>
        /// A flag indicating that account credentials are stored in a connection. Otherwise, credentials will be taken from the server card.
        /// </summary>
        [Column("UseCustomCredentials")]
        public bool? UseCustomCredentials { get; set; }

        /// <summary>
        /// The task of connecting to the schedule, which is performed.
        /// </summary>
        [Column("Task")]
        public int TaskId { get; set; }
        /// <summary>
        /// Nullable 64-bit value stored in the "RootId" column.
        /// </summary>
        [Column("RootId")]
        public long? RootId { get; set; }

        /// <summary>
        /// Schedule task that owns this connection, linked through TaskId ("Task" column).
        /// </summary>
        public virtual TaskBase Task { get; set; }
    }
}
