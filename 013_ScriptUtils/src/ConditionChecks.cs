/*
 * Evaluates script conditions against the current object's properties: each public check takes a
 * numeric property id and a compared value and reports whether the condition holds. String checks
 * lowercase the compared value and read the property through GetXStr, which also runs
 * PropertyManager.Manage. Ids 861, 10017 and 10018 are instead resolved as slash-separated
 * key/value lookups in _tag, CustomProperties and _cAttr via IfTag or TestTag. Number and date
 * checks read through GetInt and GetDate. The date checks and the double-valued number checks
 * return false on a null reading. All state is static and shared by every caller, so the
 * dictionaries must be filled before any check runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection.Emit;

#nullable disable
namespace ScriptUtils
{
	public class ConditionChecks
	{
		/// <summary>
		/// Comparison applied to one lowercased stored value (a) and the compared text (b); TestTag
		/// succeeds as soon as it returns true for any value.
		/// </summary>
		private delegate bool Logic(string a, string b);

		protected static ILoggerProxy _logger;

		/// <summary>
		/// Current object's properties keyed by numeric id, read by every Get helper; it must be
		/// set before a check runs, since a null dictionary throws on the first lookup.
		/// </summary>
		protected static Dictionary<uint, object> Properties;

		/// <summary>
		/// _tag, _cAttr and CustomProperties map a key to its values and are consulted only for ids
		/// 861, 10018 and 10017 respectively.
		/// </summary>
		protected static Dictionary<string, FlexString> _tag;

		protected static Dictionary<string, FlexString> _cAttr;

		protected static Dictionary<string, FlexString> CustomProperties;

		/// <summary>
		/// Shared with DoCaclculation: once this flag is set, later calls return ManualCnt as it
		/// stands.
		/// </summary>
		public static bool ManualCalcDone;

		public static int ManualCnt;

		/// <summary>
		/// Lazily creates a console LoggerProxy when none was assigned and keeps it in _logger for
		/// later calls.
		/// </summary>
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
		/// Reads a property as a lowercased multi-value string. An empty dictionary or a missing id
		/// returns an empty FlexString before any normalization; a FlexString is used directly,
		/// other objects are wrapped via ToString, and null becomes an empty string.
		/// </summary>
		private static FlexString GetXStr(uint id)
		{
			FlexString result = new FlexString();
			if (ConditionChecks.Properties.Count == 0)
			{
				return new FlexString();
			}
			object obj;
			

			if (!ConditionChecks.Properties.TryGetValue(id, out obj))
			{
				return new FlexString();
			}
			
			if (obj is FlexString)
			{
				result = (FlexString)obj;
			}
			else if (obj != null)
			{
				result = new FlexString(obj.ToString());
			}
			else
			{
				result = new FlexString("");
			}
			// Ids 884 and 422 each append the other's value, with leading backslashes and then
			// leading slashes trimmed, so a condition on either id sees both values.
			if (id == 884u && ConditionChecks.Properties.ContainsKey(422u))
			{
				result.Add(XConverter.ToXStr(new BulkString(ConditionChecks.Properties[422u].ToString(), false).TrimStart('\\').TrimStart('/').ToString()));
			}
			if (id == 422u && ConditionChecks.Properties.ContainsKey(884u))
			{
				result.Add(XConverter.ToXStr(new BulkString(ConditionChecks.Properties[884u].ToString(), false).TrimStart('\\').TrimStart('/')));
			}
			// Manage rewrites ids 884 and 422 through PropertyManager.Location, which writes
			// separators as doubled backslashes; the loop below lowercases each value and
			// collapses the doubles, so "a>b" ends as Location's root, then "\a\b", all in
			// lowercase.
			result = PropertyManager.Manage(result, id);
			for (int i = 0; i < result.value.Count; i++)
			{
				string text = result.value[i];
				text = text.ToLowerInvariant();
				result.value[i] = text.Replace("\\\\", "\\");
			}
			
			return result;
		}
		/// <summary>
		/// Lowercased ToString of a property, or empty when absent; unlike GetXStr it does no
		/// Manage rewriting or cross-appending.
		/// </summary>
		private static string _GetStr(uint id)
		{
			object obj;
			if (ConditionChecks.Properties.TryGetValue(id, out obj))
			{
				return obj.ToString().ToLowerInvariant();
			}
			return string.Empty;
		}
		/// <summary>
		/// Returns the property's date with the time of day dropped, parsing non-DateTime values
		/// from their text. A missing id outside the null list, or a parse failure, gives
		/// DateTime.MinValue and writes a log entry (with the object name when id 17 is present),
		/// so IsDateBefore then holds for any later compared date.
		/// </summary>
		private static DateTime? GetDate(uint id)
		{
			try
			{
				object obj;
				if (ConditionChecks.Properties.TryGetValue(id, out obj))
				{
					DateTime dateTime = DateTime.MinValue;
					if (obj is DateTime)
					{
						dateTime = (DateTime)obj;
					}
					else
					{
						dateTime = DateTime.Parse(obj.ToString());
					}
					// Dropping the time makes equality a calendar-day match; a compared string
					// carrying a time of day therefore never equals it.
					return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
				}
				// For these ids a missing value means null, so every date condition, not-equal
				// included, returns false; other missing ids fall through to MinValue.
				if (id == 433u || id == 693u || id == 10021u)
				{
					return null;
				}
				if (ConditionChecks.Properties.ContainsKey(17u))
				{
					ConditionChecks.Logger.WriteLog("[Script] no date  Object Name = " + ConditionChecks.Properties[17u]?.ToString());
				}
			}
			catch (Exception ex)
			{
				ConditionChecks.Logger.WriteLog("[Script] Date value is incorrect " + id.ToString());
				if (ConditionChecks.Properties.ContainsKey(17u))
				{
					ConditionChecks.Logger.WriteLog("[Script] Object Name = " + ConditionChecks.Properties[17u]?.ToString());
				}
				ConditionChecks.Logger.WriteLog(ex.Message);
			}
			return new DateTime?(DateTime.MinValue);
		}
		/// <summary>
		/// Reads a numeric property and scales it with PropertyManager.Manage. Strings are parsed
		/// (an unparsable one logs and counts as 0), long and int are converted, and any other type
		/// stays 0. Ids 10007, 10008, 10009 and 10019 give null when missing; other missing ids or
		/// exceptions give -9.223372036854776E+18, so IsNumberLess(id, 0) is true for them.
		/// </summary>
		private static double? GetInt(uint id)
		{
			try
			{
				object obj;
				if (ConditionChecks.Properties.TryGetValue(id, out obj))
				{
					double num = 0.0;
					if (obj is string && !double.TryParse(obj.ToString(), out num))
					{
						ConditionChecks.Logger.WriteLog("it is not an integer: " + obj.ToString());
					}
					if (obj is long)
					{
						num = (double)((long)obj);
					}
					if (obj is int)
					{
						num = System.Convert.ToInt64(obj);
					}
					return new double?(PropertyManager.Manage(num, id));
				}
				if (id == 10008u || id == 10009u || id == 10007u || id == 10019u)
				{
					return null;
				}
				ConditionChecks.Logger.WriteLog("[Script] int value was not found." + id.ToString());
				if (ConditionChecks.Properties.ContainsKey(17u))
				{
					ConditionChecks.Logger.WriteLog("[Script] Name = " + ConditionChecks.Properties[17u]?.ToString());
				}
			}
			catch (Exception ex)
			{
				ConditionChecks.Logger.WriteLog("[Script] int value parsing error." + id.ToString());
				if (ConditionChecks.Properties.ContainsKey(17u))
				{
					ConditionChecks.Logger.WriteLog("[Script] Object Name = " + ConditionChecks.Properties[17u]?.ToString());
				}
				ConditionChecks.Logger.WriteLog(ex.Message);
			}
			return new double?(-9.223372036854776E+18);
		}

		/// <summary>
		/// Reads v as text/key/value, taking the key between the first and the last slash and the
		/// value after the last. It is true when any stored value of that key equals the value
		/// ignoring case: "/env/prod" looks up "env" and matches a stored "Prod". A single slash,
		/// an empty key or an empty value gives false.
		/// </summary>
		private static bool IfTag(string v, Dictionary<string, FlexString> m)
		{
			int firstSlash = v.IndexOf('/');
			int lastSlash = v.LastIndexOf('/');
			if (firstSlash == lastSlash)
			{
				return false;
			}
			int keyLength = lastSlash - firstSlash - 1;
			int valueLength = v.Length - lastSlash - 1;
			if (keyLength <= 0 || valueLength <= 0)
			{
				return false;
			}
			string key = v.Substring(firstSlash + 1, keyLength);
			FlexString values;
			if (m.TryGetValue(key, out values))
			{
				bool result = false;
				for (int i = 0; i < values.value.Count; i++)
				{
					string candidate = values.value[i];
					candidate = candidate.ToLowerInvariant();
					// The length and first-character tests reject a candidate before the substring
					// and full comparison; valueLength is at least 1 here, so candidate[0] exists.
					if (candidate.Length == valueLength && (int)candidate[0] == (int)(char.ToLower(v[lastSlash + 1])))
					{
						string wanted = v.Substring(lastSlash + 1, valueLength);
						wanted = wanted.ToLowerInvariant();
						if (!(candidate != wanted))
						{
							result = true;
							break;
						}
					}
				}
				return result;
			}
			return false;
		}

		/// <summary>
		/// Unlike IfTag, the key lies between the second and the last slash, so v needs at least
		/// three slashes. "/x/env/pr" gives key "env" and b "pr", while "/env/pr" gives false. A
		/// missing key also gives false.
		/// </summary>
		private static bool TestTag(string v, ConditionChecks.Logic logic, Dictionary<string, FlexString> m)
		{
			int num = v.IndexOf('/');
			num++;
			num = v.IndexOf('/', num);
			int num2 = v.LastIndexOf('/');
			if (num < 0 || num2 <= num)
			{
				return false;
			}
			FlexString key;
			if (!m.TryGetValue(v.Substring(num + 1, num2 - num - 1), out key))
			{
				return false;
			}
			string b = v.Substring(num2 + 1, v.Length - num2 - 1);
			for (int i = 0; i < key.value.Count; i++)
			{
				string a = key.value[i].ToLowerInvariant();
				if (logic(a, b))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// For ordinary ids the result is FlexString's == between the already lowercased GetXStr
		/// values and a one-value FlexString of the lowercased v.
		/// </summary>
		public static bool IsEqualTo(uint prid, string v)
		{
			v = v.ToLowerInvariant();
			if (prid == 861u)
			{
				return ConditionChecks.IfTag(v, ConditionChecks._tag);
			}
			if (prid == 10017u)
			{
				return ConditionChecks.IfTag(v, ConditionChecks.CustomProperties);
			}
			if (prid != 10018u)
			{
				return ConditionChecks.GetXStr(prid) == new FlexString(v);
			}
			return ConditionChecks.IfTag(v, ConditionChecks._cAttr);
		}

		/// <summary>
		/// For tag ids this negates IfTag, so a missing key or a malformed v counts as not equal.
		/// </summary>
		public static bool IsNotEqualTo(uint prid, string v)
		{
			v = v.ToLowerInvariant();
			if (prid == 861u)
			{
				return !ConditionChecks.IfTag(v, ConditionChecks._tag);
			}
			if (prid == 10017u)
			{
				return !ConditionChecks.IfTag(v, ConditionChecks.CustomProperties);
			}
			if (prid != 10018u)
			{
				return ConditionChecks.GetXStr(prid) != new FlexString(v);
			}
			return !ConditionChecks.IfTag(v, ConditionChecks._cAttr);
		}

		/// <summary>
		/// Tag ids go through TestTag and need its three-slash form; other ids use
		/// FlexString.StartsWith on the GetXStr values.
		/// </summary>
		public static bool StartsWithValue(uint prid, string v)
		{
			bool l(string a, string b)
			{
				return a.StartsWith(b);
			}
			v = v.ToLowerInvariant();
			if (prid == 861u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks._tag);
			}
			if (prid == 10017u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks.CustomProperties);
			}
			if (prid == 10018u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks._cAttr);
			}
			return ConditionChecks.GetXStr(prid).StartsWith(v);
		}

		public static bool EndsWithValue(uint prid, string v)
		{
			bool l(string a, string b)
			{
				return a.EndsWith(b);
			}
			v = v.ToLowerInvariant();
			if (prid == 861u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks._tag);
			}
			if (prid == 10017u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks.CustomProperties);
			}
			if (prid == 10018u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks._cAttr);
			}
			return ConditionChecks.GetXStr(prid).EndsWith(v);
		}

		public static bool ContainsValue(uint prid, string v)
		{
			bool l(string a, string b)
			{
				return a.Contains(b);
			}
			v = v.ToLowerInvariant();
			if (prid == 861u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks._tag);
			}
			if (prid == 10017u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks.CustomProperties);
			}
			if (prid == 10018u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks._cAttr);
			}
			return ConditionChecks.GetXStr(prid).Contains(v);
		}

		/// <summary>
		/// For tag ids this holds when at least one value of the key lacks the text: values "ab"
		/// and "cd" with "a" give true. For other ids it negates FlexString.Contains.
		/// </summary>
		public static bool NotContainsValue(uint prid, string v)
		{
			bool l(string a, string b)
			{
				return !a.Contains(b);
			}
			v = v.ToLowerInvariant();
			if (prid == 861u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks._tag);
			}
			if (prid == 10017u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks.CustomProperties);
			}
			if (prid == 10018u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks._cAttr);
			}
			return !ConditionChecks.GetXStr(prid).Contains(v);
		}

		/// <summary>
		/// Tag ids compare each lowercased value with the lowercased v through FastWildcard; other
		/// ids use FlexString.IsMatch.
		/// </summary>
		public static bool MatchesWildcard(uint prid, string v)
		{
			bool l(string a, string b)
			{
				return FastWildcard.CompareWildcard(a,b);
			}
			v = v.ToLowerInvariant();
			if (prid == 861u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks._tag);
			}
			if (prid == 10017u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks.CustomProperties);
			}
			if (prid == 10018u)
			{
				return ConditionChecks.TestTag(v, new ConditionChecks.Logic(l), ConditionChecks._cAttr);
			}
			return ConditionChecks.GetXStr(prid).IsMatch(v);
		}

		/// <summary>
		/// Exact double equality; a null reading gives false, and the large negative fallback for
		/// other missing ids simply compares unequal.
		/// </summary>
		public static bool IsNumberEqual(uint prid, double v)
		{
			double? actual = ConditionChecks.GetInt(prid);
			double num = v;
			return actual.GetValueOrDefault() == num & actual != null;
		}

		/// <summary>
		/// A null reading returns false rather than true, so for missing ids 10007, 10008, 10009
		/// and 10019 this is not the negation of IsNumberEqual.
		/// </summary>
		public static bool IsNumberNotEqual(uint prid, double v)
		{
			double? actual = ConditionChecks.GetInt(prid);
			if (actual == null)
			{
				return false;
			}
			double? num = actual;
			double num2 = v;
			return !(num.GetValueOrDefault() == num2 & num != null);
		}

		public static bool IsNumberGreater(uint prid, double v)
		{
			double? actual = ConditionChecks.GetInt(prid);
			double num = v;
			return actual.GetValueOrDefault() > num & actual != null;
		}

		public static bool IsNumberLess(uint prid, double v)
		{
			double? actual = ConditionChecks.GetInt(prid);
			double num = v;
			return actual.GetValueOrDefault() < num & actual != null;
		}

		public static bool IsNumberGreaterOrEqual(uint prid, double v)
		{
			double? actual = ConditionChecks.GetInt(prid);
			double num = v;
			return actual.GetValueOrDefault() >= num & actual != null;
		}

		public static bool IsNumberLessOrEqual(uint prid, double v)
		{
			double? actual = ConditionChecks.GetInt(prid);
			double num = v;
			return actual.GetValueOrDefault() <= num & actual != null;
		}

		/// <summary>
		/// Unlike the double overload, values within 0.01 count as equal, so 2.995 matches "3". A
		/// null v returns false before parsing.
		/// </summary>
		public static bool IsNumberEqual(uint prid, string v)
		{
			double? actual = ConditionChecks.GetInt(prid);
			return v != null && Math.Abs(actual.Value - double.Parse(v)) < 0.01;
		}

		public static bool IsNumberNotEqual(uint prid, string v)
		{
			double? actual = ConditionChecks.GetInt(prid);
			if (actual == null)
			{
				return false;
			}
			double? num = actual;
			double num2 = double.Parse(v);
			return !(num.GetValueOrDefault() == num2 & num != null);
		}

		/// <summary>
		/// The string overloads parse v with double.Parse under the current culture, so unparsable
		/// text throws; the comparison then matches the double overloads.
		/// </summary>
		public static bool IsNumberGreater(uint prid, string v)
		{
			double? actual = ConditionChecks.GetInt(prid);
			double num = double.Parse(v);
			return actual.GetValueOrDefault() > num & actual != null;
		}

		public static bool IsNumberLess(uint prid, string v)
		{
			double? actual = ConditionChecks.GetInt(prid);
			double num = double.Parse(v);
			return actual.GetValueOrDefault() < num & actual != null;
		}

		public static bool IsNumberGreaterOrEqual(uint prid, string v)
		{
			double? actual = ConditionChecks.GetInt(prid);
			double num = double.Parse(v);
			return actual.GetValueOrDefault() >= num & actual != null;
		}

		public static bool IsNumberLessOrEqual(uint prid, string v)
		{
			double? actual = ConditionChecks.GetInt(prid);
			double num = double.Parse(v);
			return actual.GetValueOrDefault() <= num & actual != null;
		}

		/// <summary>
		/// Text that parses as a long is read as a Windows file time in UTC. Other text goes
		/// through DateTime.TryParse, and unparsable text yields DateTime.MinValue, so any present
		/// date counts as after it or equal to it.
		/// </summary>
		public static DateTime GetDateAnyway(string v)
		{
			long num = 0L;
			if (long.TryParse(v, out num))
			{
				return DateTime.FromFileTimeUtc(num);
			}
			DateTime result;
			DateTime.TryParse(v, out result);
			return result;
		}

		public static bool IsDateEqual(uint prid, string v)
		{
			DateTime dateAnyway = ConditionChecks.GetDateAnyway(v);
			DateTime? date = ConditionChecks.GetDate(prid);
			DateTime value = dateAnyway;
			return date != null && date.GetValueOrDefault() == value;
		}

		public static bool IsDateNotEqual(uint prid, string v)
		{
			DateTime? date = ConditionChecks.GetDate(prid);
			if (date == null)
			{
				return false;
			}
			DateTime dateAnyway = ConditionChecks.GetDateAnyway(v);
			DateTime? dt = date;
			DateTime d = dateAnyway;
			return dt == null || dt.GetValueOrDefault() != d;
		}

		public static bool IsDateAfter(uint prid, string v)
		{
			DateTime dateAnyway = ConditionChecks.GetDateAnyway(v);
			DateTime? date = ConditionChecks.GetDate(prid);
			DateTime value = dateAnyway;
			return date != null && date.GetValueOrDefault() > value;
		}

		public static bool IsDateBefore(uint prid, string v)
		{
			DateTime dateAnyway = ConditionChecks.GetDateAnyway(v);
			DateTime? date = ConditionChecks.GetDate(prid);
			DateTime value = dateAnyway;
			return date != null && date.GetValueOrDefault() < value;
		}

		public static bool IsDateOnOrAfter(uint prid, string v)
		{
			DateTime dateAnyway = ConditionChecks.GetDateAnyway(v);
			DateTime? date = ConditionChecks.GetDate(prid);
			DateTime value = dateAnyway;
			return date != null && date.GetValueOrDefault() >= value;
		}

		public static bool IsDateOnOrBefore(uint prid, string v)
		{
			DateTime dateAnyway = ConditionChecks.GetDateAnyway(v);
			DateTime? date = ConditionChecks.GetDate(prid);
			DateTime value = dateAnyway;
			return date != null && date.GetValueOrDefault() <= value;
		}

		/// <summary>
		/// Compares v with the reading for id 10006 truncated to long, so 42.9 counts as 42;
		/// cond_ex returns the opposite.
		/// </summary>
		public static bool cond_id(uint prid, long v)
		{
			return (long)ConditionChecks.GetInt(10006u).Value == v;
		}

		public static bool cond_ex(uint prid, long v)
		{
			return (long)ConditionChecks.GetInt(10006u).Value != v;
		}

		/// <summary>
		/// The first call sets ManualCalcDone and resets ManualCnt to 0; later calls return
		/// ManualCnt unchanged until ManualCalcDone is cleared.
		/// </summary>
		public static int DoCaclculation()
		{
			if (ConditionChecks.ManualCalcDone)
			{
				return ConditionChecks.ManualCnt;
			}
			ConditionChecks.ManualCalcDone = true;
			ConditionChecks.ManualCnt = 0;
			return ConditionChecks.ManualCnt;
		}

		/// <summary>
		/// Splits v on semicolons, keeping empty entries ("a;b;" gives "a", "b" and ""), and
		/// compares the whole list with the property's values by FlexString's ==. Unlike the
		/// single-value checks, v is not lowercased here, while GetXStr's values are.
		/// </summary>
		public static bool IsXStrEqualToList(uint prid, string v)
		{
			object[] items = v.Split(new[] { ';' }, StringSplitOptions.None);
			FlexString list = new FlexString(items);
			return ConditionChecks.GetXStr(prid) == list;
		}

		public static bool IsXStrNotEqualToList(uint prid, string v)
		{
			return !ConditionChecks.IsXStrEqualToList(prid, v);
		}
	}

}
