/*
 * Parses a small query language into a class name, the selected field names and a flat filter
 * token list. Split breaks the text into tokens: words, quoted strings, decimals, and one- or
 * two-character operators. The constructor runs those tokens through a state machine that accepts
 * "select fields from Class where filter" and an instance form that starts with the class name
 * followed by "=" or ".". Any bad token records ErrorMessage and moves to the Error state. After
 * the loop the constructor sets IsValid and defaults, and TryParse and Parse wrap the private
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Cyleno.DM.Requester.Server.Appliance.gRPC;

internal class WqlParser
{
    /// <summary>
    /// Tags each entry in Fields and Filter, so that consumers can tell names, operators, values,
    /// joiners and parentheses apart without parsing again.
    /// </summary>
    public enum TokenType
    {
        ClassName,
        FieldName,
        Operator,
        Composition,
        Value,
        Open,
        Close
    }

    /// <summary>
    /// Pairs a token kind with its text; Value keeps the text as it appeared, quotes included.
    /// </summary>
    public readonly struct Token
    {
        public Token(TokenType type, string value) { Type = type; Value = value; }
        public TokenType Type { get; }
        public string Value { get; }
    }

    /// <summary>
    /// Each state names the token expected next; Error absorbs all remaining tokens.
    /// </summary>
    private enum ParserState
    {
        Error,
        ClassOrSelect,
        FieldsList,
        CommaOrFrom,
        From,
        ClassName,
        Where,
        FilterField,
        FilterOperation,
        FilterNotOrNull,
        FilterNull,
        FilterValue,
        FilterComposition,
        InstanceKey
    };

    private readonly string _Query;
    /// <summary>
    /// False when a bad token was seen or parentheses are unbalanced; ErrorMessage then explains
    /// why.
    /// </summary>
    public bool IsValid { get; }
    public string? ErrorMessage { get; private set; }
    public bool IsSelect { get; }
    public bool IsInstance { get; }
    public string Class { get; }
    /// <summary>
    /// Empty when the select list was "*" or when the instance form was used.
    /// </summary>
    public Token[] Fields { get; }
    /// <summary>
    /// Holds tokens in query order, for example FieldName, Operator, Value, Composition, FieldName
    /// and so on, with Open and Close tokens where parentheses appear.
    /// </summary>
    public Token[] Filter { get; }

    /// <summary>
    /// Keywords such as select, from, where, is, null, and and or match case-insensitively.
    /// </summary>
    private static bool IsEquals(string lhs, string rhs) => string.Equals(lhs, rhs, StringComparison.OrdinalIgnoreCase);

    private static List<string> Split(string query)
    {
        var tokens = new List<string>();
        bool hasString = false;
        char pChar = '$';
        string curr = "";
        // The '$' sentinel flushes the last token and ends the loop; an unquoted '$' in the query
        // ends tokenizing at that point as well.
        query = query.Trim() + '$';
        for (int i = 0; i < query.Length; ++i)
        {
            char c =  query[i];
            // A word can contain letters, digits, '+', '-' and '_', and inside a quoted string any
            // character except a quote.
            if (char.IsLetterOrDigit(c) || hasString && c != '"' || c == '+' || c == '-' || c == '_')
            {
                curr += c;
                // Rejoins decimals split at the dot. For "1.5", the text "1" and then "." are
                // flushed, so when "5" arrives tokens[^2] is "1" and the token becomes "1.5" with
                // both earlier tokens removed. Later digits append normally.
                if (pChar == '.' && char.IsDigit(c) && int.TryParse(tokens[^2], out _))
                {
                    curr = tokens[^2] + "." + curr;
                    tokens.RemoveAt(tokens.Count - 1);
                    tokens.RemoveAt(tokens.Count - 1);
                }
            }
            else
            if (c == '"')
            {
                // The quote characters stay in the token. A quote preceded by a backslash does not
                // end the string.
                curr += c;
                if (hasString == false)
                {
                    hasString = true;
                }
                else
                if (hasString && pChar != '\\')
                {
                    hasString = false;
                    tokens.Add(curr);
                    curr = "";
                }
            }
            else
            {
                // Any other character ends the current word.
                if (!string.IsNullOrEmpty(curr))
                {
                    tokens.Add(curr);
                    curr = "";
                }
                if (c == '$')
                    break;
                // Merges "!=", "<=", ">=" and "<>" into the preceding operator token. pChar
                // includes whitespace, so "< =" stays as two tokens. Whitespace is dropped, and
                // other punctuation becomes a one-character token.
                if ((pChar == '!' || pChar == '<' || pChar == '>') && c == '=' || (pChar == '<' && c == '>'))
                    tokens[^1] += c;
                else
                if (!char.IsWhiteSpace(c))
                    tokens.Add(c.ToString());
            }
            pChar = c;
        }
        return tokens;
    }

    private WqlParser(string query)
    {
        _Query = query;
        IsValid = true;
        // The first token decides between the select form and the instance form.
        var myState = ParserState.ClassOrSelect;
        var fields = new List<Token>();
        var filter = new List<Token>();
        int nFilterOpenParens = 0;

        foreach (var token in Split(_Query))
        {
            switch (myState)
            {
                case ParserState.ClassOrSelect:
                {
                    if (IsEquals(token, "select"))
                    {
                        IsSelect = true;
                        myState  = ParserState.FieldsList;
                    }
                    else
                    {
                        IsInstance = true;
                        Class = token;
                        myState = ParserState.InstanceKey;
                    }
                    break;
                }
                case ParserState.InstanceKey:
                {
                    // "Class=value" gives a filter of ClassName, "=", Value; "Class.field ..."
                    // continues as an ordinary filter expression.
                    if (token == "=")
                    {
                        filter.Add(new Token(TokenType.ClassName, Class));
                        filter.Add(new Token(TokenType.Operator, token));
                        myState = ParserState.FilterValue;
                    }
                    else
                    if (token == ".")
                    {
                        myState = ParserState.FilterField;
                    }
                    else
                    {
                        myState = Error(token, myState);
                    }
                    break;
                }
                case ParserState.FieldsList:
                {
                    // "*" selects all fields and leaves Fields empty; commas are skipped while a
                    // field name is expected.
                    if (token == "*")
                    {
                        myState = ParserState.From;
                    }
                    else
                    if (token != ",")
                    {
                        fields.Add(new Token(TokenType.FieldName, token));
                        myState = ParserState.CommaOrFrom;
                    }
                    break;
                }
                case ParserState.CommaOrFrom:
                {
                    if (token == ",")
                    {
                        myState = ParserState.FieldsList;
                    }
                    else
                    if (IsEquals(token, "from"))
                    {
                        myState = ParserState.ClassName;
                    }
                    else
                    {
                        myState = Error(token, myState);
                    }
                    break;
                }
                case ParserState.From:
                {
                    myState = IsEquals(token, "from") ? ParserState.ClassName : Error(token, myState);
                    break;
                }
                case ParserState.ClassName:
                {
                    // Any token is accepted as the class name.
                    Class = token;
                    myState = ParserState.Where;
                    break;
                }
                case ParserState.Where:
                {
                    // Only "where" is accepted after the class; if the query ends here, the state
                    // is not Error, so the query is valid with an empty Filter.
                    myState = IsEquals(token, "where") ? ParserState.FilterField : Error(token, myState);
                    break;
                }
                case ParserState.FilterField:
                {
                    // Opening parentheses may repeat before a field name, and each one is counted
                    // for the balance check.
                    if (IsEquals(token, "("))
                    {
                        filter.Add(new Token(TokenType.Open, "("));
                        ++nFilterOpenParens;
                    }
                    else
                    {
                        filter.Add(new Token(TokenType.FieldName, token));
                        myState = ParserState.FilterOperation;
                    }
                    break;
                }
                case ParserState.FilterOperation:
                {
                    // Any token is accepted as the operator; "is" leads on to the null checks.
                    filter.Add(new Token(TokenType.Operator, token));
                    myState = IsEquals(token, "is") ? ParserState.FilterNotOrNull : ParserState.FilterValue;
                    break;
                }
                case ParserState.FilterNotOrNull:
                {
                    if (IsEquals(token, "not"))
                    {
                        myState = ParserState.FilterNull;
                    }
                    else
                    if (IsEquals(token, "null"))
                    {
                        // "is null" replaces the stored "is" operator with IsNull and adds no
                        // Value token; "is not null" below uses IsNotNull the same way.
                        filter[^1] = new Token(TokenType.Operator, "IsNull");
                        myState = ParserState.FilterComposition;
                    }
                    break;
                }
                case ParserState.FilterNull:
                {
                    if (IsEquals(token, "null"))
                    {
                        filter[^1] = new Token(TokenType.Operator, "IsNotNull");
                        myState = ParserState.FilterComposition;
                    }
                    else
                    {
                        myState = Error(token, myState);
                    }
                    break;
                }
                case ParserState.FilterValue:
                {
                    // Quoted values keep their quotes, because Split leaves them in.
                    filter.Add(new Token(TokenType.Value, token));
                    myState = ParserState.FilterComposition;
                    break;
                }
                case ParserState.FilterComposition:
                {
                    // A closing parenthesis is valid only after a value and only while an opening
                    // one is still pending.
                    if (IsEquals(token, ")"))
                    {
                        if (nFilterOpenParens > 0)
                        {
                            filter.Add(new Token(TokenType.Close, ")"));
                            --nFilterOpenParens;
                        }
                        else
                        {
                            ErrorMessage = "Extra closing parentheses were found in the expression.";
                            myState = ParserState.Error;
                        }
                    }
                    else
                    if (IsEquals(token, "and") || IsEquals(token, "or") || token == ",")
                    {
                        // "and", "or" and "," are stored lowercased as joiners, and a new field is
                        // expected next.
                        filter.Add(new Token(TokenType.Composition, token.ToLowerInvariant()));
                        myState = ParserState.FilterField;
                    }
                    else
                    {
                        myState = Error(token, myState);
                    }
                    break;
                }
                case ParserState.Error:
                {
                    // Once in Error, the remaining tokens are consumed and the first ErrorMessage
                    // is kept.
                    IsValid = false;
                    break;
                }
            }
        }
        if (myState == ParserState.Error)
        {
            IsValid = false;
        }
        // Unclosed parentheses also make the parse invalid and replace any earlier message.
        if (nFilterOpenParens > 0)
        {
            ErrorMessage = "Unclosed parentheses were found in the expression.";
            IsValid = false;
        }

        // Class is null when no class token was read, for example on an empty query, so it
        // defaults to an empty string.
        Class ??= "";
        ErrorMessage ??= "";
        Fields = fields.ToArray();
        Filter = filter.ToArray();
    }

    public static bool TryParse(string query, [NotNullWhen(true)] out WqlParser? parser)
    {
        // The parser is always constructed, so on a false result the out value still carries
        // ErrorMessage, which Parse uses.
        return (parser = new WqlParser(query)) != null && parser.IsValid;
    }

    public static WqlParser Parse(string query)
    {
        if (!TryParse(query, out var result))
        {
            // An invalid query throws FormatException carrying the parser's ErrorMessage.
            throw new FormatException(result.ErrorMessage);
        }
        return result;
    }

    private ParserState Error(string token, ParserState state)
    {
        // The message names the offending token and the state that rejected it.
        ErrorMessage = $"Invalid token '{token}' in state '{state}'";
        return ParserState.Error;
    }
}
