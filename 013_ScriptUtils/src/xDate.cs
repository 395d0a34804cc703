/*
 * Wraps a DateTime truncated to the whole hour for use alongside FlexNumber and FlexString. It can
 * be built from a file-time number, a DateTime, another xDate, or an object holding one of these
 * or a parseable string. Comparisons with xDate or DateTime use the stored value, while those
 * against FlexNumber or FlexString return fixed answers that rank the date above the other operand
 * and never equal it. The + operators join short-date text with the other operand's text through
 * XConverter.ToXStr, and conversion to bool is false only for DateTime.MinValue.
 */
using System;

namespace ScriptUtils
{
	public class xDate
	{
		/// <summary>
		/// Dates earlier than this are left out of the text when an xDate is added to a FlexNumber.
		/// </summary>
		public static DateTime MinValue = new DateTime(1981,9,27);
		public DateTime Date;

		/// <summary>
		/// Drops minutes and finer parts, so 14:37:12 becomes 14:00:00; the new DateTime has Kind
		/// Unspecified.
		/// </summary>
		private static DateTime Trunc(DateTime d)
		{
			return new DateTime(d.Year, d.Month, d.Day, d.Hour, 0, 0);
		}
		
		public override string ToString()
		{
			return this.Date.ToShortDateString();
		}

		public xDate(FlexNumber d)
		{
			// The number is read as a Windows file time in 100-nanosecond ticks and converted to
			// local time before truncation.
			Date = DateTime.FromFileTime((long)d.value);
			Date = Trunc(Date);
		}
		public xDate(int d)
		{
			// An int covers at most about 214.7 seconds of file time, and DateTime.FromFileTime
			// throws ArgumentOutOfRangeException for a negative value.
			Date = DateTime.FromFileTime(d);
			Date = Trunc(Date);
		}

		public xDate(DateTime d)
		{
			Date = d;
			Date = Trunc(Date);
		}
		public xDate(xDate d)
		{
			Date = d.Date;
			Date = Trunc(Date);
		}
		public xDate(object d)
		{
			// Starts at DateTime.MinValue, which stays for null or any other type; a failed
			// TryParse also leaves the default value, so such dates convert to false.
			Date = DateTime.MinValue;
			if(d is DateTime)
				Date = (DateTime)d;
			if(d is xDate)
				Date = ((xDate)d).Date;
			if(d is string)
				DateTime.TryParse((string)d, out Date);
			Date = Trunc(Date);
		}

		public static bool operator <= (xDate x, xDate y)
		{
			return x.Date <= y.Date;
		}
		public static bool operator >= (xDate x, xDate y)
		{
			return x.Date >= y.Date;
		}
		public static bool operator < (xDate x, xDate y)
		{
			return x.Date < y.Date;
		}
		public static bool operator > (xDate x, xDate y)
		{
			return x.Date >y.Date;
		}
		public static bool operator == (xDate x, xDate y)
		{
			// Compares only the calendar day, so 10:00 and 15:00 on the same day are equal here
			// even though < between them is true.
			return x.Date.Day==y.Date.Day && x.Date.Month==y.Date.Month && x.Date.Year==y.Date.Year;
		}
		public static bool operator != (xDate x, xDate y)
		{
			return !(x == y);
		}
		
		public static bool operator <= (xDate x, DateTime y)
		{
			return x.Date <= y;
		}
		public static bool operator >= (xDate x, DateTime y)
		{
			return x.Date >= y;
		}
		public static bool operator < (xDate x, DateTime y)
		{
			return x.Date < y;
		}
		public static bool operator > (xDate x, DateTime y)
		{
			return x.Date >y;
		}
		public static bool operator == (xDate x, DateTime y)
		{
			// Compares the full value; the DateTime side is not truncated, so one with non-zero
			// minutes never equals an xDate.
			return x.Date == y;
		}
		public static bool operator != (xDate x, DateTime y)
		{
			return !(x == y);
		}
		
