/*
 * Registers classes, and checks for or restores them by Guid uid.
 */
using System;

namespace MelneRio.Collector.Internal
{
	public interface IClassPool
	{
		void Restore(Guid uid);
		bool ContainsClass(Guid uid);
		void RegisterClass(IClass extensionClass);
	}
}
