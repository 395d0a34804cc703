/*
 * Holds one object type's exclusion policy count and combined key hash.
 */
namespace CalbeVex
{
	internal class ExcludeCachingData
	{
		public int ExcludesCount;
		public int ExcludesHash;
	}
}
