/*
 * Case-insensitive string comparer: Equals uses invariant-culture comparison ignoring case, and
 * GetHashCode hashes the characters after lowering each one with CharCompare.Lower.
 */
using System;
using System.Collections.Generic;

namespace ScriptUtils
{
	//Case insensitive comparer
	public class LowerComp: IEqualityComparer<String>
	{
		protected LowerComp()
		{
		}

		public static readonly LowerComp Instance = new LowerComp();

		public unsafe bool Equals (string a, string b)
		{
			return string.Equals(a, b, StringComparison.InvariantCultureIgnoreCase);
		}

		public unsafe int GetHashCode (string obj)
		{
			fixed (char* ch = obj)
			{
				int key      = 5381;
				int scrambler = 5381;
				int i = 0; char* p = ch;


                // Walks the pinned string up to its terminating null character two characters per
                // step, even positions feeding key and odd ones feeding scrambler, each as h*33
                // xor c; e.g. "Ab" puts 'a' into key and 'b' into scrambler, then stops at the
                // null.
                while ((i = CharCompare.Lower(*p)) != 0) 
				{
					key = ((key << 5) + key) ^ i;

					if ((i = CharCompare.Lower(*(p + 1))) == 0) break;

					scrambler = ((scrambler<< 5) + scrambler) ^ i;

					p += 2;
				}

				return key + (scrambler * 0x5D588B65);
			}
		}
	}
}
