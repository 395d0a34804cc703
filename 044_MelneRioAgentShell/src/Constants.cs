using System;

namespace MelneRio.Agent.Shell;

public static class Constants
{
    /// <summary>
    /// The id under which the caller asks for the VID (LogAnalyzer) package; the only package the shell serves.
    /// </summary>
    public static readonly Guid VidPackageId = new("5B0E7D2C-3A64-4F1E-9C8B-2D7A61F4E0B9");
}
