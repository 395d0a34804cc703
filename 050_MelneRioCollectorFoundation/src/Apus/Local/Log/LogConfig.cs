/*
 * Settings for one Log: file location and name, minimum level, rolling-file limits and an optional
 * text width.
 */
using Microsoft.Extensions.Logging;

namespace MelneRio.Collector.Foundation.Apus.Local.Log;

public class LogConfig
{
    public required string Name { get; set; }

    public required string Path { get; set; }

    public LogLevel Level { get; set; }

    public long FileSizeLimitBytes { get; set; }

    public int FilesCountLimit { get; set; }

    public int ArchivesCountLimit { get; set; }

    /// <summary>
    /// Null means the default width of 80.
    /// </summary>
    public int? LogWidth { get; set; }


    /// <summary>
    /// Used when Log writes its own settings at startup.
    /// </summary>
    public override string ToString() =>
        $"Name: {Name}\n" +
        $"Path: {Path}\n" +
        $"Level: {Level}\n" +
        $"FileSizeLimitBytes: {FileSizeLimitBytes}\n" +
        $"FilesCountLimit: {FilesCountLimit}\n" +
        $"ArchivesCountLimit: {ArchivesCountLimit}\n" +
        $"LogWidth: {LogWidth}";
}
