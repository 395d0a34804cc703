/*
 * Holds the result contract: a status, a lookup by id, and Cast, which narrows a response to a
 * typed Response<T> that exposes Result.
 */
namespace MelneRio.Collector.Storage
{
	internal abstract class Response
	{
		public abstract ResponseStatus Status { get; }
		public abstract object this[object id] { get; }

		public abstract Response<T> Cast<T>();
	}

	internal abstract class Response<T> : Response
	{
		public abstract T Result { get; }
	}
}
