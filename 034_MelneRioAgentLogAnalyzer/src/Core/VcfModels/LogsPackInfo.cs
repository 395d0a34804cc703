using System;
using ProtoBuf;
using MelneRio.Agent.LogAnalyzer.Abstractions.Vbr;

namespace MelneRio.Agent.LogAnalyzer.Core.VcfModels;

/// <summary>
/// What a worker tells its master about the logs pack it has collected, before the master downloads it.
/// </summary>
[ProtoContract]
public class LogsPackInfo
{
    [ProtoMember(1)]
    public string BackupServerHostName { get; set; }

    [ProtoMember(2)]
    public DateTimeOffset? LogsStartTime { get; set; }

    [ProtoMember(3)]
    public int LogFilesCount { get; set; }

    [ProtoMember(4)]
    public long LogFilesSize { get; set; }

    /// <summary>
    /// Null when no backup server version is known on the worker.
    /// </summary>
    [ProtoMember(5)]
    public Version VBackupVersion { get; set; }

    [ProtoMember(6)]
    public VbrPlatform Platform { get; set; }

    public override string ToString() =>
        $"{nameof(LogsPackInfo)} Host: {BackupServerHostName}; Files: {LogFilesCount}; Size: {LogFilesSize}; From: {LogsStartTime?.ToString() ?? "N/A"}";
}
