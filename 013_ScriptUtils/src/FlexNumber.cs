/*
 * Wraps a double so script values can be mixed with strings, FlexString values and plain numbers
 * through overloaded operators. Arithmetic between numbers works on the double directly.
 * Comparisons and arithmetic with text first try to parse the text as a number, and otherwise fall
 * back to FlexString rules applied to the number's one-decimal text from ToString. Operators that
 * mix a number with text return object, so callers may get a FlexNumber, a FlexString or a plain
 * string back. Truth tests treat values within 0.05 of zero as false.
 */
using System;
namespace ScriptUtils;
public class FlexNumber
{
    /// <summary>
    /// Public and mutable, and every operator reads it directly; the purely numeric arithmetic
    /// operators build new instances instead of changing it.
    /// </summary>
    public double value;
    public FlexNumber(double x)
    {
        value = x;
    }
    public FlexNumber(long x)
    {
        value = x;
    }
    public FlexNumber(int x)
    {
        value = x;
    }
    /// <summary>
    /// The type checks are independent ifs, so a boxed value of any other type, such as a float, a
    /// decimal or a string, leaves value at 0, and so does null.
    /// </summary>
    public FlexNumber(object x)
    {
        if (x is long)
        {
            value = (long)x;
        }
        if (x is int)
        {
            value = (int)x;
        }
        if (x is double)
        {
            value = (double)x;
        }
        if (x is FlexNumber)
        {
            value = ((FlexNumber)x).value;
        }
    }
    public FlexNumber(FlexNumber x)
    {
        value = x.value;
    }
    /// <summary>
    /// Lets a FlexNumber flow into Math calls and double arithmetic without an explicit cast.
    /// </summary>
    public static implicit operator double(FlexNumber v)
    {
        return v.value;
    }
    public static implicit operator FlexNumber(long v)
    {
        return new FlexNumber(v);
    }
    public static implicit operator FlexNumber(double v)
    {
        return new FlexNumber(v);
    }
    public static implicit operator FlexNumber(int v)
    {
        return new FlexNumber(v);
    }
    /// <summary>
    /// A tolerance test rather than an exact zero test: 0.04 and -0.05 are false, while 0.06 and -1
    /// are true.
    /// </summary>
    public static implicit operator bool(FlexNumber v)
    {
        return Math.Abs(v.value) > 0.05;
    }
    /// <summary>
    /// Rounds to one decimal with Math.Round's default round-half-to-even and formats with the
    /// current culture, so 2.46 gives "2.5" and 3.0 gives "3". Most text comparisons and
    /// concatenations in this class use this rounded form.
    /// </summary>
    public override string ToString()
    {
        return Math.Round(value, 1).ToString();
    }
    /// <summary>
    /// Despite the name, it returns a double without truncation. A FlexString is read from its
    /// first alternative, whereas FlexString.ToString gives the last. Text goes through
    /// double.Parse, which throws on non-numeric input, so "abc" fails here while "2.5" returns
    /// 2.5.
    /// </summary>
    public static double GetInt(object o)
    {
        if (o is FlexNumber)
        {
            return ((FlexNumber)o).value;
        }
        if (o is FlexString)
        {
            return double.Parse(((FlexString)o).value[0]);
        }
        if (o is string)
        {
            return double.Parse(o.ToString());
        }
        if (o is long)
        {
            return (long)o;
        }
        if (o is int)
        {
            return (int)o;
        }
        if (o is double)
        {
            return (double)o;
        }
        throw new Exception("type is " + o.GetType()?.ToString());
    }
    /// <summary>
    /// Only text that int.TryParse accepts is compared numerically, e.g. x = 2.7 against "3" gives
    /// true. "2.5" is not an int, so it takes the FlexString text path along with words.
    /// </summary>
    public static bool operator <(FlexNumber x, string y)
    {
        if (int.TryParse(y, out var r))
        {
            return x.value < (double)r;
        }
        return (new FlexString(x) < new FlexString(y)) ? true : false;
    }
    public static bool operator <=(FlexNumber x, string y)
    {
        if (int.TryParse(y, out var r))
        {
            return x.value <= (double)r;
        }
        return (new FlexString(x) <= new FlexString(y)) ? true : false;
    }
    /// <summary>
    /// Defined as the negation of &lt;=, so whenever x is loosely equal to y as text, &gt; is
    /// false.
    /// </summary>
    public static bool operator >(FlexNumber x, string y)
    {
        return !(x <= y);
    }
    public static bool operator >=(FlexNumber x, string y)
    {
        return !(x < y);
    }
    /// <summary>
    /// Integer text matches within 0.01, so 4.004 equals "4" while 4.02 does not. Any other text is
    /// compared as FlexStrings, using x's one-decimal form.
    /// </summary>
    public static bool operator ==(FlexNumber x, string y)
    {
        if ((object)x == null && y == null)
        {
            return true;
        }
        if (int.TryParse(y, out var r))
        {
            return Math.Abs(x.value - (double)r) < 0.01;
        }
        return ((x.ToXStr() == y.ToXStr()) ? true : false);
    }
    /// <summary>
    /// Exact double comparison with no tolerance, unlike the 0.01 window used against integer text.
    /// </summary>
    public static bool operator !=(FlexNumber x, FlexNumber y)
    {
        return !(x.value == y.value);
    }
    public static bool operator ==(FlexNumber x, FlexNumber y)
    {
        return x.value == y.value;
    }
    public static bool operator <(FlexNumber x, FlexNumber y)
    {
        return x.value < y.value;
    }
    public static bool operator >(FlexNumber x, FlexNumber y)
    {
        return x.value > y.value;
    }
    public static bool operator <=(FlexNumber x, FlexNumber y)
    {
        return x.value <= y.value;
    }
    public static bool operator >=(FlexNumber x, FlexNumber y)
    {
        return x.value >= y.value;
    }
    /// <summary>
    /// Comparisons between a FlexString and a FlexNumber, and the ordering operators between a
    /// string and a FlexNumber, turn the number into a one-value FlexString of its one-decimal text
    /// and apply FlexString rules, so FlexString("3") equals 3.0.
    /// </summary>
    public static bool operator !=(FlexString x, FlexNumber y)
    {
        return (x != new FlexString(y)) ? true : false;
    }
    public static bool operator ==(FlexString x, FlexNumber y)
    {
        return (x == new FlexString(y)) ? true : false;
    }
    public static bool operator <(FlexString x, FlexNumber y)
    {
        return (x < new FlexString(y)) ? true : false;
    }
    public static bool operator <(string x, FlexNumber y)
    {
        return (new FlexString(x) < new FlexString(y)) ? true : false;
    }
    public static bool operator >(FlexString x, FlexNumber y)
    {
        return (x > new FlexString(y)) ? true : false;
    }
    public static bool operator >(string x, FlexNumber y)
    {
        return (new FlexString(x) > new FlexString(y)) ? true : false;
    }
    public static bool operator <=(FlexString x, FlexNumber y)
    {
        return (x <= new FlexString(y)) ? true : false;
    }
    public static bool operator <=(string x, FlexNumber y)
    {
        return (new FlexString(x) <= new FlexString(y)) ? true : false;
    }
    public static bool operator >=(FlexString x, FlexNumber y)
    {
        return (x >= new FlexString(y)) ? true : false;
    }
    public static bool operator >=(string x, FlexNumber y)
    {
        return (new FlexString(x) >= new FlexString(y)) ? true : false;
    }
    public static bool operator !=(FlexNumber x, FlexString y)
    {
        return new FlexString(x) != new FlexString(y) ? true : false;
    }
    public static bool operator ==(FlexNumber x, FlexString y)
    {
        return (new FlexString(x) == y) ? true : false;
    }
    public static bool operator <(FlexNumber x, FlexString y)
    {
        return (new FlexString(x) < y) ? true : false;
    }
    public static bool operator >(FlexNumber x, FlexString y)
    {
        return (new FlexString(x) > y) ? true : false;
    }
    public static bool operator <=(FlexNumber x, FlexString y)
    {
        return (new FlexString(x) <= y) ? true : false;
    }
    public static bool operator >=(FlexNumber x, FlexString y)
    {
        return (new FlexString(x) >= y) ? true : false;
    }
    /// <summary>
    /// Numeric arithmetic follows IEEE double rules, so dividing by zero yields infinity or NaN
    /// instead of throwing.
    /// </summary>
    public static FlexNumber operator +(FlexNumber x, FlexNumber y)
    {
        return new FlexNumber(x.value + y.value);
    }
    public static FlexNumber operator -(FlexNumber x, FlexNumber y)
    {
        return new FlexNumber(x.value - y.value);
    }
    public static FlexNumber operator *(FlexNumber x, FlexNumber y)
    {
        return new FlexNumber(x.value * y.value);
    }
    public static FlexNumber operator /(FlexNumber x, FlexNumber y)
    {
        return new FlexNumber(x.value / y.value);
    }
    /// <summary>
    /// long operands are widened to double, which loses precision above 2^53.
    /// </summary>
    public static FlexNumber operator +(FlexNumber x, long y)
    {
        return new FlexNumber(x.value + (double)y);
    }
    public static FlexNumber operator -(FlexNumber x, long y)
    {
        return new FlexNumber(x.value - (double)y);
    }
    public static FlexNumber operator *(FlexNumber x, long y)
    {
        return new FlexNumber(x.value * (double)y);
    }
    public static FlexNumber operator /(FlexNumber x, long y)
    {
        return new FlexNumber(x.value / (double)y);
    }
    public static FlexNumber operator +(long x, FlexNumber y)
    {
        return new FlexNumber((double)x + y.value);
    }
    public static FlexNumber operator -(long x, FlexNumber y)
    {
        return new FlexNumber((double)x - y.value);
    }
    public static FlexNumber operator *(long x, FlexNumber y)
    {
        return new FlexNumber((double)x * y.value);
    }
    public static FlexNumber operator /(long x, FlexNumber y)
    {
        return new FlexNumber((double)x / y.value);
    }
    public static FlexNumber operator +(FlexNumber x, double y)
    {
        return new FlexNumber(x.value + y);
    }
    public static FlexNumber operator -(FlexNumber x, double y)
    {
        return new FlexNumber(x.value - y);
    }
    public static FlexNumber operator *(FlexNumber x, double y)
    {
        return new FlexNumber(x.value * y);
    }
    public static FlexNumber operator /(FlexNumber x, double y)
    {
        return new FlexNumber(x.value / y);
    }
    public static FlexNumber operator +(double x, FlexNumber y)
    {
        return new FlexNumber(x + y.value);
    }
    public static FlexNumber operator -(double x, FlexNumber y)
    {
        return new FlexNumber(x - y.value);
    }
    public static FlexNumber operator *(double x, FlexNumber y)
    {
        return new FlexNumber(x * y.value);
    }
    public static FlexNumber operator /(double x, FlexNumber y)
    {
        return new FlexNumber(x / y.value);
    }
    /// <summary>
    /// Parses y's last alternative (its ToString) as a double. On success the sum is numeric, e.g.
    /// 2 + "3" gives 5. Otherwise the texts are joined, e.g. 2 + "a" gives FlexString "2a", using
    /// only that last alternative of y.
    /// </summary>
    public static object operator +(FlexNumber x, FlexString y)
    {
        if (double.TryParse(y.ToString(), out var r))
        {
            return new FlexNumber(x.value + r);
        }
        return new FlexString(x.ToString() + y.ToString());
    }
    public static object operator +(FlexString x, FlexNumber y)
    {
        if (double.TryParse(x.ToString(), out var r))
        {
            return new FlexNumber(y.value + r);
        }
        return new FlexString(x.ToString() + y.ToString());
    }
    /// <summary>
    /// Only integer text is subtracted. Anything else, including "2.5", returns x itself unchanged,
    /// so 10 - "2.5" is 10; * and / below follow the same rule.
    /// </summary>
    public static object operator -(FlexNumber x, FlexString y)
    {
        if (int.TryParse(y.ToString(), out var r))
        {
            return new FlexNumber(x.value - (double)r);
        }
        return x;
    }
    /// <summary>
    /// With the text on the left, any double parses, but unparsable text yields string.Empty, so
    /// the result may be a FlexNumber or a plain string.
    /// </summary>
    public static object operator -(FlexString x, FlexNumber y)
    {
        if (double.TryParse(x.ToString(), out var r))
        {
            return new FlexNumber(r - y.value);
        }
        return string.Empty;
    }
    public static object operator *(FlexNumber x, FlexString y)
    {
        if (int.TryParse(y.ToString(), out var r))
        {
            return new FlexNumber(x.value * (double)r);
        }
        return x;
    }
    /// <summary>
    /// Unparsable text returns the number y unchanged, not the empty string that - and / give.
    /// </summary>
    public static object operator *(FlexString x, FlexNumber y)
    {
        if (double.TryParse(x.ToString(), out var r))
        {
            return new FlexNumber(r * y.value);
        }
        return y;
    }
    public static object operator /(FlexNumber x, FlexString y)
    {
        if (int.TryParse(y.ToString(), out var r))
        {
            return new FlexNumber(x.value / (double)r);
        }
        return x;
    }
    public static object operator /(FlexString x, FlexNumber y)
    {
        if (double.TryParse(x.ToString(), out var r))
        {
            return new FlexNumber(r / y.value);
        }
        return string.Empty;
    }
    /// <summary>
    /// Same rules as the FlexString overload, with the string itself in place of a last
    /// alternative.
    /// </summary>
    public static object operator +(FlexNumber x, string y)
    {
        if (double.TryParse(y, out var r))
        {
            return new FlexNumber(x.value + r);
        }
        return new FlexString(x.ToString() + y);
    }
    public static object operator +(string x, FlexNumber y)
    {
        if (double.TryParse(x, out var r))
        {
            return new FlexNumber(y.value + r);
        }
        return new FlexString(x.ToString() + y.ToString());
    }
    /// <summary>
    /// Null or empty text leaves x as it is; as with FlexString, only integer text is applied.
    /// </summary>
    public static object operator -(FlexNumber x, string y)
    {
        if (string.IsNullOrEmpty(y))
        {
            return 	x;
        }
        if (int.TryParse(y, out var r))
        {
            return new FlexNumber(x.value - (double)r);
        }
        return x;
    }
    /// <summary>
    /// Empty text on the left returns y itself, so "" - 5 gives 5, not -5.
    /// </summary>
    public static object operator -(string x, FlexNumber y)
    {
        if (string.IsNullOrEmpty(x))
        {
            return y;
        }
        if (double.TryParse(x, out var r))
        {
            return new FlexNumber(r - y.value);
        }
        return string.Empty;
    }
    public static object operator *(FlexNumber x, string y)
    {
        if (string.IsNullOrEmpty(y))
        {
            return x;
        }
        if (int.TryParse(y, out var r))
        {
            return new FlexNumber(x.value * (double)r);
        }
        return x;
    }
    public static object operator *(string x, FlexNumber y)
    {
        if (string.IsNullOrEmpty(x))
        {
            return y;
        }
        if (double.TryParse(x, out var r))
        {
            return new FlexNumber(r * y.value);
        }
        return y;
    }
    public static object operator /(FlexNumber x, string y)
    {
        if (string.IsNullOrEmpty(y))
        {
            return x;
        }
        if (int.TryParse(y, out var r))
        {
            return new FlexNumber(x.value / (double)r);
        }
        return x;
    }
    /// <summary>
    /// Empty or unparsable text yields string.Empty; numeric text divides as doubles.
    /// </summary>
    public static object operator /(string x, FlexNumber y)
    {
        if (string.IsNullOrEmpty(x))
        {
            return string.Empty;
        }
        if (double.TryParse(x, out var r))
        {
            return new FlexNumber(r / y.value);
        }
        return string.Empty;
    }
    /// <summary>
    /// Compares against the unrounded double.ToString text, not the one-decimal form, so "2.5"
    /// equals 2.5, but "2.50" does not, nor does "2.5" against 2.46. Null or empty text is never
    /// equal.
    /// </summary>
    public static bool operator ==(string x, FlexNumber y)
    {
        if (string.IsNullOrEmpty(x))
        {
			return false;
        }
        return x == y.value.ToString();
    }
    /// <summary>
    /// Two nulls count as equal. Otherwise empty text is always unequal, and other text is compared
    /// with the unrounded double.ToString form.
    /// </summary>
    public static bool operator !=(string x, FlexNumber y)
    {
        if (x == null && (object)y == null)
        {
            return false;
        }
        if (string.IsNullOrEmpty(x))
        {
			return true;
        }
        return x != y.value.ToString();
    }
    /// <summary>
    /// Null or empty text is reported unequal. Other text negates ==(FlexNumber, string), so its
    /// integer tolerance and FlexString fallback apply here too.
    /// </summary>
    public static bool operator !=(FlexNumber x, string y)
    {
        if (string.IsNullOrEmpty(y))
        {
            return true;
        }
        return !(x == y);
    }
}
