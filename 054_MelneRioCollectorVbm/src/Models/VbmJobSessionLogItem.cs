/*
 * Turns one log entry of a job session into a record keyed by the entry id and linked to that
 * session. Parse checks the input, sends versions 7 and 8 to their own readers and wraps every
 * failure in ObjectParseException. Version 7 carries the type inside the title text, so ParseV7
 * splits it out. Version 8 supplies the type and the message as separate fields.
 */
namespace MelneRio.Collector.Vbm.Models;

using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Enums;
using MelneRio.Collector.Vbm.Rest;
using Newtonsoft.Json.Linq;
using OpenApiV8 = MelneRio.Collector.Vbm.Rest.OpenApiV8;

public class VbmJobSessionLogItem : Record
{
    public const string CollectionName = "CollectionJobSessionLogItems";

    public static new ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmJobSessionLogItem() : base(ClassInfo) { }

    [CollectorModels.RecordKey]
    public Guid Id { get; set; }

    [RecordField]
    public Guid SessionId { get; set; }

    /// <summary>
    /// Copied from the payload's Usn for each entry.
    /// </summary>
    [RecordField]
    public long Usn { get; set; }

    [RecordField]
    public VbmJobSessionLogItemType Type { get; set; }

    [RecordField]
    public string Title { get; set; } = null!;

    /// <summary>
    /// Start and end times are stored as UTC DateTime ticks, not as dates.
    /// </summary>
    [RecordField]
    public long CreationTimeTicks { get; set; }

    [RecordField]
    public long EndTimeTicks { get; set; }

    public static readonly Guid ClassId = Guid.Parse("3963988E-AAA8-4B42-BAF4-4464A34746AB");
    private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new(ClassId, "JobSessionLogItem", typeof(VbmJobSessionLogItem)));
    /// <summary>
    /// The session supplies SessionId, so it must already be parsed.
    /// </summary>
    internal static VbmJobSessionLogItem Parse(int apiVersion, JToken src, VbmJobSession session)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src);

            return apiVersion switch
            {
                7 => ParseV7((JObject)src, session),
                8 => ParseV8((JObject)src, session),
                _ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty)
            };
        }
        catch (Exception e)
        {
            throw new ObjectParseException(e);
        }
    }

    internal static VbmJobSessionLogItem ParseV7(JObject src, VbmJobSession session)
    {
        var content = src.ToObject<Rest.OpenApiV7.RESTLogItem>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // Kludge: extract log item type from [item] prefix in title
        var closingBracketIndex = content.Title.IndexOf(']');
        // For a title "[X] text", ']' is at index 2, and Substring(1, 1) gives "X". A title with
        // no ']' gives -1 here, the call throws, and Parse wraps the error.
        var typeString = content.Title.Substring(1, closingBracketIndex - 1);
        // The bracketed word must name a member of the enum, ignoring case; otherwise Enum.Parse
        // throws.
        var type = (VbmJobSessionLogItemType)Enum.Parse(typeof(VbmJobSessionLogItemType), typeString, true);
        
        var logItem = new VbmJobSessionLogItem
        {
            Id = content.Id,
            SessionId = session.Id,
            Usn = content.Usn,
            Type = type,
            Title = content.Title[(closingBracketIndex + 2)..],
            CreationTimeTicks = content.CreationTime.UtcDateTime.Ticks,
            EndTimeTicks = content.EndTime.UtcDateTime.Ticks
        };

        return logItem;
    }

    internal static VbmJobSessionLogItem ParseV8(JObject src, VbmJobSession session)
    {
        var content = src.ToObject<OpenApiV8.RESTLogItem>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");
        var logItem = new VbmJobSessionLogItem
        {
            Id = content.Id,
            SessionId = session.Id,
            Usn = content.Usn,
            Type = OpenApiV8.EnumConverter.Convert(content.Type),
            Title = content.Message,
            CreationTimeTicks = content.CreationTime.UtcDateTime.Ticks,
            EndTimeTicks = content.EndTime.UtcDateTime.Ticks
        };

        return logItem;
    }
}
