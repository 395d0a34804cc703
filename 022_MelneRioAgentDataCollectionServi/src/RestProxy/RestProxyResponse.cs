/*
 * The protobuf result of a proxied HTTP call: body text, numeric status, reason phrase and
 * response headers, with each header's values joined into one string.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.RestProxy ;

using System.Collections.Generic ;

using ProtoBuf ;

[ProtoContract]
public class RestProxyResponse
{
    [ProtoMember( 1 )]
    public string Content { get; set; }

    [ProtoMember( 2 )]
    public int StatusCode { get; set; }

    [ProtoMember( 3 )]
    public string ReasonPhrase { get; set; }

    [ProtoMember( 4 )]
    public Dictionary<string, string> Headers { get; set; }
}
