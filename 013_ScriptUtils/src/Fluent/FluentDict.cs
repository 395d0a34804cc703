/*
 * Wraps Dictionary Add, Remove and Clear so each returns the same dictionary, letting calls be
 * chained.
 */
using System.Collections.Generic;

namespace Fluent
{
	public static class FluentDict
	{
		public static Dictionary<K, V> AddAnd<K, V>(this Dictionary<K, V> dict, K TKey, V TValue) {
			// Throws on a duplicate key, which ends the chain.
			dict.Add(TKey, TValue);
			return dict;
		}
		public static Dictionary<K, V> RemoveAnd<K, V>(this Dictionary<K, V> dict, K TKey) {
			dict.Remove(TKey);
			return dict;
		}
		public static Dictionary<K, V> ClearAnd<K, V>(this Dictionary<K, V> dict) {
			dict.Clear();
			return dict;
		}
	}
}
