// Stand-in for the backup server's identity client library: the ids and credentials sent to the identity service.
namespace Cyleno.Backup.Identity.Common;

/// <summary>The client id sent as client_id with every request.</summary>
public sealed record ClientId(string Value);

public sealed record ClientCredentials(ClientId ClientId);

/// <summary>The service the token is asked for, sent as resource.</summary>
public sealed record ResourceId(string Value);
