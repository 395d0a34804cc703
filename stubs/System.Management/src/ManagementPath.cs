// Stand-in for Windows WMI (System.Management) used on Linux, backed by a repository file: object paths.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace System.Management;

/// <summary>
/// \\server\namespace:Class.Key="value",Key2=5 (or Class=@ for a singleton). Paths are given back in one form: keys
/// in name order, strings in double quotes with \ and " escaped, so that equal paths compare equal as text.
/// </summary>
public class ManagementPath
{
    private readonly List<(string Name, string Value, bool Quoted)> _keys = new();
    private string _server;
    private string _namespace = string.Empty;
    private string _className;
    private bool _singleton;

    public ManagementPath()
    {
    }

    public ManagementPath(string path)
    {
        if (string.IsNullOrEmpty(path))
            return;
        string namespacePart, relativePart;
        var colon = IndexOutsideQuotes(path, ':');
        if (colon >= 0)
        {
            namespacePart = path.Substring(0, colon);
            relativePart = path.Substring(colon + 1);
        }
        else if (path.StartsWith(@"\") || path.StartsWith("//") ||
                 (path.IndexOfAny(new[] { '\\', '/' }) >= 0 && IndexOutsideQuotes(path, '.') < 0 && IndexOutsideQuotes(path, '=') < 0))
        {
            namespacePart = path;
            relativePart = string.Empty;
        }
        else
        {
            namespacePart = string.Empty;
            relativePart = path;
        }
        namespacePart = namespacePart.Replace('/', '\\');
        if (namespacePart.StartsWith(@"\\"))
        {
            var end = namespacePart.IndexOf('\\', 2);
            _server = end < 0 ? namespacePart.Substring(2) : namespacePart.Substring(2, end - 2);
            namespacePart = end < 0 ? string.Empty : namespacePart.Substring(end);
        }
        _namespace = namespacePart.Trim('\\');
        RelativePath = relativePart;
    }

    /// <summary>
    /// ClassName is get-only in this stub. In System.Management it can also be set.
    /// </summary>
    public string ClassName => _className ?? string.Empty;

    public bool IsClass => !string.IsNullOrEmpty(_className) && _keys.Count == 0 && !_singleton;

    /// <summary>The namespace without the server, e.g. root\cimv2.</summary>
    public string NamespacePath => _namespace;

    public string RelativePath
    {
        get => _className == null ? string.Empty : Format(_className, _singleton, _keys);
        set => ParseRelative(value);
    }

    /// <summary>
    /// Path has no setter here. System.Management lets Path be set, which parses the whole path
    /// again.
    /// </summary>
    public string Path
    {
        get
        {
            var prefix = _server != null ? @"\\" + _server + (_namespace.Length > 0 ? @"\" + _namespace : string.Empty) : _namespace;
            var relative = RelativePath;
            if (relative.Length == 0)
                return prefix;
            return prefix.Length == 0 ? relative : prefix + ":" + relative;
        }
    }

    public override string ToString() => Path;

    /// <summary>
    /// Server is internal and get-only in this stub. System.Management exposes it publicly with a
    /// setter.
    /// </summary>
    internal string Server => _server;

    /// <summary>
    /// IsSingleton is internal in this stub, unlike System.Management, where it is public.
    /// </summary>
    internal bool IsSingleton => _singleton;

    internal IReadOnlyList<(string Name, string Value, bool Quoted)> Keys => _keys;

    /// <summary>The server and namespace of this path, without the object.</summary>
    internal ManagementPath NamespaceOnly() => new() { _server = _server, _namespace = _namespace };

    internal static string Format(string className, bool singleton, IEnumerable<(string Name, string Value, bool Quoted)> keys)
    {
        if (singleton)
            return className + "=@";
        var list = keys.ToList();
        if (list.Count == 0)
            return className;
        if (list.Count == 1 && list[0].Name == null)
            return className + "=" + Text(list[0]);
        return className + "." + string.Join(",",
            list.OrderBy(k => k.Name, StringComparer.OrdinalIgnoreCase).Select(k => k.Name + "=" + Text(k)));
    }

    private static string Text((string Name, string Value, bool Quoted) key) =>
        key.Quoted ? "\"" + key.Value.Replace(@"\", @"\\").Replace("\"", "\\\"") + "\"" : key.Value;

    private void ParseRelative(string text)
    {
        _className = null;
        _singleton = false;
        _keys.Clear();
        text = text?.Trim();
        if (string.IsNullOrEmpty(text))
            return;
        var i = 0;
        while (i < text.Length && text[i] != '.' && text[i] != '=')
            i++;
        _className = text.Substring(0, i).Trim();
        if (i == text.Length)
            return;
        if (text[i] == '=')
        {
            if (text.Substring(i + 1).Trim() == "@")
            {
                _singleton = true;
                return;
            }
            i++;
            var (value, quoted) = ReadValue(text, ref i);
            _keys.Add((null, value, quoted));
            return;
        }
        i++;
        while (i < text.Length)
        {
            var equals = text.IndexOf('=', i);
            if (equals < 0)
                throw new ArgumentOutOfRangeException("path", "Invalid object path: " + text);
            var name = text.Substring(i, equals - i).Trim();
            i = equals + 1;
            var (value, quoted) = ReadValue(text, ref i);
            _keys.Add((name, value, quoted));
            while (i < text.Length && (text[i] == ',' || char.IsWhiteSpace(text[i])))
                i++;
        }
    }

    /// <summary>A quoted value (\ escapes the next character) or the bare text up to the next comma.</summary>
    private static (string Value, bool Quoted) ReadValue(string text, ref int i)
    {
        while (i < text.Length && char.IsWhiteSpace(text[i]))
            i++;
        if (i < text.Length && (text[i] == '"' || text[i] == '\''))
        {
            var quote = text[i++];
            var value = new StringBuilder();
            for (; i < text.Length && text[i] != quote; i++)
                value.Append(text[i] == '\\' && i + 1 < text.Length ? text[++i] : text[i]);
            i++;
            return (value.ToString(), true);
        }
        var start = i;
        while (i < text.Length && text[i] != ',')
            i++;
        return (text.Substring(start, i - start).Trim(), false);
    }

    internal static int IndexOutsideQuotes(string text, char wanted)
    {
        char quote = '\0';
        for (var i = 0; i < text.Length; i++)
        {
            var c = text[i];
            if (quote != '\0')
            {
                if (c == '\\')
                    i++;
                else if (c == quote)
                    quote = '\0';
            }
            else if (c == '"' || c == '\'')
                quote = c;
            else if (c == wanted)
                return i;
        }
        return -1;
    }
}
