/*
 * Adapts the deployment library's logger interface onto a Microsoft.Extensions.Logging logger, so
 * deployment code can write through the host's logging.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract.Logger;

namespace MelneRio.Agent.Interface;

public class DeploymentLoggerAdapter : Cyleno.Deployment.Abstract.Logger.ILogger
{
	readonly Microsoft.Extensions.Logging.ILogger _logger;
	
	public DeploymentLoggerAdapter(Microsoft.Extensions.Logging.ILogger logger)
	{
		_logger = logger;
	}
	
	public void WriteLine(int severity, string category, string message, params object[] args)
	{
		_logger.Log(GetLogLevel(severity), message);
	}

	private static LogLevel GetLogLevel(int severity)
	{
		// Severity 1 is the most severe (Critical) and 5 the least (Debug); 0, 6 or any other
		// value falls back to Information, so severity 9 logs as Information.
		return severity switch
		{
			1 => LogLevel.Critical,
			2 => LogLevel.Error,
			3 => LogLevel.Warning,
			4 => LogLevel.Information,
			5 => LogLevel.Debug,
			_ => LogLevel.Information
		};
	}
}
