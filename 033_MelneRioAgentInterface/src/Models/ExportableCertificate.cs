using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;

/// <summary>
///     Self-sufficient certificate that could be used for creating another <see cref="System.Security.Cryptography.X509Certificates.X509Certificate2" /> instance somewhere else.
/// </summary>
[ProtoContract]
public class ExportableCertificate
{
    /// <summary>
    ///     Base 64 encoded certificate content.
    /// </summary>
    [ProtoMember(1)]
    public string CertificatePEMData { get; set; }

    /// <summary>
    ///     Base 64 encoded private key content.
    /// </summary>
    [ProtoMember(2)]
    public string PrivateKeyPEMData { get; set; }

    /// <summary>
    ///     Password to install certificate and private key. 
    /// </summary>
    [ProtoMember(3)]
    public string Password { get; set; }
    
    /// <summary>
    /// Display name for the installed certificate; not needed to reconstruct it.
    /// </summary>
    [ProtoMember(4)]
    public string FriendlyName { get; set; }
}
