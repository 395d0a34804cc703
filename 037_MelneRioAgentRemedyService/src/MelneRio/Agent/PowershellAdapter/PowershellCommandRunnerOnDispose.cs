using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.PowershellAdapter;

/// <summary>
/// Runs a closing command (e.g. a disconnect) in a session when disposed; its failure is only logged, so it does
/// not hide the error of the work before it.
/// </summary>
public sealed class PowershellCommandRunnerOnDispose : IAsyncDisposable
{
	private readonly PowerShellAdapter.IPowerShellSession session;
	private readonly string command;

	public PowershellCommandRunnerOnDispose(PowerShellAdapter.IPowerShellSession session, string command)
	{
		this.session = session;
		this.command = command;
	}

	public async ValueTask DisposeAsync()
	{
		var result = await session.ExecuteCommandSafeAsync(command, CancellationToken.None);
		if (result.Error != null) Configuration.Logging.OneAgentLogProvider.GetLogger(nameof(PowershellCommandRunnerOnDispose)).LogWarning(result.Error, "Command on dispose failed: " + command);
	}
}
