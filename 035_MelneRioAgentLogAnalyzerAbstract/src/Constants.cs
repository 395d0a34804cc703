namespace MelneRio.Agent.LogAnalyzer.Abstractions;

public static class Constants
{
    /// <summary>
    /// Loaded assemblies whose full name starts with this are scanned for signature node classes.
    /// </summary>
    public const string ProjectAssembliesNamePrefix = "MelneRio.Agent.LogAnalyzer";
}
