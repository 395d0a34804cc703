using System.Globalization;
using System.Reflection;

namespace Cyleno.Practices.ExpressionEvaluator;

/// <summary>
/// A C#-like expression evaluated against a scope object: literals (numbers, 'text' or "text", true, false,
/// null), the scope's methods and properties (Get('key')), member access, ! - * / % + -, comparisons (numbers by
/// value, text by ordinal), == != (by value) and &amp;&amp; ||, with parentheses. With AutoResolveEnums a dotted name
/// that is no member of the scope is read as an enum value (Type.Member).
/// </summary>
public class CompiledExpression<T>
{
    public string StringToParse { get; set; }

    public bool AutoResolveEnums { get; set; }

    /// <summary>
    /// Parsing happens here, once. Syntax errors throw FormatException now, while unknown members
    /// and methods fail only when the returned function runs on a scope.
    /// </summary>
    public Func<TScope, T> ScopeCompile<TScope>()
    {
        var tree = new Parser(StringToParse ?? throw new InvalidOperationException("No expression to parse."), AutoResolveEnums).ParseAll();
        return scope => (T)ConvertTo(tree(scope!), typeof(T));
    }

    private static object ConvertTo(object value, Type type)
    {
        if (value == null || type.IsInstanceOfType(value))
            return value!;
        var target = Nullable.GetUnderlyingType(type) ?? type;
        // A Nullable target converts to its underlying type, e.g. decimal 2 for int? becomes 2;
        // for an enum target, 1 becomes the member whose value is 1.
        return target.IsEnum ? Enum.ToObject(target, value) : Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
    }

    private sealed class Parser
    {
        private readonly string _text;
        private readonly bool _resolveEnums;
        private int _pos;

        public Parser(string text, bool resolveEnums)
        {
            _text = text;
            _resolveEnums = resolveEnums;
        }

        public Func<object, object> ParseAll()
        {
            var result = Or();
            SkipSpaces();
            if (_pos < _text.Length)
                throw Error("Unexpected text");
            return result;
        }

        /// <summary>
        /// Precedence from lowest: ||, &amp;&amp;, == !=, comparisons, + -, * / %, then unary. Each
        /// level is left-associative, so 8 - 3 - 2 gives 3.
        /// </summary>
        private Func<object, object> Or() => Binary(And, "||");

        private Func<object, object> And() => Binary(Equality, "&&");

        private Func<object, object> Equality() => Binary(Relation, "==", "!=");

        private Func<object, object> Relation() => Binary(Additive, "<=", ">=", "<", ">");

        private Func<object, object> Additive() => Binary(Multiplicative, "+", "-");

        private Func<object, object> Multiplicative() => Binary(Unary, "*", "/", "%");

        private Func<object, object> Binary(Func<Func<object, object>> next, params string[] operators)
        {
            var left = next();
            while (true)
            {
                // Operators are tried in the listed order, which puts "<=" before "<".
                var op = operators.FirstOrDefault(Accept);
                if (op == null)
                    return left;
                // Copies of left and right, so each lambda keeps the operands of its own step
                // rather than the final left.
                var l = left;
                var r = next();
                left = op switch
                {
                    "||" => s => (bool)l(s) || (bool)r(s),
                    "&&" => s => (bool)l(s) && (bool)r(s),
                    _ => s => Apply(op, l(s), r(s))
                };
            }
        }

        private Func<object, object> Unary()
        {
            if (Accept("!"))
            {
                var operand = Unary();
                return s => !(bool)operand(s);
            }
            if (Accept("-"))
            {
                var operand = Unary();
                // Unary minus always yields a decimal, e.g. -x with int 5 gives -5m.
                return s => -Convert.ToDecimal(operand(s), CultureInfo.InvariantCulture);
            }
            return Primary();
        }

        private Func<object, object> Primary()
        {
            SkipSpaces();
            if (Accept("("))
            {
                var inner = Or();
                Expect(")");
                return inner;
            }
            if (_pos < _text.Length && (_text[_pos] == '\'' || _text[_pos] == '"'))
            {
                var text = ReadString();
                return _ => text;
            }
            if (_pos < _text.Length && char.IsDigit(_text[_pos]))
            {
                var start = _pos;
                // Only digits and dots are read, so numbers have no sign or exponent. Text like
                // 1.2.3 reaches decimal.Parse and throws FormatException.
                while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.'))
                    _pos++;
                var number = decimal.Parse(_text.Substring(start, _pos - start), CultureInfo.InvariantCulture);
                return _ => number;
            }
            var name = ReadIdentifier();
            switch (name)
            {
                case "true": return _ => true;
                case "false": return _ => false;
                case "null": return _ => null!;
            }
            Func<object, object> target = null!;
            var path = name;
            while (true)
            {
                if (Accept("("))
                {
                    var arguments = Arguments();
                    var holder = target;
                    var method = path.Split('.').Last();
                    // With no value before it, the method is looked up on the scope itself.
                    target = s => Invoke(holder == null ? s : holder(s), method, arguments.Select(a => a(s)).ToArray());
                }
                else if (target == null && path.Contains('.') && _resolveEnums && TryResolveEnum(path, out var enumValue))
                {
                    // The enum value is found once, at parse time, and stays constant for every
                    // scope.
                    target = _ => enumValue;
                }
                else if (target != null || !PeekIs("."))
                {
                    var holder = target;
                    var member = path.Split('.').Last();
                    if (holder != null || path.IndexOf('.') < 0)
                        target = s => ReadMember(holder == null ? s : holder(s), member);
                }
                if (!Accept("."))
                    return target ?? throw Error($"Unknown name {path}");
                path += "." + ReadIdentifier();
                if (target != null)
                    path = path.Split('.').Last();
            }
        }

