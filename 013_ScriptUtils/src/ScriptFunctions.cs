/*
 * Implements the functions and property lookups that the script engine calls. GetProperty reads a
 * named value from the static Properties dictionary and normalizes it through
 * PropertyManager.NormalizeProp. customproperty, customattribute and GetTag read the other static
 * dictionaries, so all of them must be filled before scripts run. Text functions take loosely
 * typed arguments, reduce a FlexString argument to its first value through Get1stOrOne, and return
 * FlexString results. right, Left, space and substring turn out-of-range counts into the whole or
 * the empty text instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Linq;

#nullable disable
namespace ScriptUtils
{
	/// <summary>
	/// Script functions, to be exposed to the script engine
	/// </summary>
	public class ScriptFunctions
	{
		/// <summary>
		/// Keyed by property name; besides ordinary properties, GetProperty reads the "_" entry as
		/// a byte when "memory" is requested.
		/// </summary>
		protected static Dictionary<string,object> Properties = null;
		protected static ILoggerProxy _logger = null;
		private static ILoggerProxy Logger
		{
			get
			{
				var m = _logger ?? new LoggerProxy();
				_logger = m;
				return m;
			}
		}

		/// <summary>
		/// Gets a property
		/// </summary>
		public static object GetProperty(string v)
		{
			// Lookup order is "today", then "vcenter", then the exact name, then the name plus
			// "_mb". A miss falls through to an empty string value. Any exception is logged with
			// the object name and the raw value, then returns the same empty value.
			try
			{
				// Returns the current local date and time, not only the date.
				if (string.Equals(v, "today", StringComparison.InvariantCultureIgnoreCase))
				{
					return new xDate(DateTime.Now);
				}

				object m;
				
				if (string.Equals(v, "vcenter", StringComparison.InvariantCultureIgnoreCase))
				{
					object m1 = "";
					// Returns the "vCenter" text, or a plain empty string when absent or null;
					// this path returns a string rather than a FlexString.
					Properties.TryGetValue("vCenter",out m1);
					if (m1 == null)
					{
						return string.Empty;
					}
					return m1.ToString();
				}

				if (Properties.TryGetValue(v, out m))
				{
					// When "_" holds 3, memory is wrapped unscaled, skipping NormalizeProp's
					// division by 2^30. If "_" is absent or not a boxed byte, the read throws, and
					// the catch below logs it and returns an empty value.
					if (string.Equals(v, "memory", StringComparison.InvariantCultureIgnoreCase) && (byte)Properties["_"] == 3)
					{
						return new FlexNumber(m);
					}
					return PropertyManager.NormalizeProp(v, m);
				}

				// A name stored only with the "_mb" suffix, such as "memory" kept as "memory_mb",
				// returns that raw number without scaling.
				if (Properties.TryGetValue(v + "_mb", out m))
				{
					return new FlexNumber(m);
				}

				return XConverter.ToXStr(string.Empty);
			}
			catch (Exception ex)
			{
				if (ScriptFunctions.Logger != null)
				{
					ScriptFunctions.Logger.WriteLog("Property getter [" + v + "] threw an exception");
					if (Properties.ContainsKey("name"))
					{
						ScriptFunctions.Logger.WriteLog("Object Name = " + Properties["name"].ToString());
					}
					ScriptFunctions.Logger.WriteLog(ex.Message);
					if (ScriptFunctions.Properties.ContainsKey(v))
					{
						ScriptFunctions.Logger.WriteLog("Error Value = " + ScriptFunctions.Properties[v].ToString());
					}
					else
					{
						ScriptFunctions.Logger.WriteLog("Error Value = No value");
					}
				}
			}
			return XConverter.ToXStr(string.Empty);
		}
		/// <summary>
		/// Uses only the first value as the lookup name; an empty FlexString gives an empty result.
		/// customattribute works the same way.
		/// </summary>
		public static FlexString customproperty(FlexString name)
		{
			if (name.value.Count >= 1)
			{
				return ScriptFunctions.customproperty(name.value[0]);
			}
			return new FlexString(string.Empty);
		}

		public static FlexString customproperty(string name)
		{
			FlexString m;
			if (ScriptFunctions.customProps.TryGetValue(name, out m))
			{
				return m;
			}
			return new FlexString(string.Empty);
		}

		public static FlexString customattribute(FlexString name)
		{
			if (name.value.Count >= 1)
			{
				return ScriptFunctions.customattribute(name.value[0]);
			}
			return new FlexString(string.Empty);
		}

		public static FlexString customattribute(string name)
		{
			FlexString value;
			if (ScriptFunctions.customAttr.TryGetValue(name, out value))
			{
				return value;
			}
			return new FlexString(string.Empty);
		}

		public static FlexString GetTag(params object[] args)
		{
			string text = args[0].ToString();
			FlexString value;
			if (ScriptFunctions.tags.TryGetValue(text, out value))
			{
				return value;
			}
			return new FlexString(string.Empty);
		}

		/// <summary>
		/// Expects a date, an amount and a unit. The date may be an xDate, a one-value FlexString
		/// or any text that DateTime.TryParse reads. Unparsable text or a multi-value FlexString is
		/// logged and returns xDate.MinValue, while fewer than three args or a null date throws.
		/// </summary>
		public static xDate dateadd(params object[] args)
		{
			if (args.Length < 3)
			{
				throw new Exception("Wrong args");
			}
			if (args[0] == null)
			{
				throw new Exception("Empty date");
			}
			if (args[0] is xDate)
			{
				return ScriptFunctions.dateadd(((xDate)args[0]).Date, args);
			}
			string text;
			if (args[0] is FlexString)
			{
				if (((FlexString)args[0]).value.Count == 1)
				{
					text = ((FlexString)args[0]).value[0];
				}
				else
				{
					ScriptFunctions.Logger.WriteLog("AddDate: String is not a Date");
					return new xDate(xDate.MinValue);
				}
			}
			else
			{
				text = args[0].ToString();
			}
			DateTime dateTime;
			if (DateTime.TryParse(text, out dateTime))
			{
				return ScriptFunctions.dateadd(dateTime, args);
			}
			ScriptFunctions.Logger.WriteLog("AddDate: String is not a Date  " + args[0].ToString(), true);
			return new xDate(xDate.MinValue);
		}

		/// <summary>
		/// The amount is truncated to int, so 1.9 adds one day. Units are matched case-sensitively
		/// as d, m, h and y, and any other unit returns the date unchanged.
		/// </summary>
		private static xDate dateadd(DateTime date, params object[] args)
		{
			double num = new FlexNumber(args[1]).value;
			string text = args[2].ToString();
			switch (text)
			{
			case "d":
				date = date.AddDays((double)((int)num));
				break;
			case "m":
				date = date.AddMonths((int)num);
				break;
			case "h":
				date = date.AddHours((double)((int)num));
				break;
			case "y":
				date = date.AddYears((int)num);
				break;
			}
			return new xDate(date);
		}

		public static FlexNumber indexof(params object[] args)
		{
			string text = args[0].ToString();
			string value = args[1].ToString();
			// Gives -1 when the text is absent.
			return new FlexNumber((long)text.IndexOf(value));
		}

		/// <summary>
		/// Returns a string as is, the first value of a FlexString (which must hold at least one),
		/// or the ToString of anything else.
		/// </summary>
		private static string Get1stOrOne(object o)
		{
			string text = string.Empty;
			if (o is string)
			{
				return (string)o;
			}
			if (o is FlexString)
			{
				return ((FlexString)o).value[0];
			}
			return o.ToString();
		}

		/// <summary>
		/// Only string and FlexString first arguments are read; anything else counts as empty text.
		/// "abcdef" with 2 starts at 6 - 2 = 4 and gives "ef". A negative count or one above the
		/// length returns the whole text.
		/// </summary>
		public static FlexString right(params object[] args)
		{
			string text = string.Empty;
			if (args[0] is string)
			{
				text = (string)args[0];
			}
			if (args[0] is FlexString)
			{
				text = ((FlexString)args[0]).value[0];
			}
			FlexNumber count = new FlexNumber(args[1]);
			if (count.value > text.Length || count < (FlexNumber)0)
			{
				return new FlexString(text);
			}
			long num = (long)(text.Length - count.value);
			return new FlexString(text.Substring((int)num));
		}

		public static FlexString Left(params object[] args)
		{
			string text = ScriptFunctions.Get1stOrOne(args[0]);
			long num = (long)new FlexNumber(args[1]).value;
			if (num > text.Length || num < 0)
			{
				return new FlexString(text);
			}
			return new FlexString(text.Substring(0, (int)num));
		}

		public static FlexNumber length(params object[] args)
		{
			return new FlexNumber((long)ScriptFunctions.Get1stOrOne(args[0]).Length);
		}

		/// <summary>
		/// An empty source or an empty search text returns an empty FlexString, not the source.
		/// </summary>
		public static FlexString replace(params object[] args)
		{
			string text = ScriptFunctions.Get1stOrOne(args[0]);
			if (string.IsNullOrEmpty(text))
			{
				return new FlexString(string.Empty);
			}
			string text2 = args[1].ToString();
			string value = args[2].ToString();
			if (string.IsNullOrEmpty(text2))
			{
				return new FlexString(string.Empty);
			}
			return new FlexString(text.Replace(text2, value));
		}

		/// <summary>
		/// A count of zero or less gives empty text; a fractional count is truncated by the int
		/// cast.
		/// </summary>
		public static FlexString space(params object[] args)
		{
			FlexNumber count = new FlexNumber(args[0]);
			return new FlexString((count > (FlexNumber)0) ? new string(' ', (int)count.value) : string.Empty);
		}

		/// <summary>
		/// Start and count are zero-based. A count running past the end returns the rest: "abcdef"
		/// from 2 for 10 gives "cdef", and from 2 for 2 gives "cd". A negative start, a count of
		/// zero or less, or a start at or past the end gives empty text.
		/// </summary>
		public static FlexString substring(params object[] args)
		{
			string text = ScriptFunctions.Get1stOrOne(args[0]);
			FlexNumber start = new FlexNumber(args[1]);
			FlexNumber count = new FlexNumber(args[2]);
			if (start < (FlexNumber)0 || count <= (FlexNumber)0)
			{
				return new FlexString(string.Empty);
			}
			if (start >= (FlexNumber)text.Length)
			{
				return new FlexString(string.Empty);
			}
			if (start.value + count.value >= text.Length)
			{
				return new FlexString(text.Substring((int)start.value));
			}
			return new FlexString(text.Substring((int)start.value, (int)count.value));
		}

		public static FlexString TrimSpaces(params object[] args)
		{
			return new FlexString(ScriptFunctions.Get1stOrOne(args[0]).Trim());
		}

		public static FlexString trimleft(params object[] args)
		{
			return new FlexString(ScriptFunctions.Get1stOrOne(args[0]).TrimStart(Array.Empty<char>()));
		}

		public static FlexString trimright(params object[] args)
		{
			return new FlexString(ScriptFunctions.Get1stOrOne(args[0]).TrimEnd(Array.Empty<char>()));
		}

		/// <summary>
		/// Unlike dateadd, unparsable text throws here rather than returning xDate.MinValue.
		/// </summary>
		public static xDate todate(params object[] args)
		{
			string text = ScriptFunctions.Get1stOrOne(args[0]);
			DateTime minValue = DateTime.MinValue;
			if (!DateTime.TryParse(text, out minValue))
			{
				throw new Exception("Can't parse date");
			}
			return new xDate(minValue);
		}

		public static FlexString tolower(params object[] args)
		{
			return ScriptFunctions.tolowercase(args);
		}

		/// <summary>
		/// A non-FlexString is lowercased through ToString. A FlexString has every value
		/// lowercased, not only the first, and the argument itself is returned.
		/// </summary>
		public static FlexString tolowercase(params object[] args)
		{
			if (args[0].GetType() != typeof(FlexString))
			{
				return new FlexString(args[0].ToString().ToLowerInvariant());
			}
			FlexString result = (FlexString)args[0];
			for (int i = 0; i < result.value.Count; i++)
			{
				result.value[i] = result.value[i].ToLowerInvariant();
			}
			return result;
		}

		public static FlexString toupper(params object[] args)
		{
			return ScriptFunctions.touppercase(args);
		}

		/// <summary>
		/// Packs all arguments into one multi-value FlexString; the List overload copies to an
		/// array first.
		/// </summary>
		public static FlexString PackValues(params object[] args)
		{
			return new FlexString(args);
		}

		public static FlexString PackValues(List<object> args)
		{
			return new FlexString(args.ToArray());
		}

		public static FlexString touppercase(params object[] args)
		{
			if (args[0].GetType() != typeof(FlexString))
			{
				return new FlexString(args[0].ToString().ToUpperInvariant());
			}
			FlexString result = (FlexString)args[0];
			for (int i = 0; i < result.value.Count; i++)
			{
				result.value[i] = result.value[i].ToUpperInvariant();
			}
			return result;
		}

		/// <summary>
		/// Maps each value through ConvertIPv4ToIPv6String into a new FlexString; an empty input is
		/// returned as given.
		/// </summary>
		public static FlexString ConvertIPv4ToIPv6(FlexString v)
		{
			if (v.value.Count == 0)
			{
				return v;
			}

			if (v.value.Count == 1)
			{
				var xs = new FlexString();
				xs.Add(ScriptFunctions.ConvertIPv4ToIPv6String(v.value[0]));
				return xs;
			}
			var m = new FlexString();
			for (int i=0;i< v.value.Count; i++)
			{
				m.Add(ScriptFunctions.ConvertIPv4ToIPv6String(v.value[i]));
			}
			return m;
		}

		/// <summary>
		/// IPAddress.MapToIPv6 turns IPv4 text into its IPv4-mapped IPv6 form and leaves an IPv6
		/// address as it is; unparsable text becomes an empty string.
		/// </summary>
		public static string ConvertIPv4ToIPv6String(string v)
		{
			if (IPAddress.TryParse(v, out IPAddress ip))
			{
				return ip.MapToIPv6().ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Name-to-values maps read by GetTag, customattribute and customproperty.
		/// </summary>
		protected static Dictionary<string, FlexString> tags;

		protected static Dictionary<string, FlexString> customAttr;

		protected static Dictionary<string, FlexString> customProps;

		private static byte isTurk = byte.MaxValue;
	}
}
