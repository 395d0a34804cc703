using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Entities.Reporter.Scheduling;

namespace Cyleno.Reporter.Entities.Reporter.Tasks
{
    /// <summary>
    /// The table contains connection settings to the Cloud Director server. Represents the “reporter.TaskContainerVCloud” table in the database. For additional indicators see the class <see cref="TaskBase"/>.
    /// </summary>
    [Table("TaskContainerVCloud", Schema = "reporter")]
    public class TaskContainerVcloud
    {
        /// <summary>Unique key of the connection.</summary>
        [Column("ID")]
        public int Id { get; set; }

        /// <summary>
        /// Cloud Director server name or address.
        /// </summary>
        [Required]
        [Column("Server")]
        [StringLength(255)]
        public string Server { get; set; }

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
        /// Schedule task that owns this Cloud Director connection, linked through TaskId ("Task"
        /// column). Unlike the other server containers, this one has no port, SSL or root-object
        /// columns.
        /// </summary>
        public virtual TaskBase Task { get; set; }
    }
}
