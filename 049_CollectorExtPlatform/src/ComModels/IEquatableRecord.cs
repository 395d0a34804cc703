/*
 * Equatable record carrying a class Guid, an equatable key and its raw JSON source data.
 */
using System;
using Newtonsoft.Json.Linq;
using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels
{
	public interface IEquatableRecord : IRecord, IEquatable<IEquatableRecord>
	{
		Guid Class { get; }
		IEquatableKey Key { get; }
		JToken SourceData { get; }
	}
}
