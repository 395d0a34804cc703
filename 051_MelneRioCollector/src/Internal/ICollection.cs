/*
 * Exposes a nullable origin Guid for a collection.
 */
using System.Collections.Generic;
using MelneRio.Collector.Internal.Data;
using System;

namespace MelneRio.Collector.Internal
{
	public interface ICollection
	{
		Guid? Origin { get; }
	}
}
