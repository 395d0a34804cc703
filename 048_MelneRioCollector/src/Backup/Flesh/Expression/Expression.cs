/*
 * Parses short text monikers into typed objects. Increment matches a single "member : type"
 * string. Initial.Create matches one of three forms (singleton, value or maximum) with one
 * anchored regex, reads which form matched from the source group and builds the matching private
 * subclass through a factory table. Callers test the kind with the Is methods, narrow it with the
 * As methods and read the raw captured text through the subclass properties.
 */
using System.Text.RegularExpressions;

namespace MelneRio.Collector.Backup.Flesh.Expression
{
    /// <summary>
    /// Wraps one "member : type" moniker; the match runs once in the constructor, and both
    /// properties read from that match.
    /// </summary>
    public class Increment
    {
        /// <summary>
        /// Matches the whole string: optional spaces, an optional case-insensitive "Member="
        /// prefix, a name of at least two characters that starts with a letter, a colon, an
        /// optional "Type=" prefix and a second such name. "Member=Stamp : Type=Int64" and
        /// "Stamp:Int64" both give Stamp and Int64.
        /// </summary>
        private static readonly string m_pattern = @"^(?:\s*)(?:(?i)Member\s*=\s*){0,1}(?<member>[a-zA-z]+[a-zA-z0-9]+){1}(?:\s*:\s*)(?:(?i)Type\s*=\s*){0,1}(?<type>[a-zA-z]+[a-zA-z0-9]+){1}(?:\s*)$";

        private Match m_match;

        /// <summary>
        /// A null moniker makes Regex.Match throw ArgumentNullException here. A moniker that does
        /// not match is accepted and only fails when a property is read.
        /// </summary>
        public Increment(string moniker)
        {
            m_match = Regex.Match(moniker, m_pattern);
        }

        /// <summary>
        /// Throws InvalidOperationException when the moniker did not match, rather than returning
        /// empty strings.
        /// </summary>
        protected string _value(string name)
        {
            if (!m_match.Success)
            {
                throw new System.InvalidOperationException();
            }
            return m_match.Groups[name].Value;
        }

        public string MemberName => _value("member");

        public string MemberType => _value("type");
    }

    /// <summary>
    /// Base of the three parsed forms. Instances come only from Create, because the constructors
    /// are protected and the concrete classes are private.
    /// </summary>
    public abstract class Initial
    {
        protected enum EToken
        {
            Value,
            Singleton,
            Maximum,
            Class,
            Version,
            Any,
            Member,
            Type,
            Span,
            Meta
        }

        protected enum EGroup
        {
            Source,
            Value,
            Class,
            Version,
            Member,
            Type,
            Point,
            Span,
            Meta
        }

        /// <summary>
        /// Token text used inside the pattern and as factory keys. The keys must stay lowercase
        /// because Create lowercases the matched source before looking it up.
        /// </summary>
        private static readonly Dictionary<EToken, string> TN = new()
        {
            { EToken.Value, "value" },
            { EToken.Singleton, "singleton" },
            { EToken.Maximum, "maximum" },
            { EToken.Class, "class" },
            { EToken.Version, "version" },
            { EToken.Any, "any" },
            { EToken.Member, "member" },
            { EToken.Type, "type" },
            { EToken.Span, "span" },
            { EToken.Meta, "meta" }
        };

        /// <summary>
        /// Regex group names; the pattern and _value both go through this table, so they share one
        /// spelling.
        /// </summary>
        private static readonly Dictionary<EGroup, string> GN = new()
        {
            { EGroup.Source, "source" },
            { EGroup.Value, "value" },
            { EGroup.Class, "class" },
            { EGroup.Version, "version" },
            { EGroup.Member, "member" },
            { EGroup.Type, "type" },
            { EGroup.Point, "point" },
            { EGroup.Span, "span" },
            { EGroup.Meta, "meta" }
        };

        private static readonly string m_pattern =
            $@"^(?:\s*)" +
            $@"(?:" +
                $@"(?:" +
                    $@"(?<{GN[EGroup.Source]}>(?i){TN[EToken.Singleton]})(?:\s*:{{1}}\s*)(?<{GN[EGroup.Value]}>(?:(?i)Class\s*=\s*){{0,1}}(?<{GN[EGroup.Class]}>[a-zA-z0-9]+){{1}}(?:\s*,{{1}}\s*)(?:(?:(?i)Version\s*=\s*){{0,1}}(?:(?<{GN[EGroup.Version]}>\d+\.\d+\.\d+\.\d+)|(?<{GN[EGroup.Version]}>(?i)Any)){{1}}(?:\s*,{{1}}\s*)){{0,1}}(?:(?i)Member\s*=\s*){{0,1}}(?<{GN[EGroup.Member]}>[a-zA-z]+[a-zA-z0-9]+){{1}}(?:\s*:{{1}}\s*)(?:(?i)Type\s*=\s*){{0,1}}(?<{GN[EGroup.Type]}>[a-zA-z]+[a-zA-z0-9]+){{1}}(?:\s*)" +
                $@")" +
                $@")" +
                $@"|" +
                $@"(?:" +
                    $@"(?<{GN[EGroup.Source]}>(?i)Value)(?:\s*:{{1}}\s*)(?<{GN[EGroup.Value]}>(?<{GN[EGroup.Point]}>\d+))" +
                $@")" +
                $@"|" +
                $@"(?:" +
                    $@"(?<{GN[EGroup.Source]}>(?i){TN[EToken.Maximum]})(?:\s*:{{1}}\s*)(?<{GN[EGroup.Value]}>(?:(?i){TN[EToken.Span]}\s*=\s*){{0,1}}(?<{GN[EGroup.Span]}>[0-9]+){{1}}(?:\s*;{{1}}\s*)(?:(?i){TN[EToken.Member]}\s*=\s*){{0,1}}(?<{GN[EGroup.Member]}>[a-zA-z]+[a-zA-z0-9]+){{1}}(?:\s*:{{1}}\s*)(?:(?i){TN[EToken.Type]}\s*=\s*){{0,1}}(?<{GN[EGroup.Type]}>[a-zA-z]+[a-zA-z0-9]+){{1}}(?:\s*,{{1}}\s*)(?:(?i){TN[EToken.Meta]}\s*=\s*){{0,1}}(?<{GN[EGroup.Meta]}>[a-zA-z]+[a-zA-z0-9]+){{1}}(?:\s*)" +
                $@")" +
            $@")" +
            $@")" +
            $@"(?:\s*)$";

