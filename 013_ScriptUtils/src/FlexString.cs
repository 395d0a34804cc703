/*
 * Holds one or more alternative text values and gives them script-style comparison, matching and
 * concatenation. Values enter through the constructors, which flatten nested FlexStrings, and
 * through Add, which skips values already present. Tests such as StartsWith and IsMatchRe succeed
 * when any alternative passes, while ToString exposes only the last alternative. Comparisons try
 * date parsing, then integer parsing, when each side holds one value, and otherwise fall back to
 * case-insensitive text over all pairs. Concatenation prefixes, appends or crosses alternatives.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
namespace ScriptUtils;

public class FlexString
{
    /// <summary>
    /// Each instance creates its own StringOrList, and the constructors copy entries into it rather
    /// than sharing another instance's.
    /// </summary>
    public StringOrList value = new StringOrList();

    /// <summary>
    /// Flattens nested FlexStrings, so new FlexString(a, "x") holds all of a's alternatives
    /// followed by "x". Any other argument is added through its ToString, so a FlexNumber
    /// contributes its one-decimal text.
    /// </summary>
    public FlexString(params object[] list)
    {
        object[] array = list;
        foreach (object str in array)
        {
            if (str is FlexString)
            {
                value.AddRange(((FlexString)str).value);
            }
            else
            {
                value.Add(str.ToString());
            }
        }
    }

    public FlexString(FlexString x)
    {
        value.AddRange(x.value);
    }

    public FlexString(string x)
    {
        value.Add(x);
    }

    /// <summary>
    /// Replaces the character in m_String and, when m_List is not null, in every entry of m_List,
    /// building a fresh list rather than editing entries in place.
    /// </summary>
    public void ReplaceInAll(char x, char y)
    {
        value.m_String = value.m_String.Replace(x, y);
        if (value.m_List != null)
        {
            List<string> lst = new List<string>();
            for (int i = 0; i < value.m_List.Count; i++)
            {
                lst.Add(value.m_List[i].Replace(x, y));
            }
            value.m_List = lst;
        }
    }

    /// <summary>
    /// Case-insensitive under the invariant culture, and true if any alternative starts with s;
    /// EndsWith below works the same way.
    /// </summary>
    public bool StartsWith(string s)
    {
        return value.Any((string v) => v.StartsWith(s, StringComparison.InvariantCultureIgnoreCase));
    }

    public bool EndsWith(string s)
    {
        return value.Any((string v) => v.EndsWith(s, StringComparison.InvariantCultureIgnoreCase));
    }

    /// <summary>
    /// Unlike StartsWith and EndsWith, this uses string.Contains, which is ordinal and
    /// case-sensitive.
    /// </summary>
    public bool Contains(string s)
    {
        return value.Any((string v) => v.Contains(s));
    }

    /// <summary>
    /// The pattern is compiled on every call and matched case-insensitively against each
    /// alternative. An invalid pattern makes the Regex constructor throw ArgumentException.
    /// </summary>
    public bool IsMatchRe(string re)
    {
        Regex regex = new Regex(re, RegexOptions.IgnoreCase);
        return value.Any((string v) => regex.IsMatch(v));
    }

    /// <summary>
    /// Passes each alternative as the text and re as the wildcard pattern to
    /// FastWildcard.CompareWildcard.
    /// </summary>
    public bool IsMatch(string re)
    {
        return value.Any((string v) => FastWildcard.CompareWildcard(v, re));
    }

    /// <summary>
    /// Only the last alternative is returned, so {"a","b"} prints "b". FlexNumber's mixed
    /// arithmetic parses this form.
    /// </summary>
    public override string ToString()
    {
        if (value.Count == 0)
        {
            return string.Empty;
        }
        return value[value.Count - 1];
    }

    /// <summary>
    /// Keeps alternatives distinct: a value already in the list is not added again.
    /// </summary>
    public void Add(string v)
    {
        if (!value.Contains(v))
        {
            value.Add(v);
        }
    }

    /// <summary>
    /// Each value is checked against the growing list, so duplicates inside v also collapse to one
    /// entry.
    /// </summary>
    public void Add(FlexString v)
    {
        foreach (string val in v.value)
        {
            if (!value.Contains(val))
            {
                value.Add(val);
            }
        }
    }

    /// <summary>
    /// Returns false for strings equal but for case, as &lt; does between FlexStrings.
    /// </summary>
    protected static bool IsLessIgnoreCase(string x, string y)
    {
        if (string.Compare(x, y, StringComparison.InvariantCultureIgnoreCase) < 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Two empty sets are equal, and an empty set never equals a non-empty one. Single values that
    /// both parse as dates, or else as integers, return that comparison without the text test.
    /// Otherwise any case-insensitive matching pair counts, e.g. {"a","b"} equals {"B"}.
    /// </summary>
    protected static bool IsLooselyEqual(FlexString x, FlexString y)
    {
        if (x.value.Count == 0 && y.value.Count == x.value.Count)
        {
            return true;
        }

        if (x.value.Count == 1 && y.value.Count == 1)
        {
            if (DateTime.TryParse(x.value[0], out var v) && DateTime.TryParse(y.value[0], out var v2))
            {
                return v == v2;
            }

            if (int.TryParse(x.value[0], out int i) &&
                int.TryParse(y.value[0], out int i2))
            {
                return i == i2;
            }
                
        }
        foreach (string xv in x.value)
        {
            foreach (string yv in y.value)
            {
                if (string.Compare(xv, yv, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Each of these nine operators ignores both operands and returns a new FlexString holding one
    /// empty string.
    /// </summary>
    public static FlexString operator *(FlexString x, FlexString y)
    {
        return XConverter.ToXStr(string.Empty);
    }

    public static FlexString operator /(FlexString x, FlexString y)
    {
        return XConverter.ToXStr(string.Empty);
    }

    public static FlexString operator -(FlexString x, FlexString y)
    {
        return XConverter.ToXStr(string.Empty);
    }

    public static FlexString operator *(string x, FlexString y)
    {
        return XConverter.ToXStr(string.Empty);
    }

    public static FlexString operator /(string x, FlexString y)
    {
        return XConverter.ToXStr(string.Empty);
    }

    public static FlexString operator -(string x, FlexString y)
    {
        return XConverter.ToXStr(string.Empty);
    }

    public static FlexString operator *(FlexString x, string y)
    {
        return XConverter.ToXStr(string.Empty);
    }

    public static FlexString operator /(FlexString x, string y)
    {
        return XConverter.ToXStr(string.Empty);
    }

    public static FlexString operator -(FlexString x, string y)
    {
        return XConverter.ToXStr(string.Empty);
    }    

    /// <summary>
    /// Date then integer rules apply only when each side has exactly one alternative. Otherwise
    /// true if any pair orders x before y.
    /// </summary>
    public static bool operator <(FlexString x, FlexString y)
    {
        if (x.value.Count == 1 && y.value.Count == 1)
        {
            if (DateTime.TryParse(x.value[0], out DateTime d) && DateTime.TryParse(y.value[0], out DateTime d2))
            {
                return d < d2;
            }

            if (int.TryParse(x.value[0], out int i) &&
                int.TryParse(y.value[0], out int i2))
            {
                return i < i2;
            }
            
        }
        // E.g. {"b","z"} < {"c"} is true because "b" orders before "c", even though "z" does not.
        foreach (string xv in x.value)
        {
            foreach (string yv in y.value)
            {
                if (IsLessIgnoreCase(xv, yv))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// With the text fallback, x &gt; y and x &lt; y can both be true, e.g. for several alternatives.
    /// </summary>
    public static bool operator >(FlexString x, FlexString y)
    {
        return y < x;
    }

    /// <summary>
    /// Loose equality is tried first, so two empty FlexStrings are &lt;= each other even though
    /// &lt; between them is false.
    /// </summary>
    public static bool operator <=(FlexString x, FlexString y)
    {
        return IsLooselyEqual(x, y) || x < y;
    }

    public static bool operator >=(FlexString x, FlexString y)
    {
        return IsLooselyEqual(x, y) || x > y;
    }

    public static bool operator !=(FlexString x, FlexString y)
    {
        return !IsLooselyEqual(x, y);
    }

    public static bool operator ==(FlexString x, FlexString y)
    {
        return IsLooselyEqual(x, y);
    }

    /// <summary>
    /// Each string overload wraps the string as a one-value FlexString and defers to the FlexString
    /// operator.
    /// </summary>
    public static bool operator <(string x, FlexString y)
    {
        return x.ToXStr() < y;
    }

    public static bool operator >(string x, FlexString y)
    {
        return x.ToXStr() > y;
    }

    public static bool operator <(FlexString x, string y)
    {
        return x < y.ToXStr();
    }

    public static bool operator >(FlexString x, string y)
    {
        return x > y.ToXStr();
    }

    public static bool operator <=(FlexString x, string y)
    {
        return x <= y.ToXStr();
    }

    public static bool operator >=(FlexString x, string y)
    {
        return x >= y.ToXStr();
    }

    public static bool operator <=(string x, FlexString y)
    {
        return x.ToXStr() <= y;
    }

    public static bool operator >=(string x, FlexString y)
    {
        return x.ToXStr() >= y;
    }

    public static bool operator !=(string x, FlexString y)
    {
        return x.ToXStr() != y;
    }

    public static bool operator ==(string x, FlexString y)
    {
        return x.ToXStr() == y;
    }

    public static bool operator !=(FlexString x, string y)
    {
        return x != y.ToXStr();
    }

    public static bool operator ==(FlexString x, string y)
    {
        return x == y.ToXStr();
    }

    /// <summary>
    /// The double is rounded to one decimal first, e.g. 2.46 + {"a","b"} gives {"2.5a","2.5b"}.
    /// </summary>
    public static FlexString operator +(double x, FlexString y)
    {
        return Math.Round(x, 1).ToString() + y;
    }

    public static FlexString operator +(FlexString y, double x)
    {
        string s = Math.Round(x, 1).ToString();
        return y + s;
    }

    /// <summary>
    /// Works on a copy; a itself is left as it was.
    /// </summary>
    public static FlexString operator +(string x, FlexString a)
    {
        FlexString y = new FlexString(a);
        for (int i = 0; i < y.value.Count; i++)
        {
            string yy = y.value[i];
            y.value[i] = x.ToString() + yy;
        }
        return y;
    }

    public static FlexString operator +(FlexString a, string x)
    {
        FlexString y = new FlexString(a);
        for (int i = 0; i < y.value.Count; i++)
        {
            string yy = y.value[i];
            y.value[i] = yy + x.ToString();
        }
        return y;
    }

    /// <summary>
    /// If y has one value, it is appended to every alternative of x. If x has one value, it is
    /// prepended to every alternative of y. Otherwise all pairs are joined in x-major order, so
    /// {"a","b"} + {"1","2"} gives {"a1","a2","b1","b2"}.
    /// </summary>
    public static FlexString operator +(FlexString x, FlexString y)
    {
        if (x.value.Count > 0 && y.value.Count > 0)
        {
            List<string> vals;
            FlexString z;
            int i;
            if (y.value.Count == 1)
            {
                z = new FlexString(x);
                for (i = 0; i < x.value.Count; i++)
                {
                    z.value[i] = z.value[i] + y.value[0];
                }
                return z;
            }
            if (x.value.Count == 1)
            {
                z = new FlexString(y);
                for (i = 0; i < y.value.Count; i++)
                {
                    z.value[i] = x.value[0] + z.value[i];
                }
                return z;
            }
            vals = new List<string>();
            for (i = 0; i < x.value.Count; i++)
            {
                for (int j = 0; j < y.value.Count; j++)
                {
                    vals.Add(x.value[i] + y.value[j]);
                }
            }
            object[] list = vals.ToArray();
            return new FlexString(list);
        }
        // When a side is empty, the other operand itself is returned, not a copy, so later edits
        // to the result change that operand.
        if (x.value.Count == 0)
        {
            return y;
        }
        if (y.value.Count == 0)
        {
            return x;
        }
        return new FlexString(string.Empty);
    }

    /// <summary>
    /// False for no alternatives, or for only null, empty or whitespace ones; a single non-blank
    /// alternative makes it true.
    /// </summary>
    public static implicit operator bool(FlexString v)
    {
        if (v.value.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < v.value.Count; i++)
        {
            if (!string.IsNullOrWhiteSpace(v.value[i]))
            {
                return true;
            }
        }
        return false;
    }
}