		public static bool operator <= (DateTime x, xDate y)
		{
			return x <= y.Date;
		}
		public static bool operator >= (DateTime x, xDate y)
		{
			return x >= y.Date;
		}
		public static bool operator < (DateTime x, xDate y)
		{
			return x < y.Date;
		}
		public static bool operator > (DateTime x, xDate y)
		{
			return x >y.Date;
		}
		public static bool operator == (DateTime x, xDate y)
		{
			return x == y.Date;
		}
		public static bool operator != (DateTime x, xDate y)
		{
			return x != y.Date;
		}

		/// <summary>
		/// This and the following FlexNumber operators ignore both values: a date is always greater
		/// than a number and never equal to it.
		/// </summary>
		public static bool operator >(xDate x, FlexNumber y)
		{
			return true;
		}

		public static bool operator >(FlexNumber x, xDate y)
		{
			return false;
		}

		public static bool operator <(xDate x, FlexNumber y)
		{
			return false;
		}

		public static bool operator <(FlexNumber x, xDate y)
		{
			return true;
		}

		public static bool operator >=(xDate x, FlexNumber y)
		{
			return true;
		}

		public static bool operator >=(FlexNumber x, xDate y)
		{
			return false;
		}

		public static bool operator <=(xDate x, FlexNumber y)
		{
			return false;
		}

		public static bool operator <=(FlexNumber x, xDate y)
		{
			return true;
		}

		public static bool operator ==(xDate x, FlexNumber y)
		{
			return false;
		}

		public static bool operator !=(xDate x, FlexNumber y)
		{
			return true;
		}

		public static bool operator ==(FlexNumber x, xDate y)
		{
			return false;
		}

		public static bool operator !=(FlexNumber x, xDate y)
		{
			return true;
		}


		/// <summary>
		/// FlexString comparisons follow the same fixed order, with the date always ranked above
		/// the string.
		/// </summary>
		public static bool operator !=(FlexString x, xDate y)
		{
			return true;
		}
		
		public static bool operator ==(FlexString x, xDate y)
		{
			return false;
		}
		
		public static bool operator >(FlexString x, xDate y)
		{
			return false;
		}
		
		public static bool operator <(FlexString x, xDate y)
		{
			return true;
		}
		
		public static bool operator >=(FlexString x, xDate y)
		{
			return false;
		}

		public static bool operator <=(FlexString x, xDate y)
		{
			return true;
		}

		public static bool operator !=(xDate x, FlexString y)
		{
			return true;
		}

		public static bool operator ==(xDate x, FlexString y)
		{
			return false;
		}

		public static bool operator >(xDate x, FlexString y)
		{
			return true;
		}

		public static bool operator <(xDate x, FlexString y)
		{
			return false;
		}

		public static bool operator >=(xDate x, FlexString y)
		{
			return true;
		}

		public static bool operator <=(xDate x, FlexString y)
		{
			return false;
		}

		public static FlexString operator + (xDate y, FlexString x)
		{
			return XConverter.ToXStr(y.Date.ToShortDateString() + x.ToString());
		}
		public static FlexString operator + (FlexString x, xDate y)
		{
			return XConverter.ToXStr(x.ToString()+y.Date.ToShortDateString());
		}
		
		public static FlexString operator + (xDate y, xDate x)
		{
			return XConverter.ToXStr(y.Date.ToShortDateString()+x.Date.ToShortDateString());
		}
		public static FlexString operator + (xDate y, FlexNumber x)
		{
			// A date before MinValue, such as the default left by a failed parse, contributes
			// nothing, leaving only the number's text.
			if(y.Date < MinValue) 
				return XConverter.ToXStr(x.ToString());
			return XConverter.ToXStr(y.Date.ToShortDateString()+x.ToString());
		}
		public static FlexString operator + (FlexNumber y, xDate x)
		{
			if(x.Date < MinValue)
				return XConverter.ToXStr(y.ToString());
			return XConverter.ToXStr(y.ToString()+x.Date.ToShortDateString());
		}
		public static implicit operator bool(xDate v)
		{
			if(v.Date == DateTime.MinValue)
				return false;
			return true;
		}
	}
}
