/*
 * Maps one row of the EncryptionKeys table: a Guid key, the key material stored encrypted as
 * bytes, its encryption type and a hint.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.DataCollectionService.EF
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
