namespace Cyleno.Deployment.Abstract.Logger;

/// <summary>
/// Log sink of the deployment engine. Severity runs from 1 (most severe) to 5 (debug).
/// </summary>
public interface ILogger
{
    void WriteLine(int severity, string category, string message, params object[] args);
}
