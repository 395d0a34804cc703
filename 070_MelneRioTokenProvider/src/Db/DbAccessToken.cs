using System;
using System.Collections.Generic;
using MelneRio.Enums;

namespace MelneRio.TokenProvider.Db;

/// <summary>
/// One row of [common].[AccessTokens], as DbTokenManager writes and reads it.
/// </summary>
public class DbAccessToken
{
    public int Id { get; set; }
    public string? Login { get; set; }
    public AccessTokenRole Role { get; set; }
    public string? Sid { get; set; }
    public int? ReporterUserId { get; set; }
    public DateTimeOffset Created { get; set; }
    public DateTimeOffset Issued { get; set; }
    public Guid? AccessToken { get; set; }
    public DateTimeOffset? AccessTokenExpires { get; set; }
    public Guid? RefreshToken { get; set; }
    public DateTimeOffset? RefreshTokenExpires { get; set; }
    /// <summary>
    /// Claim names compare ordinally and ignoring case. Keys that differ only in case are one
    /// entry, so a second write under another spelling hits the first.
    /// </summary>
    public Dictionary<string, string> ClaimsIdentity { get; set; } = new(StringComparer.OrdinalIgnoreCase);
    public AccessTokenFlags Flags { get; set; }
}
