/*
 * A protobuf contract holding named values as a string-keyed map of ObjectDto, with a ToString
 * that renders them as one line of text.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

using System.Collections.Generic;
using System.Linq;

using ProtoBuf;

using MelneRio.Agent.Interface.Dto;

[ProtoContract]
public class DeploymentDataDto
{
    [ProtoMember(1)]
    public IDictionary<string, ObjectDto> Values { get; set; }

    public override string ToString()
    {
        // A null map yields the fixed text, and an empty map yields an empty string.
        if (Values == null)
        {
            return "No data";
        }
        else
        {
            // Each entry becomes key, colon, serialized value, joined by commas; for example
            // entries a→1 and b→2 give "a: 1, b: 2".
            return String.Join(", ", Values.Select(x => x.Key + ": " + x.Value.SerializedValue));
        }
    }
}
