using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Entities.Reporter.NotSorted;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Reporter.Tasks
{
    /// <summary>
    /// The table contains connection settings to the EvteTo vCenter server. Represents the “reporter.TaskContainer” table in the database. For additional fields see class <see cref="TaskBase"/>.
    /// </summary>
    [Table("TaskContainer", Schema = "reporter")]
    public class TaskContainerEvteTo
    {
        /// <summary>
        /// Initialised so the navigation collection is never null on a newly constructed
        /// connection.
        /// </summary>
        public TaskContainerEvteTo()
        {
            DatastoresToIgnores = new HashSet<DatastoresToIgnore>();
        }

        /// <summary>
        /// Unique key of the connection
        /// </summary>
        [Column("ID")]
        public int Id { get; set; }

        /// <summary>
        /// EvteTo vCenter server name or address
        /// </summary>
        [Required]
        [Column("Server")]
        [StringLength(255)]
        public string Server { get; set; }

        /// <summary>
        /// Port to connect to the server
        /// </summary>
        [Column("Port")]
        public int Port { get; set; }

        /// <summary>
        /// Account login
        /// </summary>
        [Required]
        [Column("Login")]
        [StringLength(128)]
        public string Login { get; set; }

        /// <summary>
        /// Account password
        /// </summary>
        [Required]
        [Column("Password")]
        [StringLength(400)]
        public string Password { get; set; }

        /// <summary>
        /// Proxy server name or address
        /// </summary>
        [Column("ProxyAddress")]
        [StringLength(255)]
        public string ProxyAddress { get; set; }

        /// <summary>
        /// Port for proxy server connection
        /// </summary>
        [Column("ProxyPort")]
        public int? ProxyPort { get; set; }

        /// <summary>
        /// Flag indicating that secure protocol HTTPS will be used when connecting
        /// </summary>
        [Column("UseSSL")]
        public bool UseSsl { get; set; }

        /// <summary>
        /// proxy server account login
        /// </summary>
        [Column("ProxyLogin")]
        [StringLength(128)]
        public string ProxyLogin { get; set; }

        /// <summary>
        /// password proxy server account
        /// </summary>
        [Column("ProxyPassword")]
        [StringLength(400)]
        public string ProxyPassword { get; set; }

        /// <summary>
        /// Proxy server type
        /// </summary>
        [Column("ProxyType")]
        public ContainerProxyType? ProxyType { get; set; }

        /// <summary>
        /// The flag indicating that this object is the root object
        /// </summary>
        [Column("IsRoot")]
        public bool IsRoot { get; set; }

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
        /// ManagedObjectReference of the server
        /// </summary>
        [Column("RootObjectMoRef")]
        [StringLength(300)]
        public string RootObjectMoRef { get; set; }

        /// <summary>
        /// The flag indicating that the server is a vCenter server. False for ESXi host.
        /// </summary>
        [Required]
        [Column("IsVirtualCenter")]
        public bool? IsVirtualCenter { get; set; }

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
        /// UUID of instance.
        /// </summary>
        [Column("InstanceUuid")]
        [StringLength(38)]
        public string InstanceUuid { get; set; }

        /// <summary>
        /// The task of connecting to the schedule, which is performed.
        /// </summary>
        [Column("Task")]
        public int TaskId { get; set; }

        /// <summary>
        /// Schedule task that owns this vCenter or ESXi connection, linked through TaskId ("Task"
        /// column).
        /// </summary>
        public virtual TaskBase Task { get; set; }

        /// <summary>
        /// Datastores excluded for this connection. It is never null for new instances because the
        /// constructor assigns an empty set.
        /// </summary>
        public virtual ICollection<DatastoresToIgnore> DatastoresToIgnores { get; set; }
    }
}
