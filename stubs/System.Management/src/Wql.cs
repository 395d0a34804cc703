// Stand-in for Windows WMI (System.Management) used on Linux, backed by a repository file: the WQL reader.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management;

/// <summary>
/// SELECT * | Prop, ... FROM Class [WHERE condition], where a condition joins with AND, OR, NOT and parentheses
/// comparisons Prop op literal (or literal op Prop) with =, &lt;&gt;, !=, &lt;, &gt;, &lt;=, &gt;=, Prop [NOT] LIKE
/// 'pattern' (% _ [set]) and Prop IS [NOT] NULL; literals are 'strings' or "strings" (\ escapes), numbers, TRUE,
/// FALSE and NULL; strings compare without case. ASSOCIATORS OF {path} and REFERENCES OF {path}, each with an
/// optional WHERE ResultClass = X AssocClass = Y Role = R ResultRole = S.
/// </summary>
internal sealed class Wql
{
    private readonly string _text;
    private readonly List<string> _used = new();
    private int _position;
    private char _kind;
    private string _token;
    private string _verb;
    private string _className;
    private List<string> _selected;
    private Func<WbemObject, bool> _filter = _ => true;
    private string _objectPath;
    private readonly Dictionary<string, string> _clauses = new(StringComparer.OrdinalIgnoreCase);

    private Wql(string text) => _text = text ?? string.Empty;

    internal static Wql Parse(string text)
    {
        var query = new Wql(text);
        try
        {
            query.Read();
        }
        catch (FormatException)
        {
            throw new ManagementException(ManagementStatus.InvalidQuery, "ExecQuery", text);
        }
        return query;
    }

    internal IEnumerable<WbemObject> Run(RepositoryNamespace @namespace)
    {
        if (_verb != "SELECT")
        {
            var path = new ManagementPath(_objectPath);
            if (path.NamespacePath.Length > 0)
                @namespace = @namespace.Host.FindNamespace(path.NamespacePath) ??
                             throw new ManagementException(ManagementStatus.InvalidNamespace, "ExecQuery", path.NamespacePath);
            var self = @namespace.Get(path);
            return _verb == "ASSOCIATORS"
                ? @namespace.Associators(self, Clause("ResultClass"), Clause("AssocClass"), Clause("ResultRole"), Clause("Role"))
                : @namespace.References(self, Clause("ResultClass"), Clause("Role"));
        }
        var found = @namespace.GetClass(_className, "ExecQuery");
        var names = (_selected ?? new List<string>()).Concat(_used).ToList();
        if (names.Any(n => found.Find(n) == null))
            throw new ManagementException(ManagementStatus.InvalidQuery, "ExecQuery", _text);
        var selected = _selected?.Select(n => found.Find(n).Name).ToList();
        return found.SnapshotAll().Where(_filter).Select(o => selected == null ? o : Project(found, o, selected)).ToList();
    }

    private string Clause(string name) => _clauses.GetValueOrDefault(name);

    private static WbemObject Project(RepositoryClass owner, WbemObject source, List<string> selected)
    {
        var result = new WbemObject(source.ClassName, source.Namespace, owner.Keys, false);
        foreach (var property in source.Properties.Where(p => selected.Contains(p.Name)))
            result.Add(property, source.Get(property.Name));
        return result;
    }

    private void Read()
    {
        Next();
        _verb = Word().ToUpperInvariant();
        if (_verb == "SELECT")
        {
            if (!Take("*"))
            {
                _selected = new List<string> { Name() };
                while (Take(","))
                    _selected.Add(Name());
            }
            Expect("FROM");
            _className = Name();
            if (TakeWord("WHERE"))
                _filter = Or();
        }
        else if (_verb == "ASSOCIATORS" || _verb == "REFERENCES")
        {
            Expect("OF");
            if (_kind != '{')
                throw new FormatException();
            _objectPath = _token;
            Next();
            if (TakeWord("WHERE"))
                while (_kind == 'w')
                {
                    var clause = Word();
                    // WMI also accepts other WHERE clauses here, such as ClassDefsOnly,
                    // SchemaOnly, KeysOnly and RequiredQualifier, some of which take no "=" value.
                    // This stub throws NotSupportedException for them instead of running the
                    // query.
                    if (!new[] { "ResultClass", "AssocClass", "Role", "ResultRole" }.Contains(clause, StringComparer.OrdinalIgnoreCase))
                        throw new NotSupportedException($"The WMI repository does not support the {clause} clause of {_verb} OF.");
                    Expect("=");
                    _clauses[clause] = Name();
                }
        }
        else
            throw new FormatException();
        if (_kind != '\0')
            throw new FormatException();
    }

