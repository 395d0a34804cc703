/*
 * Holds the JWT string, host connection settings and server certificate thumbprint for a
 * handshake, and converts them to and from a Base64 text form. ToEncodedString Base64-encodes the
 * bytes that HandshakeTokenSerializer produces, and FromEncodedString reverses both steps, so the
 * two round-trip. The JWT alone can also be turned into UTF-8 bytes and back.
 */
using System;
using System.Text;
using MelneRio.Agent.Security.Handshake;

namespace MelneRio.Agent.Security.Models;

public class HandshakeToken
{
    public const string HandshakeTokenFileName = "auth_config.json";

    public string JwtToken { get; }

    public AgentHostInfo ConnectionSettings { get; }

    public string ServerCertificateThumbprint { get; }

    /// <summary>
    /// Internal, so only code in this assembly can create tokens directly; other callers obtain
    /// them through FromEncodedString.
    /// </summary>
    internal HandshakeToken(string jwtTokenString, AgentHostInfo connectionSettings, string serverCertificateThumbprint)
    {
        JwtToken = jwtTokenString;
        ConnectionSettings = connectionSettings;
        ServerCertificateThumbprint = serverCertificateThumbprint;
    }

    public byte[] GetJwtTokenBytes()
    {
        return GetJwtTokenBytes(JwtToken);
    }

    public byte[] GetTokenBytes()
    {
        return new HandshakeTokenSerializer().Encode(this);
    }

    public static HandshakeToken FromEncodedString(string encodedTokenBase64String)
    {
        // Any failure, whether from malformed Base64 or from decoding, is rethrown as a plain
        // Exception. Its message appends the inner message, and the original is kept as
        // InnerException.
        try
        {
            byte[] data = Convert.FromBase64String(encodedTokenBase64String);
            return new HandshakeTokenSerializer().Decode(data);
        }
        catch (Exception innerException)
        {
            throw new Exception("Failed to authorize the Cyleno Analytics service. Failed to read the authorization token: " + innerException.Message + ".", innerException);
        }
    }

    public string ToEncodedString()
    {
        return Convert.ToBase64String(GetTokenBytes());
    }

    private static byte[] GetJwtTokenBytes(string jwtTokenString)
    {
        return Encoding.UTF8.GetBytes(jwtTokenString);
    }

    public static string GetJwtTokenString(byte[] jwtTokenBytes)
    {
        return Encoding.UTF8.GetString(jwtTokenBytes);
    }
}
