namespace Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;

/// <summary>
/// The key of an object of a backup server (a job, a protected item): its uid with the server's id, since the same
/// uid can stand on two servers.
/// </summary>
public readonly record struct BackupCompositeKey(Guid Uid, long BackupServerId);