    private Func<WbemObject, bool> Or()
    {
        var left = And();
        while (TakeWord("OR"))
        {
            var (first, second) = (left, And());
            left = o => first(o) || second(o);
        }
        return left;
    }

    private Func<WbemObject, bool> And()
    {
        var left = Not();
        while (TakeWord("AND"))
        {
            var (first, second) = (left, Not());
            left = o => first(o) && second(o);
        }
        return left;
    }

    private Func<WbemObject, bool> Not()
    {
        if (!TakeWord("NOT"))
            return Primary();
        var inner = Not();
        return o => !inner(o);
    }

    private Func<WbemObject, bool> Primary()
    {
        if (Take("("))
        {
            var inner = Or();
            Expect(")");
            return inner;
        }
        if (_kind != 'w' || IsWord("TRUE") || IsWord("FALSE") || IsWord("NULL"))
        {
            var literal = Literal();
            var reversed = Operator();
            var name = Name();
            _used.Add(name);
            return o => Compare(o.Get(name), literal, Flip(reversed));
        }
        var property = Name();
        _used.Add(property);
        if (TakeWord("IS"))
        {
            var negated = TakeWord("NOT");
            Expect("NULL");
            return o => (o.Get(property) == null) != negated;
        }
        var not = TakeWord("NOT");
        if (TakeWord("LIKE"))
        {
            var pattern = Like(Literal() as string ?? throw new FormatException());
            return o => (o.Get(property) is { } v && v is not Array && pattern.IsMatch(Convert.ToString(v, CultureInfo.InvariantCulture))) != not;
        }
        if (not)
            throw new FormatException();
        var op = Operator();
        var value = Literal();
        if (value == DBNull.Value && op is "=" or "<>" or "!=")
            return o => (o.Get(property) == null) == (op == "=");
        return o => Compare(o.Get(property), value, op);
    }

    private static string Flip(string op) => op switch { "<" => ">", ">" => "<", "<=" => ">=", ">=" => "<=", _ => op };

