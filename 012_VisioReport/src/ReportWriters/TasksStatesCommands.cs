using System;

namespace ReportWriters
{
	/// <summary>
	/// Serializable so that commands can cross process or storage boundaries.
	/// </summary>
	[Serializable]
	public enum TasksStatesCommands
	{
		Run,
		CancelCurrent,
		CancelAll,
		// The names the report viewer (115) uses for the same commands.
		ContinueExecution = Run,
		Do = Run,
		CancelCurrentTask = CancelCurrent,
		Cancel = CancelCurrent
	}
}
