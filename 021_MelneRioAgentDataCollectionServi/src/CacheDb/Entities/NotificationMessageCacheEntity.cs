/*
 * Maps one cached notification message to a row of the NotificationMessagesCache table, and
 * carries the table name and column getters that the bulk inserter uses to write rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Agent.DataCollectionService.EF.BulkInsert;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;

namespace MelneRio.Agent.DataCollectionService.CacheDb.Entities;

[Table("NotificationMessagesCache")]
public class NotificationMessageCacheEntity : ISupportBulkInsert
{
    public NotificationMessageCacheEntity()
    {
        // The getters are lambdas over this instance, so they read property values when the insert
        // runs, not when the entity is built; Id is left out so the database assigns it.
        BulkInsertMeta = new BulkInsertMeta
        {
            RelationName = "NotificationMessagesCache",
            ColumnValuesGetters = new Dictionary<string, Func<object>>
            {
                { nameof(MessageId), () => MessageId },
                { nameof(MessageType), () => MessageType },
                { nameof(Data), () => Data }
            }
        };
    }
    
    [Key]
    public long Id { get; set; }
    public Guid MessageId { get; set; }
    public NotificationMessageType MessageType { get; set; }
    public string Data { get; set; }
    
    /// <summary>
    /// NotMapped keeps this metadata out of the EF model and the table schema.
    /// </summary>
    [NotMapped]
    public BulkInsertMeta BulkInsertMeta { get; }
}
