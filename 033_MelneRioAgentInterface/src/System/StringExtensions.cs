/*
 * Provides extension helpers for strings, StringBuilder, types and exceptions that are used to
 * build log and diagnostic text. AppendObjProps delegates to FastObjectLogger, and GetFullMessage
 * relies on UnwrapAggregate to skip wrapper exceptions before walking the inner-exception chain.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using MelneRio.Agent.Interface;

// ReSharper disable once CheckNamespace
namespace System;

public static class StringExtensions
{
	public static bool EqualsInv(this string str1, string str2, bool ignoreCase = true)
	{
		// Case is ignored unless ignoreCase is passed as false.
		return string.Equals(str1, str2, ignoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture);
	}

	public static bool NotEmpty([NotNullWhen(true)] this string? str) => !string.IsNullOrEmpty(str);

	public static bool IsEmpty([NotNullWhen(false)] this string? str) => string.IsNullOrEmpty(str);

	/// <summary>
	/// "  " becomes null only when whiteSpaceToNull is true; otherwise only null and "" do.
	/// </summary>
	public static string? EmptyToNull(this string? str, bool whiteSpaceToNull = false) =>
		whiteSpaceToNull ? string.IsNullOrWhiteSpace(str) ? null : str : string.IsNullOrEmpty(str) ? null : str;

	public static string Indend(this string? str, int tabs = 1)
	{
		// Every line gets the tabs, and the trailing trim drops tabs added after a final newline:
		// "a\nb\n" with one tab becomes "\ta\n\tb\n", and null becomes "".
		return (new string('\t', tabs) + (str ?? "").Replace("\n", "\n" + new string('\t', tabs))).TrimEnd('\t');
	}
	
	/// <summary>
	/// Example output: Dictionary&lt;Object, List&lt;Int?&gt;&gt;
	/// </summary>
	public static string GetFormattedName(this Type type)
	{
		if (!type.IsGenericType)
			return type.Name;

		// Nullable<T> is generic too, so it is checked first to render "Int32?" rather than
		// "Nullable<Int32>".
		var underlyingType = Nullable.GetUnderlyingType(type);
		if (underlyingType != null)
			return underlyingType.GetFormattedName() + "?";

		var typeArgs = type.GetGenericArguments();
		var backTick = type.Name.IndexOf("`", StringComparison.Ordinal);
		// "Dictionary`2" is cut at the backtick to "Dictionary" before the formatted type
		// arguments are appended.
		var mainTypeName = backTick >= 0 ? type.Name[..backTick] : type.Name;

		if (typeArgs.Length > 0)
		{
			mainTypeName = mainTypeName +
			               $"<{string.Join(", ", typeArgs.Select(GetFormattedName))}>";
		}
		return mainTypeName;
	}

	public static string RemoveFromLeft(this string str, string remove, bool ignoreCase = true)
	{
		if (string.IsNullOrEmpty(str))
			return str;

		// Only one leading occurrence is removed, with ordinal comparison: "abab!" minus "ab"
		// gives "ab!".
		if (str.StartsWith(remove, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal))
			str = str[remove.Length..];

		return str;
	}

	public static string GetFullMessage(this Exception ex, bool addTypeName = true)
	{
		ex = ex.UnwrapAggregate()!;
		var top = new StringBuilder();
		// The loop joins the exception and its inner chain with "; ", stopping after 100 levels,
		// which gives text like "InvalidOperationException: outer; IOException: inner".
		for (int i = 0; i < 100 && ex != null; i++, ex = ex.InnerException) 
		{
			if (top.Length > 0)
				top.Append("; ");

			if (addTypeName)
				top.Append($"{ex.GetType().Name}: ");
				
			top.Append(ex.Message);
		}
		return top.ToString();
	}

	public static string? DumpToLine<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
	{
		if (dictionary == null)
			return null;

		// Pairs come out as "k1=v1, k2=v2", and a null dictionary gives null rather than "".
		return string.Join(", ", dictionary.Select(k => $"{k.Key}={k.Value}"));
	}

	public static StringBuilder AppendIf<T>(this StringBuilder sb, bool check, T value)
	{
		if (value is null || !check)
			return sb;
		sb.Append(value);
		return sb;
	}
	public static StringBuilder AppendIfNotEmpty<T>(this StringBuilder sb, string? prefix, T? value)
	{
		if (value == null)
			return sb;
		if (value is string str && string.IsNullOrEmpty(str))
			return sb;

		// The prefix is added only when the builder already has text, so repeated calls with ", "
		// on an empty builder give "a, b" without a leading separator.
		if (prefix != null && sb.Length > 0)
			sb.Append(prefix);

		sb.Append(value);
		return sb;
	}

	public static StringBuilder AppendJoinIfNotEmpty<T>(this StringBuilder sb, string? prefix, string? separator, IEnumerable<T>? values)
	{
		if (values == null)
			return sb;

		int i = 0;
		foreach (var val in values)
		{
			// The prefix goes before the first item only, and only if the builder already has
			// text; an empty sequence appends nothing.
			if (i++ == 0)
			{
				if (prefix != null && sb.Length > 0)
					sb.Append(prefix);
			}
			else if (separator != null)
				sb.Append(separator);
			
			sb.Append(val);
		}

		return sb;
	}

	public static StringBuilder PadTo(this StringBuilder sb, int padToTotalChars)
	{
		// This only pads with spaces, and text already longer than padToTotalChars is left
		// untouched.
		if (sb.Length < padToTotalChars)
			sb.Append(new string(' ', padToTotalChars - sb.Length));
		return sb;
	}
	
	/// Adds a string representation of all public and instance properties of the specified object to a StringBuilder.
	public static StringBuilder AppendObjProps(this StringBuilder sb, object? obj, bool hideNulls = false)
	{
		FastObjectLogger.GetInfo(obj, sb, hideNulls: hideNulls);
		return sb;
	}

	public static string ToStringTrimEnd(this StringBuilder sb)
	{
		// This scans back to the last character that is not a space, tab, CR or LF, and returns
		// the text up to it without changing the builder; all-whitespace content gives "".
		for (var i = sb.Length - 1; i >= 0; i--)
		{
			char c = sb[i];
			if (c != '\r' && c != '\n' && c != ' ' && c != '\t')
				return sb.ToString(0, i + 1);
		}
		return string.Empty;
	}

	[return: NotNullIfNotNull(nameof(exception))]
	static internal Exception? UnwrapAggregate(this Exception? exception)
	{
		while (exception != null)
		{
			// An AggregateException with exactly one inner exception is unwrapped, while one with
			// several is kept so that none of them is lost.
			if (exception is AggregateException { InnerExceptions: { Count: 1 } })
			{
				exception = exception.InnerException;
				continue;
			}

			// TargetInvocationException is matched by type name, and the loop repeats so nested
			// wrappers are all removed.
			if (exception.GetType().Name == "TargetInvocationException")
			{
				exception = exception.InnerException;
				continue;
			}

			break;
		}
		return exception;
	}
}
