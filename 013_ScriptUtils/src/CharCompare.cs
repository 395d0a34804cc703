/*
 * Builds, once in the static constructor, a lowercase table for the first 2048 character codes
 * using the culture with identifier 1033, and answers lowercasing and case-insensitive comparison
 * from that table. Codes at or above the table size fall back to char.ToLowerInvariant.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ScriptUtils
{
	internal static class CharCompare
	{
		private const int FAST_SIZE = 2048;
		//Case insensitive comparer
		static bool init = false;

		static char[] charlist;

		static CharCompare()
		{
			List<char> lowers = new List<char>();
			for(uint i = 0; i < FAST_SIZE; i++)
			{
				lowers.Add(char.ToLower((char)i, CultureInfo.GetCultureInfo(1033)));
			}
			charlist = lowers.ToArray();
			init = true;
		}

		public static char[] GetLowerMap()
		{
			return charlist;
		}

		public static char Lower(char a)
		{
			if(a < FAST_SIZE)
				return charlist[a];
			return char.ToLowerInvariant(a);

		}

		public static bool CompareIgnoreCase(char a, char b)
		{
			// When exactly one of the two codes lies inside the table the characters count as
			// different with no lookup; ToLowerInvariant is used only when both lie above it.
			if(a < FAST_SIZE && b < FAST_SIZE)
				return (charlist[a] == charlist[b]);
			else if(a >= FAST_SIZE && b < FAST_SIZE)
				return false;
			else if(a < FAST_SIZE && b >= FAST_SIZE)
				return false;

			return (char.ToLowerInvariant(a) == char.ToLowerInvariant(b));
		}
	}
}
