/*
 * Wraps a Dictionary whose keys match regardless of case and are also stored lowercased. Each
 * method passes the key through ToLowerInvariant, so Keys and Pairs show lowercase keys, and "ABC"
 * and "abc" are the same entry. Add throws on such a duplicate, and a null key throws
 * NullReferenceException before it reaches the dictionary.
 */
using System.Collections.Generic;

namespace Utilities
{
	public class StringKeyLowCaseDictionary<T>
    {
		private readonly Dictionary<string, T> dict = new Dictionary<string, T>(System.StringComparer.OrdinalIgnoreCase);

		public IEnumerable<KeyValuePair<string, T>> Pairs
		{
			get { return dict; }
		}

		public void Clear()
		{
			dict.Clear();
		}

		public void Add(string key, T value)
		{
			dict.Add(key.ToLowerInvariant(), value);
		}

		public bool ContainsKey(string key)
		{
			return dict.ContainsKey(key.ToLowerInvariant());
		}

		public T this[string key]
		{
			get { return dict[key.ToLowerInvariant()]; }
			set { dict[key.ToLowerInvariant()] = value; }
		}

		public bool TryGetValue(string key, out T value)
		{
			return dict.TryGetValue(key.ToLowerInvariant(), out value);
		}

		public bool Remove(string key)
		{
			return dict.Remove(key.ToLowerInvariant());
		}

		public Dictionary<string, T>.KeyCollection Keys
		{
			get { return dict.Keys; }
		}

		public Dictionary<string, T>.ValueCollection Values
        {
			get { return dict.Values; }
		}

		public int Count
		{
			get { return dict.Count; }
		}

	}
}