        private List<Func<object, object>> Arguments()
        {
            var arguments = new List<Func<object, object>>();
            if (Accept(")"))
                return arguments;
            do
                arguments.Add(Or());
            while (Accept(","));
            Expect(")");
            return arguments;
        }

        private static object Invoke(object target, string name, object[] arguments)
        {
            // Matches by name and argument count only, and the first such method wins. Arguments
            // are then converted to its parameter types, e.g. decimal 5 to int 5.
            var method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                             .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments.Length)
                         ?? throw new InvalidOperationException($"{target.GetType().Name} has no method {name}.");
            var parameters = method.GetParameters();
            var converted = arguments.Select((a, i) => ConvertTo(a, parameters[i].ParameterType)).ToArray();
            return method.Invoke(target, converted)!;
        }

        private static object ReadMember(object target, string name)
        {
            var type = target.GetType();
            // Public instance properties are tried before fields.
            var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property != null)
                return property.GetValue(target)!;
            var field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance)
                        ?? throw new InvalidOperationException($"{type.Name} has no member {name}.");
            return field.GetValue(target)!;
        }

        private static bool TryResolveEnum(string path, out object value)
        {
            var split = path.LastIndexOf('.');
            var typeName = path.Substring(0, split);
            var member = path.Substring(split + 1);
            // Searches every loaded assembly by simple or full name, and the first enum found
            // wins. An assembly that fails to load fully still offers the types it did load.
            var type = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null)!; } })
                .FirstOrDefault(t => t!.IsEnum && (t.Name == typeName || t.FullName == typeName));
            value = type != null && Enum.IsDefined(type, member) ? Enum.Parse(type, member) : null!;
            return value != null;
        }

        private static object Apply(string op, object left, object right)
        {
            // "+" with text on either side concatenates: 'v' + 2 gives "v2", and null adds
            // nothing.
            if (op == "+" && (left is string || right is string))
                return Convert.ToString(left, CultureInfo.InvariantCulture) + Convert.ToString(right, CultureInfo.InvariantCulture);
            if (op is "==" or "!=")
            {
                var equal = ValuesEqual(left, right);
                return op == "==" ? equal : !equal;
            }
            if (left is string ls && right is string rs)
            {
                var order = string.CompareOrdinal(ls, rs);
                return op switch { "<" => order < 0, ">" => order > 0, "<=" => order <= 0, ">=" => order >= 0, _ => throw new InvalidOperationException($"{op} does not apply to text.") };
            }
            // All other operators work on decimals. Numbers of any type, enums and numeric text
            // convert, and null becomes 0. "/" and "%" by zero throw DivideByZeroException.
            var l = Convert.ToDecimal(left, CultureInfo.InvariantCulture);
            var r = Convert.ToDecimal(right, CultureInfo.InvariantCulture);
            return op switch
            {
                "<" => l < r, ">" => l > r, "<=" => l <= r, ">=" => l >= r,
                "+" => l + r, "-" => l - r, "*" => l * r, "/" => l / r, "%" => l % r,
                _ => throw new InvalidOperationException($"Unknown operator {op}.")
            };
        }

        private static bool ValuesEqual(object left, object right)
        {
            // Null equals only null.
            if (left == null || right == null)
                return left == null && right == null;
            // Numbers compare by value across types: int 5 equals decimal 5, and an enum equals
            // its underlying number.
            if (IsNumber(left) && IsNumber(right))
                return Convert.ToDecimal(left, CultureInfo.InvariantCulture) == Convert.ToDecimal(right, CultureInfo.InvariantCulture);
            return left.Equals(right);
        }

        private static bool IsNumber(object value)
            => value is byte or sbyte or short or ushort or int or uint or long or ulong or float or double or decimal || value is Enum;

        private string ReadString()
        {
            // There are no escapes: text runs to the next quote of the same kind, so 'a"b' holds a
            // double quote but not a single one.
            var quote = _text[_pos++];
            var start = _pos;
            while (_pos < _text.Length && _text[_pos] != quote)
                _pos++;
            if (_pos >= _text.Length)
                throw Error("Unterminated text");
            return _text.Substring(start, _pos++ - start);
        }

        private string ReadIdentifier()
        {
            SkipSpaces();
            var start = _pos;
            while (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || _text[_pos] == '_'))
                _pos++;
            if (start == _pos)
                throw Error("A name is expected");
            return _text.Substring(start, _pos - start);
        }

        private bool PeekIs(string token)
        {
            SkipSpaces();
            return string.CompareOrdinal(_text, _pos, token, 0, token.Length) == 0;
        }

        private bool Accept(string token)
        {
            if (!PeekIs(token))
                return false;
            // "<" must not take the first half of "<=", "!" that of "!=".
            if ((token is "<" or ">" or "!") && _pos + 1 < _text.Length && _text[_pos + 1] == '=')
                return false;
            _pos += token.Length;
            return true;
        }

        private void Expect(string token)
        {
            if (!Accept(token))
                throw Error($"'{token}' is expected");
        }

        private void SkipSpaces()
        {
            while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos]))
                _pos++;
        }

        /// <summary>
        /// The position is the 0-based index into the text.
        /// </summary>
        private FormatException Error(string message) => new($"{message} at {_pos} in: {_text}");
    }
}
