using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Reporter.Tasks
{
    /// <summary>
    /// The table contains connection settings to the Hyper-V server. Represents the “reporter.TaskContainerHyperV” table in the database. For additional fields see class <see cref="TaskBase"/>.
    /// </summary>
    [Table("TaskContainerHyperV", Schema = "reporter")]
    public class TaskContainerHyperV
    {
        /// <summary>Unique key of the connection.</summary>
        [Column("ID")]
        public int Id { get; set; }

        /// <summary>
        /// Name or address of the Hyper-V server.
        /// </summary>
        [Required]
        [Column("Server")]
        [StringLength(255)]
        public string Server { get; set; }

        /// <summary>
        /// Port to connect to the server.
        /// </summary>
        [Column("Port")]
        public int Port { get; set; }

        /// <summary>
        /// The login to connect to the server.
        /// </summary>
        [Required]
        [Column("Login")]
        [StringLength(128)]
        public string Login { get; set; }

        /// <summary>
        /// The password to connect to the server.
        /// </summary>
        [Required]
        [Column("Password")]
        [StringLength(400)]
        public string Password { get; set; }

        /// <summary>
        /// A flag indicating that connection to the server is via secure channel.
        /// </summary>
        [Column("UseSSL")]
        public bool UseSsl { get; set; }

        /// <summary>
        /// The name of the root object, which is associated with the connection. Always corresponds to the field “Server”. If the field “Server” is empty, then the server instance on which the Cyleno Reporter is installed is selected as the root object.
        /// </summary>
        [Column("RootObjectName")]
        [StringLength(255)]
        public string RootObjectName { get; set; }

        /// <summary>
        /// The key of the root object, which is associated with the connection. Always corresponds to the field “Server”. If the field “Server” is empty, then the server instance on which the Cyleno Reporter is installed is selected as the root object.
        /// </summary>
        [Column("RootObjectKey")]
        [StringLength(300)]
        public string RootObjectKey { get; set; }

        /// <summary>
        /// The flag indicating the connection has been marked for deletion.
        /// </summary>
        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Date and time of the connection creation.
        /// </summary>
        [Column("CreatedDate", TypeName = "datetime")]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Date and time of the connection modification.
        /// </summary>
        [Column("ModificationDate", TypeName = "datetime")]
        public DateTime? ModificationDate { get; set; }

        /// <summary>
        /// ManagedObjectReference of the server.
        /// </summary>
        [Column("RootObjectMoRef")]
        [StringLength(300)]
        public string RootObjectMoRef { get; set; }

        /// <summary>
        /// Type of the root object.
        /// </summary>
        [Column("RootType")]
        public ContainerHyperVRootType RootType { get; set; }

        /// <summary>
        /// The version of the API Server.
        /// </summary>
        [Required]
        [Column("ApiVersion")]
        [StringLength(50)]
        public string ApiVersion { get; set; }

        /// <summary>
        /// A flag indicating that the connection uses its account credentials.
        /// </summary>
        [Column("UseCustomCredentials")]
        public bool? UseCustomCredentials { get; set; }

        /// <summary>
        /// The task of connecting to the schedule, which is performed.
        /// </summary>
        [Column("Task")]
        public int TaskId { get; set; }

        /// <summary>
        /// Schedule task that owns this connection, linked through TaskId ("Task" column).
        /// </summary>
        public virtual TaskBase Task { get; set; }
    }
}
