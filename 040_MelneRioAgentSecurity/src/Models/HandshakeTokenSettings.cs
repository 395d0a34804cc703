/*
 * Holds the lifetime for handshake tokens, ten days unless another span is passed, and exposes
 * fixed issuer and audience strings.
 */
using System;

namespace MelneRio.Agent.Security.Models;

public class HandshakeTokenSettings
{
    private const string TokenIssuer = "cyleno-one";

    private const string TokenAudience = "cyleno-analytics";

    private static readonly TimeSpan DefaultLifetime = TimeSpan.FromDays(10.0);

    public TimeSpan Lifetime { get; }

    public string Issuer => "cyleno-one";

    public string Audience => "cyleno-analytics";

    public HandshakeTokenSettings()
        : this(DefaultLifetime)
    {
    }

    /// <summary>
    /// The span is not checked, so zero or negative values are stored as given.
    /// </summary>
    public HandshakeTokenSettings(TimeSpan lifetime)
    {
        Lifetime = lifetime;
    }
}
