/*
 * A protobuf description of one HTTP call: method, URL, headers, optional body and content type,
 * optional timeout, certificate thumbprints to accept, and an integer Flags field.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.RestProxy ;

using ProtoBuf ;

[ProtoContract]
public class RestProxyRequest
{
    [ProtoMember(1)]
    public string Method { get; set; }

    [ProtoMember(2)]
    public string Url { get; set; }

    [ProtoMember(3)]
    public Dictionary<string, string> Headers { get; set; }

    [ProtoMember(4)]
    public string Content { get; set; }

    [ProtoMember(5)]
    public string ContentType { get; set; }

    [ProtoMember(6)]
    public TimeSpan? Timeout { get; set; }

    [ProtoMember(7)]
    public List<string> TrustedCertificates { get; set; }

    [ProtoMember(8)]
    public int Flags { get; set; }
}
