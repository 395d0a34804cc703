/*
 * Adds a change timestamp to an equatable record for change tracking.
 */
using System;
using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels
{
	public interface IEquatableChangeTrackingRecord : IEquatableRecord
	{
		DateTimeOffset ChangeTime { get; }
	}
}
