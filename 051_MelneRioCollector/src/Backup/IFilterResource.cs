/*
 * Exposes a filter's kind together with its explicit string value.
 */
using System;

namespace MelneRio.Collector.Backup
{
	public interface IFilterResource
	{
		EFilterType Type { get; }
		string Explicit { get; }
		
	}
}
