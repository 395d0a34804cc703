/*
 * Maps a row of collector.class: a named, versioned class with a Guid uid, a singleton flag and an
 * optional origin Guid, together with its collections, members, relatives and an optional backup
 * counterpart. ScopeName derives a scope label only from whether that backup counterpart is
 * present.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.Backup.EF.Full;

namespace MelneRio.Collector.EF.Full
{
    [Table("class", Schema = "collector")]
    public class ClassEntity
    {
        public ClassEntity()
        {
        }

        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("uid")]
        public Guid Uid { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("version")]
        public string Version { get; set; }

        [Column("singleton")]
        public bool Singleton { get; set; }

        [Column("origin")]
        public Guid? Origin { get; set; }

        /// <summary>
        /// ScopeName checks this reference, so it must be loaded or assigned for a backup class to
        /// report Backup.
        /// </summary>
        public virtual BackupClassEntity BackupClass { get; set; }
        public virtual List<CollectionEntity> Collections { get; set; }
        public virtual List<MemberEntity> Members { get; set; }
        public virtual List<RelativeEntity> Relatives { get; set; }

        /// <summary>
        /// Represents scope to assign a space for a backup scoped collections, created during collection process.
        /// </summary>
        public string ScopeName 
        {
            // A class whose BackupClass is set yields Backup, and a class whose BackupClass is
            // null yields Common; no other value is possible.
            get
            {
                if (BackupClass is not null)
                    return "Backup";
                
                return "Common";
            } 
        }
    }
}
