/*
 * Normalizes raw property values for the script engine. NormalizeProp, keyed by property name,
 * replaces '>' with backslashes in location-named values and rescales a few named numbers. It
 * wraps everything else in FlexNumber, FlexString or xDate. The two Manage overloads, keyed by
 * numeric id, are called from ConditionChecks: the double one scales numbers, and the FlexString
 * one rewrites location values through Loop and Location.
 */
using System;
using System.Dynamic;
using System.Globalization;
#nullable disable
namespace ScriptUtils
{
	/// <summary>
	/// PropertyManager is here  to provide initial normalization for
	/// text properties used by the script.
	/// Please don't add any other functions here. Only props
	/// </summary>
	public static class PropertyManager
	{
		private delegate string NAction(string s);

		public static object NormalizeProp(string v, object val)
		{

			// The name test ignores case but the exact "location" check does not, so "Location"
			// takes the '>' replacement path. A FlexString value is returned after ReplaceInAll;
			// other values are replaced on their text.
			if (CultureInfo.InvariantCulture.CompareInfo.IndexOf(v,"location",CompareOptions.OrdinalIgnoreCase) >= 0)
			{
				if (v == "location")
				{
					return XConverter.ToXStr(val);
				} else
				{ 
					if (val is FlexString x)
					{
						x.ReplaceInAll('>', '\\');
						return x;
					}
				}
				return XConverter.ToXStr(val.ToString().Replace('>', '\\'));
			}


			if (string.Equals(v, "backuprpo", StringComparison.InvariantCultureIgnoreCase) || string.Equals(v, "replicationrpo", StringComparison.InvariantCultureIgnoreCase))
			{
				// Converts to a number, divides by 60 and rounds up, so 125 becomes 3.
				double num = 0.0;
				if (val.GetType() == typeof(long))
				{
					num = (double)(new FlexNumber((long)val));
				}
				if (val.GetType() == typeof(int))
				{
					num = (double)(new FlexNumber((int)val));
				}
				if (val.GetType() == typeof(string))
				{
					double.TryParse(val.ToString(), out num);
					num = (double)new FlexNumber(Convert.ToInt64(val));
				}
				num /= 60.0;
				return new FlexNumber(Math.Ceiling(num));
			}
			if (string.Equals(v, "memory", StringComparison.InvariantCultureIgnoreCase) || 
				string.Equals(v, "memory_mb", StringComparison.InvariantCultureIgnoreCase) || 
				string.Equals(v, "capacity", StringComparison.InvariantCultureIgnoreCase) || 
				string.Equals(v, "freespace", StringComparison.InvariantCultureIgnoreCase) || 
				string.Equals(v, "usedspace", StringComparison.InvariantCultureIgnoreCase) || 
				string.Equals(v, "virtualdisksize", StringComparison.InvariantCultureIgnoreCase))
			{
				double num = 0.0;
				if (val.GetType() == typeof(long))
				{
					num = (double)(new FlexNumber((long)val));
				}
				if (val.GetType() == typeof(int))
				{
					num = (double)(new FlexNumber((int)val));
				}
				if (val.GetType() == typeof(string))
				{
					double.TryParse(val.ToString(), out num);
					num = (double)new FlexNumber(Convert.ToInt64(val));
				}
				// Every listed name except memory_mb is divided by 2^30, so 3221225472 becomes 3;
				// memory_mb passes through unscaled.
				if (!string.Equals(v, "memory_mb", StringComparison.InvariantCultureIgnoreCase))
				{
					num /= 1073741824.0;
				}
				return new FlexNumber(num);
			}
			if (val.GetType() == typeof(long))
			{
				return new FlexNumber((long)val);
			}
			if (val.GetType() == typeof(int))
			{
				return new FlexNumber((int)val);
			}
			// Doubles are truncated by the long cast, so 3.9 becomes 3.
			if (val.GetType() == typeof(double))
			{
				return new FlexNumber((long)(double)val);
			}
			if (val.GetType() == typeof(string))
			{
				return new FlexString(new object[]
				{
				val
				});
			}
			if (val.GetType() == typeof(DateTime))
			{
				return new xDate(val);
			}
			if (val.GetType() == typeof(xDate) || val.GetType() == typeof(FlexNumber) || val.GetType() == typeof(FlexString))
			{
				return val;
			}
			return new FlexString(new object[]
			{
			val
			});
		}

		/// <summary>
		/// The listed ids are divided by 2^30 and rounded to one decimal, so 1610612736 gives 1.5.
		/// Ids 10008 and 10009 are divided by 60 in single precision, so 90 gives 1.5.
		/// </summary>
		public static double Manage(double x, uint id)
		{
			if (id == 69U || id == 71U || id == 643U || id == 81U || id == 31U)
			{
				return Math.Round(x / 1073741824.0, 1);
			}
			if (id == 10008U || id == 10009U)
			{
				return (float)x / 60f;
			}
			return x;
		}

		/// <summary>
		/// Only ids 884 and 422 are rewritten, into a new FlexString; other values are returned as
		/// given.
		/// </summary>
		public static FlexString Manage(FlexString x, uint id)
		{
			if (id == 884U || id == 422U)
			{
				return Loop(Location, x);
			}
			return x;
		}

		private static FlexString Loop(NAction a, FlexString i)
		{
			FlexString result = new FlexString();
			foreach (string s in i.value)
			{
				result.Add(a(s));
			}
			return result;
		}

		/// <summary>
		/// Turns '&gt;' and '/' into doubled backslashes, trims backslashes at both ends and
		/// prefixes the fixed root unless the text already starts with it, ignoring case. "/a/b"
		/// thus loses its leading separator and gains the root; GetXStr later collapses the doubled
		/// backslashes.
		/// </summary>
		private static string Location(string s)
		{
			string text = "Virtual Infrastructure";
			string text2 = s.Replace(">", "\\\\").Replace("/", "\\\\").Trim(new char[] { '\\' }).Trim('\\');
			if (!text2.StartsWith(text, StringComparison.OrdinalIgnoreCase))
			{
				return text + "\\" + text2;
			}
			return text2;
		}

		private static FlexString NormalizeLocation(FlexString i)
		{
			string text = "Virtual Infrastructure";
			FlexString result = new FlexString();
			foreach (string s in i.value)
			{
				string text2 = new BulkString(s, false).Replace('>', '\\').Trim('\\').ToString();
				if (!text2.StartsWith(text, StringComparison.OrdinalIgnoreCase))
				{
					result.Add(text + "\\" + text2);
				}
				else
				{
					result.Add(text2);
				}
			}
			return result;
		}
	}
}