    private static bool Compare(object value, object literal, string op)
    {
        if (value == null || literal == null || literal == DBNull.Value || value is Array || value is ManagementBaseObject)
            return false;
        int? order;
        try
        {
            order = value switch
            {
                string or char => string.Compare(Convert.ToString(value, CultureInfo.InvariantCulture),
                    Convert.ToString(literal, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase),
                bool flag => flag.CompareTo(literal is string text ? bool.Parse(text) : Convert.ToBoolean(literal, CultureInfo.InvariantCulture)),
                float or double => Convert.ToDouble(value, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(literal, CultureInfo.InvariantCulture)),
                _ => Convert.ToDecimal(value, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(literal, CultureInfo.InvariantCulture))
            };
        }
        catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
        {
            return false;
        }
        return op switch
        {
            "=" => order == 0,
            "<>" or "!=" => order != 0,
            "<" => order < 0,
            ">" => order > 0,
            "<=" => order <= 0,
            _ => order >= 0
        };
    }

    /// <summary>% any text, _ one character, [abc] [a-z] [^abc] one of a set; without case.</summary>
    private static Regex Like(string pattern)
    {
        var expression = new StringBuilder("^");
        for (var i = 0; i < pattern.Length; i++)
        {
            var c = pattern[i];
            var close = c == '[' ? pattern.IndexOf(']', i + 1) : -1;
            if (c == '%')
                expression.Append(".*");
            else if (c == '_')
                expression.Append('.');
            else if (close > i)
            {
                var set = pattern.Substring(i + 1, close - i - 1);
                var negated = set.StartsWith("^");
                expression.Append(negated ? "[^" : "[");
                foreach (var member in negated ? set.Substring(1) : set)
                    expression.Append(char.IsLetterOrDigit(member) || member == '-' ? member.ToString() : "\\" + member);
                expression.Append(']');
                i = close;
            }
            else
                expression.Append(Regex.Escape(c.ToString()));
        }
        return new Regex(expression.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
    }

    private object Literal()
    {
        object value;
        if (_kind == 's')
            value = _token;
        else if (_kind == 'n')
            value = decimal.TryParse(_token, NumberStyles.Float, CultureInfo.InvariantCulture, out var number)
                ? number
                : double.Parse(_token, NumberStyles.Float, CultureInfo.InvariantCulture);
        else if (IsWord("TRUE") || IsWord("FALSE"))
            value = IsWord("TRUE");
        else if (IsWord("NULL"))
            value = DBNull.Value;
        else
            throw new FormatException();
        Next();
        return value;
    }

    private string Operator()
    {
        if (_kind != 'o' || !new[] { "=", "<>", "!=", "<", ">", "<=", ">=" }.Contains(_token))
            throw new FormatException();
        var op = _token;
        Next();
        return op;
    }

    private string Word()
    {
        if (_kind != 'w')
            throw new FormatException();
        var word = _token;
        Next();
        return word;
    }

    private string Name() => Word();

    private bool IsWord(string word) => _kind == 'w' && _token.Equals(word, StringComparison.OrdinalIgnoreCase);

    private bool TakeWord(string word)
    {
        if (!IsWord(word))
            return false;
        Next();
        return true;
    }

    private bool Take(string symbol)
    {
        if (_kind != 'o' || _token != symbol)
            return false;
        Next();
        return true;
    }

    private void Expect(string token)
    {
        if (!(char.IsLetter(token[0]) ? TakeWord(token) : Take(token)))
            throw new FormatException();
    }

    /// <summary>Kinds: w word, s string, n number, o symbol, { object path, \0 end.</summary>
    private void Next()
    {
        while (_position < _text.Length && char.IsWhiteSpace(_text[_position]))
            _position++;
        if (_position >= _text.Length)
        {
            (_kind, _token) = ('\0', string.Empty);
            return;
        }
        var start = _position;
        var c = _text[_position];
        if (char.IsLetter(c) || c == '_')
        {
            while (_position < _text.Length && (char.IsLetterOrDigit(_text[_position]) || _text[_position] == '_'))
                _position++;
            (_kind, _token) = ('w', _text.Substring(start, _position - start));
        }
        else if (char.IsDigit(c) || ((c == '-' || c == '+' || c == '.') && _position + 1 < _text.Length && char.IsDigit(_text[_position + 1])))
        {
            _position++;
            while (_position < _text.Length && (char.IsDigit(_text[_position]) || _text[_position] == '.' ||
                                                char.ToUpperInvariant(_text[_position]) == 'E' ||
                                                ((_text[_position] == '-' || _text[_position] == '+') && char.ToUpperInvariant(_text[_position - 1]) == 'E')))
                _position++;
            (_kind, _token) = ('n', _text.Substring(start, _position - start));
        }
        else if (c == '\'' || c == '"')
        {
            var value = new StringBuilder();
            for (_position++; _position < _text.Length && _text[_position] != c; _position++)
                value.Append(_text[_position] == '\\' && _position + 1 < _text.Length ? _text[++_position] : _text[_position]);
            if (_position++ >= _text.Length)
                throw new FormatException();
            (_kind, _token) = ('s', value.ToString());
        }
        else if (c == '{')
        {
            var close = start + 1;
            for (char quote = '\0'; close < _text.Length && (quote != '\0' || _text[close] != '}'); close++)
                if (quote != '\0' && _text[close] == '\\')
                    close++;
                else if (_text[close] == '"' || _text[close] == '\'')
                    quote = quote == '\0' ? _text[close] : quote == _text[close] ? '\0' : quote;
            if (close >= _text.Length)
                throw new FormatException();
            (_kind, _token) = ('{', _text.Substring(start + 1, close - start - 1).Trim());
            _position = close + 1;
        }
        else
        {
            var two = _position + 1 < _text.Length ? _text.Substring(_position, 2) : string.Empty;
            var symbol = two is "<>" or "!=" or "<=" or ">=" ? two : "=<>(),*".IndexOf(c) >= 0 ? c.ToString() : throw new FormatException();
            _position += symbol.Length;
            (_kind, _token) = ('o', symbol);
        }
    }
}
