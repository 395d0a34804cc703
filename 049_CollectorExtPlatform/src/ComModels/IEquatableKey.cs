/*
 * Equatable key that can write itself as XML and also exposes a JSON string form.
 */
using System;
using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels
{
	public interface IEquatableKey : IKey, IEquatable<IEquatableKey>, ISerializableInternal
	{
		string JsonKey { get; }
	}
}
