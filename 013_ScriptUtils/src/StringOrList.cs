/*
 * Stores the first string in m_String and any further ones in m_List, which is created only when a
 * second item arrives. m_HasOneOrMore is 0 while empty and 1 once m_String holds the first item,
 * so Count equals that flag when there is no list and the list size plus one otherwise. The
 * indexer maps index 0 to m_String and index n to m_List[n-1], and the enumerator walks the items
 * in that same order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ScriptUtils
{
	//Optimized data structure for function overloading
	//Will replace list if there are more than one overloads
	public class StringOrList: IEnumerable<string>
	{
		public int m_HasOneOrMore; //is not a stack pointer. OneOrMore means there IS at least one, not that there is one or more
		public string m_String;
		public List <string> m_List;
		
		
		IEnumerator<string> IEnumerable<string>.GetEnumerator()
		{
			return new Enumerator(this);
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return new Enumerator(this);
		}
		private class Enumerator: IEnumerator<string>
		{
			private StringOrList m_Parent;
			/// <summary>
			/// -2 means before the first MoveNext, -1 means positioned on m_String, and 0 or more
			/// indexes into m_List.
			/// </summary>
			private int m_CurrentIndex = -2;
			
			public Enumerator(StringOrList i_Parent)
			{
				m_Parent = i_Parent;
			}
			
			public void Dispose() { }
			
			private string currentImpl
			{
				get
				{
					switch(m_CurrentIndex)
					{
						case -2: throw new InvalidOperationException();
						case -1: return m_Parent.m_String;
						default: return m_Parent.m_List[m_CurrentIndex];
					}
				}
			}
			
			string IEnumerator<string>.Current
			{
				get { return currentImpl; }
			}
			object IEnumerator.Current
			{
				get { return currentImpl; }
			}
			
			bool IEnumerator.MoveNext()
			{
				switch(m_CurrentIndex)
				{
					// Trace for three items: -2 moves to -1 (m_String), -1 to 0, 0 to 1, then 1+1
					// < 2 fails and enumeration ends.
					case -2: if (m_Parent.m_HasOneOrMore > 0)
					{
						++m_CurrentIndex;
						return true;
					}
						return false;
					case -1: if (m_Parent.m_List != null)
					{
						++m_CurrentIndex;
						return true;
					}
						return false;
					default: if (m_CurrentIndex + 1 < m_Parent.m_List.Count)
					{
						++m_CurrentIndex;
						return true;
					}
						return false;
				}
			}
			
			void IEnumerator.Reset() { m_CurrentIndex = -2; }
		}
		
		
		public void AddRange(StringOrList collection)
		{
			if (collection == null)
				throw new ArgumentNullException();
			if (collection.Count == 0)
				return;
			
			// A single item added to an empty instance goes straight into m_String without
			// creating a list.
			if (collection.Count == 1 && m_HasOneOrMore == 0)
			{
				m_String = collection[0];
				m_HasOneOrMore = 1;
				return;
			}
			if (m_HasOneOrMore == 0)
			{
				m_HasOneOrMore = 1;
				m_String = collection[0];
				m_List = new List <string>();
				m_List.Capacity = collection.Count - 1;
				for (int i = 1, count = collection.Count; i < count; ++i)
				{
					m_List.Add(collection[i]);
				}
				return;
			}
			// When this already holds an item, the whole collection, its first item included, is
			// appended through its enumerator; e.g. "a" plus {"b","c"} gives m_String "a", m_List
			// [b, c] and Count 3.
			if (m_List == null)
				m_List = new List <string>();
			m_List.AddRange(collection);
		}
		
		
		
		public int Count
		{
			get
			{
				return (m_List == null)? m_HasOneOrMore : m_List.Count + 1;
			}
		}
		
		public string this [int index]
		{
			get
			{
				if (index == 0)
				{
					if (m_HasOneOrMore != 1)
						throw new ArgumentOutOfRangeException();
					return m_String;
				}
				return m_List[index - 1];
			}
			set
			{
				if (index == 0)
				{
					if (m_HasOneOrMore == 0)
						throw new ArgumentOutOfRangeException();
					m_String = value;
					return;
				}
				m_List[index - 1] = value;
			}
		}
		
		
		public bool Contains(string item)
		{
			if (m_HasOneOrMore == 0)
				return false;
			// String == is an ordinal comparison, so a match here is case-sensitive.
			if (m_String == item)
				return true;
			return (m_List != null)? m_List.Contains(item) : false;
		}
		
		public void Add(string item)
		{
			if (m_HasOneOrMore == 0)
			{
				m_String = item;
				m_HasOneOrMore = 1;
				return;
			}
			if (m_List == null)
				m_List = new List <string>();
			m_List.Add(item);
		}
	}
}
