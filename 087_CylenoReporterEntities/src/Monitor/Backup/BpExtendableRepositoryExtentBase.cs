/*
 * Maps rows of monitor.BpExtendableRepositoryExtentBase, each an extent linking a repository to a
 * parent repository, with a status and a type. A row is keyed by Uid and BpServerId. Four
 * navigations reach the related repositories through different types, one of them for the parent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup
{
    [Table("BpExtendableRepositoryExtentBase", Schema = "monitor")]
    public class BpExtendableRepositoryExtentBase
    {

        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }
        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }
        /// <summary>
        /// Status and Type are short?, so their values must lie between -32768 and 32767.
        /// </summary>
        [Column("status")]
        public short? Status { get; set; }
        [Column("repository_uid")]
        public Guid? RepositoryUid { get; set; }
        [Column("parent_repository_uid")]
        public Guid? ParentRepositoryUid { get; set; }
        [Column("type")]
        public short? Type { get; set; }

        public virtual BpRepository BpRepository { get; set; }
        public virtual BpArchiveRepository BpArchiveRepository { get; set; }
        public virtual BpRepositoryBase BpRepositoryBase { get; set; }
        /// <summary>
        /// BpRepositoryBase and ParentBpRepositoryBase share one target type, and no attribute here
        /// says which key column each one uses.
        /// </summary>
        public virtual BpRepositoryBase ParentBpRepositoryBase { get; set; }
    }
}
