using System;
using System.Reflection;

namespace MelneRio.Agent.LogAnalyzer.Core;

public static class LogAnalyzerConstants
{
    /// <summary>
    /// The version of this program, as its assembly carries it.
    /// </summary>
    public static readonly Version LogAnalyzerVersion = typeof(LogAnalyzerConstants).Assembly.GetName().Version ?? new Version(1, 0);

    /// <summary>
    /// Version of the layout of the LiteDB storage file.
    /// </summary>
    public static readonly Version DbVersion = new(1, 0);

    /// <summary>
    /// The LiteDB file of the satellite, resolved in the satellite's storage folder.
    /// </summary>
    public const string StorageFilename = "LogAnalyzer.db";
}
