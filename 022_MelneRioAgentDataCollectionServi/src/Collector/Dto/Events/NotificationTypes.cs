/*
 * Defines the numbered kinds of notification message, and two interfaces that let an event object
 * carry the id and name of its task or of its collection.
 */
using System;

namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events
{
	public enum NotificationMessageType
	{
		/// <summary>
		/// Numbering starts at 1, so a default or uninitialised value of 0 matches no named kind.
		/// </summary>
		RecordCreated         = 1,
		RecordUpdated         = 2,
		RecordDeleted         = 3,
		CollectingStarted     = 4,
		CollectingCompleted   = 5,
		CollectionMigrated    = 6,
		CollectionStateChanged= 7,
		TaskStateChanged      = 8,
	}

	public interface IHaveTaskInfo
	{
		Guid   TaskId   { get; set; }
		string TaskName { get; set; }
	}

	public interface IHaveCollectionInfo
	{
		Guid   CollectionId   { get; set; }
		string CollectionName { get; set; }
	}
}