        /// <summary>
        /// Keyed by the lowercased source text; these three keys are the only kinds Create can
        /// produce.
        /// </summary>
        private static readonly Dictionary<string, Func<Match, Initial>> m_factory = new()
        {
            {
                TN[EToken.Singleton],
                (match) =>
                {
                    return new _Singleton(match);
                }
            },
            {
                TN[EToken.Value],
                (match) =>
                {
                    return new _Value(match);
                }
            },
            {
                TN[EToken.Maximum],
                (match) =>
                {
                    return new _Maximum(match);
                }
            }
        };

        private Match m_match;

        protected Initial(Match match)
        {
            m_match = match;
        }

        /// <summary>
        /// Returns null when the moniker fits no form. On success the source group, for example
        /// "VALUE", is lowercased with the invariant culture to "value", and the matching
        /// constructor is called.
        /// </summary>
        public static Initial Create(string moniker)
        {
            Initial result = null;
            var match = Regex.Match(moniker, m_pattern);
            if (match.Success)
            {
                result = m_factory[match.Groups[GN[EGroup.Source]].Value.ToLower(System.Globalization.CultureInfo.InvariantCulture)].Invoke(match);
            }
            return result;
        }

        /// <summary>
        /// Returns the captured text, or an empty string when the group took no part in the match,
        /// such as version when a singleton leaves it out.
        /// </summary>
        protected string _value(EGroup group)
        {
            return m_match.Groups[GN[group]].Value;
        }

        /// <summary>
        /// Throws InvalidOperationException for any other kind; AsValue and AsMaximum follow the
        /// same rule.
        /// </summary>
        public Singleton AsSingleton()
        {
            if (!IsSingleton())
            {
                throw new System.InvalidOperationException();
            }
            return this as Singleton;
        }

        public Value AsValue()
        {
            if (!IsValue())
            {
                throw new System.InvalidOperationException();
            }
            return this as Value;
        }

        public Maximum AsMaximum()
        {
            if (!IsMaximum())
            {
                throw new System.InvalidOperationException();
            }
            return this as Maximum;
        }

        public bool IsSingleton()
        {
            return (this is Singleton);
        }

        public bool IsValue()
        {
            return (this is Value);
        }

        public bool IsMaximum()
        {
            return (this is Maximum);
        }

        public abstract class Singleton : Initial
        {
            protected Singleton(Match match)
                : base(match)
            {
            }

            public abstract string ClassName { get; }

            public abstract string ClassVersion { get; }

            public abstract string MemberName { get; }

            public abstract string MemberType { get; }
        }

        public abstract class Value : Initial
        {
            protected Value(Match match)
                : base(match)
            {
            }

            public abstract string Point { get; }
        }

        public abstract class Maximum : Initial
        {
            protected Maximum(Match match)
                : base(match)
            {
            }

            public abstract string Span { get; }

            public abstract string MemberName { get; }

            public abstract string MemberType { get; }

            public abstract string MemberMeta { get; }
        }

        /// <summary>
        /// The concrete kinds only forward to _value, so every property returns text; numbers such
        /// as Point or Span are left for callers to parse.
        /// </summary>
        private class _Singleton : Singleton
        {
            public _Singleton(Match match)
                : base(match)
            {
            }

            public override string ClassName => _value(EGroup.Class);

            public override string ClassVersion => _value(EGroup.Version);

            public override string MemberName => _value(EGroup.Member);

            public override string MemberType => _value(EGroup.Type);
        }

        private class _Value : Value
        {
            public _Value(Match match)
                : base(match)
            {
            }

            public override string Point => _value(EGroup.Point);
        }

        private class _Maximum : Maximum
        {
            public _Maximum(Match match)
                : base(match)
            {
            }

            public override string Span => _value(EGroup.Span);

            public override string MemberName => _value(EGroup.Member);

            public override string MemberType => _value(EGroup.Type);

            public override string MemberMeta => _value(EGroup.Meta);
        }
    }
}
