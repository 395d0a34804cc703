/*
 * One row of the EncryptionKeys table, which the store treats as holding a single key with its
 * encryption type and hint.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Security.EfCore.Repository
{
    [Table("EncryptionKeys")]
    public class EncryptionKeyEntity
    {
        [Key]
        public Guid Id { get; set; }
        public byte[] EncryptedKey { get; set; }
        public EncryptionType EncryptionType { get; set; }
        public string EncryptionHint { get; set; }
    }
}
