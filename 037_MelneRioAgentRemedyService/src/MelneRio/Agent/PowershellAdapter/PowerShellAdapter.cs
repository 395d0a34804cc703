using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.PowershellAdapter;

/// <summary>
/// Hosts PowerShell in this process: each session is one runspace, so modules imported and variables set by one
/// command stay for the next commands of the same session.
/// </summary>
public class PowerShellAdapter
{
	private readonly ILoggerFactory loggerFactory;
	private readonly PowerShellAdapterConfig config;

	public PowerShellAdapter(ILoggerFactory loggerFactory, PowerShellAdapterConfig config)
	{
		this.loggerFactory = loggerFactory;
		this.config = config ?? new PowerShellAdapterConfig();
	}

	public IPowerShellSession StartSession()
	{
		return new PowerShellSession(config, loggerFactory.CreateLogger<PowerShellAdapter>());
	}

	public class PowerShellAdapterConfig
	{
		/// <summary>
		/// Longest command text written to the log; null writes it whole.
		/// </summary>
		public int? LogCommandTextLimit { get; set; }

		/// <summary>
		/// Longest output text written to the log; null writes it whole.
		/// </summary>
		public int? LogResponseTextLimit { get; set; }

		/// <summary>
		/// A command still running after this long is stopped; null lets it run.
		/// </summary>
		public TimeSpan? CommandTimeout { get; set; } = TimeSpan.FromMinutes(10);
	}

	/// <summary>
	/// Output of one command; Error is set instead of throwing when the command failed, was stopped or wrote
	/// errors.
	/// </summary>
	public class PowerShellCommandResult
	{
		public IReadOnlyList<PSObject> Output { get; init; } = Array.Empty<PSObject>();

		public Exception Error { get; init; }
	}

	public interface IPowerShellSession : IDisposable
	{
		/// <summary>
		/// The text of each command run, as far as LogCommandTextLimit allows.
		/// </summary>
		event Action<string> OnCommandEvent;

		/// <summary>
		/// Host, information and warning messages that the commands write.
		/// </summary>
		event Action<string> OnConsoleMsgEvent;

		/// <summary>
		/// Error records that the commands write.
		/// </summary>
		event Action<string> OnConsoleErrorEvent;

		Task<PowerShellCommandResult> ExecuteCommandSafeAsync(string command, CancellationToken cancellationToken);
	}

	private sealed class PowerShellSession : IPowerShellSession
	{
		private readonly PowerShellAdapterConfig config;
		private readonly ILogger logger;
		private readonly Runspace runspace;

		public event Action<string> OnCommandEvent;
		public event Action<string> OnConsoleMsgEvent;
		public event Action<string> OnConsoleErrorEvent;

		public PowerShellSession(PowerShellAdapterConfig config, ILogger logger)
		{
			this.config = config;
			this.logger = logger;
			runspace = RunspaceFactory.CreateRunspace(InitialSessionState.CreateDefault2());
			runspace.Open();
		}

		public async Task<PowerShellCommandResult> ExecuteCommandSafeAsync(string command, CancellationToken cancellationToken)
		{
			using var ps = PowerShell.Create(runspace);
			ps.AddScript(command);
			OnCommandEvent?.Invoke(Limit(command, config.LogCommandTextLimit));
			ps.Streams.Information.DataAdded += (_, e) => OnConsoleMsgEvent?.Invoke(ps.Streams.Information[e.Index].ToString());
			ps.Streams.Warning.DataAdded += (_, e) => OnConsoleMsgEvent?.Invoke(ps.Streams.Warning[e.Index].ToString());
			ps.Streams.Error.DataAdded += (_, e) => OnConsoleErrorEvent?.Invoke(ps.Streams.Error[e.Index].ToString());

			using var timeout = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
			if (config.CommandTimeout is { } commandTimeout) timeout.CancelAfter(commandTimeout);
			await using var stop = timeout.Token.Register(() => ps.BeginStop(null, null));
			try
			{
				var output = await ps.InvokeAsync();
				logger.LogTrace("PS output: " + Limit(string.Join(Environment.NewLine, output), config.LogResponseTextLimit));
				// Errors that did not end the command (e.g. a module that is not found) fail it as well.
				var error = ps.Streams.Error.FirstOrDefault();
				return new PowerShellCommandResult { Output = output.ToList(), Error = error == null ? null : new RuntimeException(error.ToString(), error.Exception) };
			}
			catch (PipelineStoppedException e) when (timeout.IsCancellationRequested)
			{
				return new PowerShellCommandResult
				{
					Error = cancellationToken.IsCancellationRequested
						? new OperationCanceledException("PowerShell command cancelled", e, cancellationToken)
						: new TimeoutException($"PowerShell command did not finish in {config.CommandTimeout}", e)
				};
			}
			catch (Exception e)
			{
				return new PowerShellCommandResult { Error = e };
			}
		}

		private static string Limit(string text, int? limit)
		{
			return limit is { } l && text.Length > l ? text.Substring(0, l) + "..." : text;
		}

		public void Dispose()
		{
			runspace.Dispose();
		}
	}
}
