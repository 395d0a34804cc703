/*
 * Wraps a string and produces filtered copies of it for Linux use. The copies keep letters, digits
 * and punctuation, whitespace only when allowed, and an extra set of allowed characters that can
 * be backslash-prefixed. Each of the two escaped forms is computed once on first request and
 * cached through Lazy. Equality and hashing use only the raw Value with invariant culture, so the
 * filtering rules play no part in them.
 */
using System;
using System.Linq;
using System.Text;

namespace MelneRio.Agent.Security.Utils;

public class LinuxValue : IEquatable<LinuxValue>
{
    private readonly bool _allowSpaces;

    /// <summary>
    /// Characters kept only through this list; they are the only ones that get a backslash in the
    /// backslash form.
    /// </summary>
    private readonly char[] _allowedChars;

    private readonly Lazy<string> _escapeLazy;

    private readonly Lazy<string> _escapeWithBackSlashLazy;

    public string Value { get; }

    public string Escape(bool useBackSlash = false)
    {
        if (!useBackSlash)
        {
            return _escapeLazy.Value;
        }

        return _escapeWithBackSlashLazy.Value;
    }

    public LinuxValue(string value, bool allowSpaces, params char[] allowedChars)
    {
        _allowSpaces = allowSpaces;
        _allowedChars = allowedChars;
        _escapeLazy = new Lazy<string>(EscapeWithoutBackSlash);
        _escapeWithBackSlashLazy = new Lazy<string>(EscapeWithBackSlash);
        Value = value;
    }

    private string EscapeWithoutBackSlash()
    {
        return InternalEscape(useBackSlash: false);
    }

    private string EscapeWithBackSlash()
    {
        return InternalEscape(useBackSlash: true);
    }

    private string InternalEscape(bool useBackSlash)
    {
        // Null stays null and empty stays empty, with no builder allocated.
        if (string.IsNullOrEmpty(Value))
        {
            return Value;
        }

        StringBuilder stringBuilder = new StringBuilder(Value.Length);
        string value = Value;
        for (int i = 0; i < value.Length; i++)
        {
            char c = value[i];
            // Single quotes are always removed, even though they count as punctuation and would
            // otherwise be kept.
            if (c == '\'')
            {
                continue;
            }

            if (char.IsLetterOrDigit(c) || char.IsPunctuation(c) || char.IsNumber(c) || (char.IsWhiteSpace(c) && _allowSpaces))
            {
                stringBuilder.Append(c);
            }
            else if (_allowedChars.Contains<char>(c))
            {
                // Reached only for characters outside the categories above. For example, '$' is a
                // currency symbol, not punctuation, so ForUserName("a$b") escapes to a\$b with the
                // backslash and a$b without; any other such character is dropped.
                if (useBackSlash)
                {
                    stringBuilder.Append('\\');
                }

                stringBuilder.Append(c);
            }
        }

        return stringBuilder.ToString();
    }

    public override string ToString()
    {
        return Value;
    }

    public bool Equals(LinuxValue other)
    {
        if ((object)other == null)
        {
            return false;
        }

        if ((object)this == other)
        {
            return true;
        }

        return string.Equals(Value, other.Value, StringComparison.InvariantCulture);
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if ((object)this == obj)
        {
            return true;
        }

        if (obj.GetType() != GetType())
        {
            return false;
        }

        return Equals((LinuxValue)obj);
    }

    public override int GetHashCode()
    {
        if (Value == null)
        {
            return 0;
        }

        // Uses the same invariant-culture comparer as Equals, so equal values hash alike; a null
        // Value hashes to 0.
        return StringComparer.InvariantCulture.GetHashCode(Value);
    }

    public static bool operator ==(LinuxValue left, LinuxValue right)
    {
        return object.Equals(left, right);
    }

    public static bool operator !=(LinuxValue left, LinuxValue right)
    {
        return !object.Equals(left, right);
    }

    public static LinuxValue ForUserName(string name)
    {
        return new LinuxValue(name, false, '$');
    }

    public static LinuxValue ForDescription(string description)
    {
        // Keeps spaces and allows no extra characters, e.g. "my agent's key" escapes to "my agents
        // key".
        return new LinuxValue(description, true);
    }

    public static LinuxValue CreateDefault(string value)
    {
        // Allows no spaces and no extra characters, so "a b" escapes to "ab".
        return new LinuxValue(value, allowSpaces: false);
    }
}
