/*
 * Parses, orders and classifies API version numbers. CreateFromString turns text into a major,
 * minor and update triple. CompareTo orders versions by that triple, and the IsXX helpers test a
 * version against fixed reference versions.
 */
using Cyleno.ErrorHandling.Exceptions;

namespace Cyleno.Visoap
{
	public class CApiVersion: IComparable
	{
		/// <summary>
		/// These references are built by CreateFromString while the class initializes, so a change
		/// to its parsing rules also changes every IsXX result.
		/// </summary>
		private static readonly CApiVersion Ver20		= CreateFromString("2.0");
		private static readonly CApiVersion Ver25		= CreateFromString("2.5");
		private static readonly CApiVersion Ver40		= CreateFromString("4.0");
		private static readonly CApiVersion Ver41		= CreateFromString("4.1");
		private static readonly CApiVersion Ver50		= CreateFromString("5.0");
		private static readonly CApiVersion Ver51		= CreateFromString("5.1");
		private static readonly CApiVersion Ver55		= CreateFromString("5.5");
		private static readonly CApiVersion Ver60		= CreateFromString("6.0");
		private static readonly CApiVersion Ver65		= CreateFromString("6.5");

		public const string					UnknownApiVersionFormat = "Unknown API version format";

		public int							Major		{ get; }
		public int							Minor		{ get; }
		public int							Update		{ get; }

		public CApiVersion(int major, int minor, int update)
		{
			Major	= major;
			Minor	= minor;
			Update	= update;
		}

		public static CApiVersion CreateFromString(string apiVerStr)
		{
			apiVerStr = apiVerStr.TrimStart('v');
			// Splitting on ".", "u" and "server" handles forms like "8.0.0.u3": it gives
			// "8","0","0","","3", which parses as 8.0.0.
			var	arr = apiVerStr.Split(new string[] { ".", "u", "server" },
				StringSplitOptions.None);
			if (arr.Length >= 3)
				return new CApiVersion(int.Parse(arr[0]), int.Parse(arr[1]), int.Parse(arr[2]));
			else if (arr.Length == 2)
				return new CApiVersion(int.Parse(arr[0]), int.Parse(arr[1]), 0);
			// Text with no separator, such as "8", or an empty string ends up here. CClientConfig
			// looks for this message prefix to decide whether to fall back to another element.
			throw new CommonException($"{UnknownApiVersionFormat}: \"{apiVerStr}\"");
		}

		public bool Is20()					=> CompareTo(Ver20) == 0;
		public bool Is20Compatible()		=> CompareTo(Ver20) >= 0;
		/// <summary>
		/// Unlike the other helpers, this one tests a range: 2.5 up to but not including 4.0.
		/// </summary>
		public bool Is25()					=> CompareTo(Ver25) >= 0 && CompareTo(Ver40) < 0;
		public bool Is25Compatible()		=> CompareTo(Ver25) >= 0;
		public bool Is40()					=> CompareTo(Ver40) == 0;
		public bool Is40Compatible()		=> CompareTo(Ver40) >= 0;
		public bool Is41()					=> CompareTo(Ver41) == 0;
		public bool Is5()					=> CompareTo(Ver50) >= 0;
		public bool Is51orHigher()			=> CompareTo(Ver51) >= 0;
		public bool Is55orHigher()			=> CompareTo(Ver55) >= 0;
		public bool Is60orHigher()			=> CompareTo(Ver60) >= 0;
		public bool Is65orHigher()			=> CompareTo(Ver65) >= 0;

		/// <summary>
		/// A zero update is left out, so (6,5,0) prints "6.5" and (6,5,1) prints "6.5.1".
		/// </summary>
		public override string ToString()	=> Update == 0 ?
			$"{Major}.{Minor}" : $"{Major}.{Minor}.{Update}";

		/// <summary>
		/// Compares Major, then Minor, then Update numerically. The
		/// cast throws unless obj is a CApiVersion.
		/// </summary>
		public int CompareTo(object obj) => (Major, Minor, Update).CompareTo(
			(((CApiVersion)obj).Major, ((CApiVersion)obj).Minor, ((CApiVersion)obj).Update));
	}
}
