/*
 * Maps a row of the DeploymentTasks table, keyed by a database-generated integer, with activity
 * and executor Guids, a completion flag and a serialized shared store.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.EfCore;

namespace MelneRio.Agent.Deployment.Database.Entities;

[Table("DeploymentTasks")]
public class DeploymentTaskEntity
{
    /// <summary>
    /// Identity column, so the database assigns the value on insert.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    public Guid ActivityGuid { get; set; }
    public Guid? StartExecutorGuid { get; set; }
    public bool CompletedTask { get; set; }

    [EncryptedProperty(null)]
    public byte[]? SerializedTaskSharedStore { get; set; }

    public SerializerType Serializer { get; set; }
}
