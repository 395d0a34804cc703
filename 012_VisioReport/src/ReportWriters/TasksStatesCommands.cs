/*
 * Serializable task commands: run, cancel current, or cancel all.
 */
using System;

namespace ReportWriters
{
	[Serializable]
	public enum TasksStatesCommands
	{
		Run,
		CancelCurrent,
		CancelAll,
	}
}
