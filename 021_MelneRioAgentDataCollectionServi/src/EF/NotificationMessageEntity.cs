/*
 * Maps one row of the NotificationMessages table, with an optional reference to a previous message
 * id, and also describes itself for bulk insertion through a column-to-value getter table.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using MelneRio.Agent.DataCollectionService.EF.BulkInsert;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;

namespace MelneRio.Agent.DataCollectionService.EF
{
    [Table("NotificationMessages")]
    public class NotificationMessageEntity : ISupportBulkInsert
    {
        [Key]
        public long Id { get; set; }

        public Guid MessageId { get; set; }

        public Guid? PreviousMessageId { get; set; }

        public NotificationMessageType MessageType { get; set; }

        public string Data { get; set; }

        /// <summary>
        /// NotMapped keeps this out of the EF model, so it never becomes a column.
        /// </summary>
        [NotMapped]
        public BulkInsertMeta BulkInsertMeta
        {
            get;
        }

        public NotificationMessageEntity()
        {
            // Each getter is a closure over this instance, so values are read when the bulk
            // inserter calls it, not at construction. Id is left out of the column list.
            this.BulkInsertMeta = new BulkInsertMeta
            {
                RelationName = "NotificationMessages",
                ColumnValuesGetters = new Dictionary<string, Func<object>>()
                {
                    { nameof(MessageId), () => MessageId },
                    { nameof(PreviousMessageId), () => PreviousMessageId },
                    { nameof(MessageType), () => MessageType },
                    { nameof(Data), () => Data }
                }
            };
        }
    }
}
