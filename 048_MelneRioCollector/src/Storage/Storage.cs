/*
 * Holds the abstract storage contract: two indexers that each return a Storage, a factory for
 * parameterless requests, and Start, which takes a stop token.
 */
using System.Threading;

namespace MelneRio.Collector.Storage
{
	internal abstract class Storage
	{
		public abstract Storage this[object property, object value] { get; }
		public abstract Storage this[object @switch] { get; }

		public abstract Request Create();

		/// <summary>
		/// Returns a Storage; Manager calls it but ignores the returned value.
		/// </summary>
		public abstract Storage Start(CancellationToken stop);
	}
}
