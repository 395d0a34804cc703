/*
 * Keeps messages with local timestamps in one static queue of capacity 300, shared by all callers.
 */
using System.Collections.Concurrent;

namespace MelneRio.Collector.EF.ContextConfiguration;

public static class SqlRollingLogger
{
	private record LogMessage(string Message, DateTime Date);

	private static readonly RollingQueue<LogMessage> Logs = new(300);

	public static void Log(string message)
	{
		Logs.Enqueue(new LogMessage(message, DateTime.Now));
	}

	public static IEnumerable<string> GetLogs()
	{
		// Takes a snapshot, then reverses it so the newest messages come first, each prefixed with
		// its time of day.
		return Logs.ToArray().Reverse().Select(x => $"{x.Date:T}: {x.Message}");
	}
}
