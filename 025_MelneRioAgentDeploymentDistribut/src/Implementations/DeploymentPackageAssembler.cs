/*
 * Abstract base for writing a deployment package to a file. AssembleAsync checks every argument
 * first and only then passes the same values to the subclass's AssembleDeploymentPackageAsync.
 * Subclasses can therefore rely on a positive token lifetime and port, non-empty strings, and an
 * output path that does not exist yet.
 */
namespace MelneRio.Agent.Deployment.Distribution.Implementations;

public abstract class DeploymentPackageAssembler
{
	public async Task AssembleAsync(int tokenLifetimeHours, string hostName, int port, string serverCertThumbprint,
		string outputFile, CancellationToken cancellationToken)
	{
		// A bad argument throws here, so the subclass is never called with it.
		ValidateParameters(tokenLifetimeHours, hostName, port, serverCertThumbprint, outputFile);
		await AssembleDeploymentPackageAsync(tokenLifetimeHours, hostName, port, serverCertThumbprint, outputFile,
			cancellationToken);
	}

	private void ValidateParameters(int tokenLifetimeHours, string hostName, int port, string serverCertThumbprint,
		string outputFile)
	{
		if (tokenLifetimeHours <= 0)
			throw new ArgumentOutOfRangeException(nameof(tokenLifetimeHours));
		if (string.IsNullOrEmpty(hostName))
			throw new ArgumentNullException(nameof(hostName));
		if (port <= 0)
			throw new ArgumentOutOfRangeException(nameof(port));
		if (string.IsNullOrEmpty(serverCertThumbprint))
			throw new ArgumentNullException(nameof(serverCertThumbprint));
		if (string.IsNullOrEmpty(outputFile))
			throw new ArgumentNullException(nameof(outputFile));
		// An output file that already exists is refused, not overwritten.
		if (File.Exists(outputFile))
			throw new Exception("Failed to write to the file: " + outputFile);
	}

	protected abstract Task AssembleDeploymentPackageAsync(int tokenLifetimeHours, string hostName, int port,
		string serverCertThumbprint, string outputFile, CancellationToken cancellationToken);
}
