/*
 * Turns user-written expression text into C# source, compiles it in memory with a Roslyn-backed
 * CodeDom provider, and caches the resulting assemblies by a key built from the text's hash and
 * two byte tags. BuildCondition handles boolean conditions: it unescapes character references,
 * splices the text into a template whose Do returns bool, and remembers the hashes of texts that
 * failed to compile. Build handles value scripts: MakeCode cleans the text and sends it to
 * FullSyntax when it starts with "case" or "xcase", otherwise to ValueSyntax. Both tokenize the
 * text, turn known property names into locals read through GetProperty, wrap literals in
 * FlexString or FlexNumber, and wrap the result in a template. The tokenizers read the static
 * props dictionary, so InitProps should run before Build. Run finds a compiled type's Do by
 * reflection and invokes it.
 */
using System;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Text;
using System.IO;
using System.Linq;
using Microsoft.CodeAnalysis;
using System.Text.RegularExpressions;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ScriptUtils
{
    public static class Compiler
    {
        /// <summary>
        /// Compiled assemblies shared by Build and BuildCondition, keyed by text hash plus the type
        /// and infrastructure bytes; a later build with the same key replaces the entry.
        /// </summary>
        public static ConcurrentDictionary<ExAssemblyKey, ExAssembly> cache = new ConcurrentDictionary<ExAssemblyKey, ExAssembly>();
        /// <summary>
        /// Hashes of condition texts that failed to compile; created lazily by BuildCondition and
        /// reset to null by InitProps, so failed conditions are retried after the properties
        /// change.
        /// </summary>
        private static List<int> error_cache = null;
        private static Dictionary<int, Type> cacheType = new Dictionary<int, Type>(); 
        /// <summary>
        /// Same two names that InitProps always adds to props.
        /// </summary>
        public static string [] ConstantNames = { "today", "vCenter" };

        /// <summary>
        /// Remembers a resolved Type, its Do method, and the hash of the assembly they were taken
        /// from.
        /// </summary>
        class Reflector
        {
            public Type TargetType = null;
            public MethodInfo TargetMethod = null;
            public int AssemblyHash = 0;
        };

        /// <summary>
        /// Two slots indexed by typeName.Length - 3, so "Act" uses slot 0 and "Act1" uses slot 1;
        /// Run accepts only names of length 3 or 4.
        /// </summary>
        private static Reflector[] LastType = new Reflector[2];

        /// <summary>
        /// Last text handed to code generation, set by MakeCode and MakeConditionCode.
        /// </summary>
        private static string LastCode = null;

        /// <summary>
        /// Count reported by the string extractor during the most recent FullSyntax call.
        /// </summary>
        public static int stringCnt = 0;

        public static object Run(Assembly asmbl, string typeName, params object[] args)
        {
            // The slot is reused only when the assembly hash matches; a different assembly that
            // lands in the same slot triggers a fresh lookup and overwrites the slot.
            int nHash = asmbl.GetHashCode();
            int nIndex = typeName.Length - 3;
            Type type = null;
            MethodInfo met = null;
            //
            Reflector cache = LastType[nIndex];
            if (cache != null && LastType[nIndex].AssemblyHash == nHash)
            {
                type = cache.TargetType;
                met = cache.TargetMethod;
            }
            else
            {
                type = asmbl.GetType(typeName);
                // Finds the public static Do that every template declares.
                met = type.GetMethod("Do");
                {
                    LastType[nIndex] = new Reflector();
                    cache = LastType[nIndex];
                    cache.TargetMethod = met;
                    cache.TargetType = type;
                    cache.AssemblyHash = nHash;
                }
            }
            // The generated Do methods take five parameters; this check only rejects fewer than
            // two, and Invoke itself throws on any other mismatch.
            if (args.Length < 2)
            {
                throw new Exception($"Assembly run: argument count is invalid");
            }
            // Do is static, so Invoke ignores the asmbl target; arguments are matched by position,
            // so their order must follow the template, which differs between Act and Act1.
            return met.Invoke(asmbl, args);
        }

        public static int GetCacheSize()
        {
            return cache.Count;
        }

        /// <summary>
        /// type and infrastructure take part only in the cache key; they do not change the
        /// generated code.
        /// </summary>
        public static ExAssembly BuildCondition(string cond, byte type = 0, byte infrastructure = 0 )
        {
            if (error_cache == null)
            {
                error_cache = new List<int>();
            }
            // Empty input is reported as an error and is not recorded in either cache.
            if (string.IsNullOrEmpty(cond))
            {
                return new ExAssembly(string.Empty) { Asm = null, IsError = true, ErrorText = "" };
            }
            // The hash is taken from the text as given, before the replacements below, so both
            // caches refer to the caller's original string.
            int nHash = cond.GetHashCode();
            var hkey = new ExAssemblyKey(nHash, type, infrastructure);
            // This lookup uses only the hash and ignores the type and infrastructure bytes.
            if (error_cache.Contains(nHash))
            {
                return new ExAssembly(String.Empty) { ErrorText = "Build Error!", IsError = true };
            }
            //
            cond = cond.Replace(">", @"\");
            cond = cond.Replace(@"\", @"\\");
            // Turns HTML-style references back into (, ), &, the double quote and /.
            cond = cond.Replace("&#40;", "(");
            cond = cond.Replace("&#41;", ")");
            cond = cond.Replace("&amp;", "&");
            cond = cond.Replace("&quot;", "\"");
            cond = cond.Replace("&#47;", "/");
            // Quotes that open or close a call argument are masked as &xquot;, every other double
            // quote becomes &quote;, then the masked ones are restored. Example: f(1,"x") keeps
            // its quotes, while a"b becomes a&quote;b.
            cond = cond.Replace("\")", @"&xquot;)").Replace(",\"", @",&xquot;").
                Replace(", \"", @",&xquot;").Replace(@"""", @"&quote;").
                Replace("&xquot;)", "\")").Replace(",&xquot;", ",\"");

            var info = MakeConditionCode(cond);
            var code = info.Item1;
            bool bGenInMem = true;

            string error = string.Empty;
            // Code is generated before this check, so it runs even on a cache hit; the returned
            // entry is flagged as cached.
            if (cache.ContainsKey(hkey))
            {
                cache[hkey].cached = true;
                return cache[hkey];
            }

            Assembly asm = null;
            RoslynCodeProvider provider = new RoslynCodeProvider();
            System.CodeDom.Compiler.CompilerParameters cp = new System.CodeDom.Compiler.CompilerParameters();
            cp.GenerateInMemory = bGenInMem;
            cp.GenerateExecutable = false;
            // The assembly location is turned into a URI path and unescaped so that characters
            // such as %20 become a usable file path.
            UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string path = Uri.UnescapeDataString(uri.Path);
            path = System.IO.Path.GetFullPath(path);
            // References the runtime binder needed for dynamic, the core library, and this
            // assembly so the generated source can use its types.
            cp.ReferencedAssemblies.Add(typeof(Microsoft.CSharp.RuntimeBinder.Binder).Assembly.Location);
            cp.ReferencedAssemblies.Add(typeof(object).Assembly.Location);
            cp.ReferencedAssemblies.Add(path);

            CompilerResults cr = ((ICodeCompiler)provider).CompileAssemblyFromSource(cp, code);

            if (!cr.Errors.HasErrors)
            {
                asm = cr.CompiledAssembly;
                var exasm = new ExAssembly(asm, info.Item2);
                exasm.SetKey( hkey );
                // If another thread stored the same key first, its entry is replaced by this one.
                cache.AddOrUpdate(hkey, exasm, (key, oldValue) => { return exasm; });
                return exasm;
            }
            else
            {
                // Later calls with the same text return "Build Error!" without compiling until
                // InitProps clears this list.
                error_cache.Add(nHash);
                {
                    foreach (CompilerError ce in cr.Errors)
                    {
                        // Each compiler error's text goes on its own line.
                        error += "\r\n" + ce;
                    }
                    return new ExAssembly(string.Empty) { IsError = true, ErrorText = error };
                }
            }
        }

        private static Tuple<string, UsageInspector> MakeConditionCode(string cond)
        {
            // Collects numbers written as "(digits," in the text; for "(861, x)" the match "(861,"
            // is cut to "861" and 861 is added to props.
            var matches = re.Matches(cond);
            List<uint> props = new List<uint>();
            foreach (Match m in matches)
            {
                uint i;
                if (uint.TryParse(m.Value.Substring(1, m.Value.Length - 2), out i))
                {
                    props.Add(i);
                }
            }

            // Each flag is set when the text contains a call whose first argument is one of these
            // literal numbers.
            var usage = new UsageInspector(true) { UseTags = cond.IndexOf("(861,") >= 0, 
                UseCAttr=cond.IndexOf("(10018,") >= 0, UseCProps = cond.IndexOf("(10017,") >= 0 };
            // cond is placed directly after "return ", so it must be a single C# boolean
            // expression.
            var code = cs_cond_begin + cond + cs_end2;

            LastCode = cond;
            usage.iprops = props;
            return new Tuple<string, UsageInspector>(code, usage);
        }

        /// <summary>
        /// Template for value scripts: class Act derives from ScriptFunctions and Do copies its
        /// five arguments into static members before the generated body.
        /// </summary>
        private const string cs_begin = "using System; using System.Collections.Generic; using ScriptUtils; using System.Runtime.CompilerServices; using Microsoft.CSharp.RuntimeBinder; " +
            "public class Act: ScriptFunctions { " +
            " public static object Do( Dictionary<string,object> prs, ILoggerProxy logger, Dictionary<string,FlexString> bvt, Dictionary<string,FlexString> cp, Dictionary<string,FlexString> ca  ) " +
            "{ Properties = prs; _logger = logger; tags = bvt; customAttr = ca; customProps = cp; ";
        /// <summary>
        /// Same as cs_begin but also declares lst, where xcase branches collect their values.
        /// </summary>
        private const string cs_xbegin = "using System; using System.Collections.Generic; using ScriptUtils; using System.Runtime.CompilerServices; using Microsoft.CSharp.RuntimeBinder; " +
            "public class Act: ScriptFunctions { " +
            " public static object Do( Dictionary<string,object> prs, ILoggerProxy logger, Dictionary<string,FlexString> bvt, Dictionary<string,FlexString> cp, Dictionary<string,FlexString> ca  ) " +
            "{ Properties = prs; _logger = logger; tags = bvt; customAttr = ca; customProps = cp; " + " var lst = new List<object>();";

        /// <summary>
        /// Condition template: class Act1 derives from ConditionChecks; Do returns bool and ends
        /// with "return " so the condition text follows it. Its parameter order (tag, ca, cp,
        /// logger) differs from cs_begin.
        /// </summary>
        private const string cs_cond_begin = "using System; using System.Collections.Generic; using ScriptUtils; using System.Runtime.CompilerServices; using Microsoft.CSharp.RuntimeBinder; " +
            "public class Act1: ConditionChecks { " +
            " "+
            "public static bool Do( Dictionary<uint,object> prs, Dictionary<string, FlexString> tag, Dictionary<string, FlexString> ca, Dictionary<string, FlexString> cp, ILoggerProxy logger" +
            ") { Properties = prs; _logger = logger; _tag = tag; _cAttr = ca; CustomProperties = cp; " +
            "return ";
        /// <summary>
        /// Closes a case body that matched no branch by returning an empty string.
        /// </summary>
        private const string cs_end = " return \"\";}}";
        /// <summary>
        /// Closes an xcase body by returning the collected values.
        /// </summary>
        private const string cs_xend = " return PackValues (lst);}}";
        /// <summary>
        /// Used by ValueSyntax so the whole translated expression becomes the return value.
        /// </summary>
        private const string cs_end1 = " return ";
        /// <summary>
        /// Ends the return statement and closes both Do and the class.
        /// </summary>
        private const string cs_end2 = " ;}}";

        /// <summary>
        /// Matches "(" followed by digits and a comma, as used by MakeConditionCode.
        /// </summary>
        private static Regex re = new Regex(@"\(\d+,", RegexOptions.Compiled | RegexOptions.ECMAScript);

        private static string _folder = null;

        public static string Folder
        {
            get
            {
                // Resolved once: a registry value is used when present; when the key is missing
                // the current directory is used. An existing key without the value yields an empty
                // string, which is kept.
                _folder = (_folder ?? (((string)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Cyleno\\Cyleno ONE Monitor", "dll_folder", "")) ??
                    (Directory.GetCurrentDirectory())));
                return _folder;
            }
        }

        private static string NormalizeScript(string code)
        {
            // Works on UTF-16 little-endian bytes, looking at the low byte of each code unit; a
            // control code other than CR or LF becomes a space, so a tab (09 00) turns into 20 00.
            var bt = System.Text.Encoding.Unicode.GetBytes(code);
            for (int i = 0; i < bt.Length; i += 2)
            {
                if ( ( bt[i] != '\n' && bt[i] != '\r') && bt[i] < ' ')
                {
                    bt[i] = 32;
                }
            }
            code = System.Text.Encoding.Unicode.GetString(bt);
            return code;
        }

        public static string RemoveComments(string code)
        {
            var sb = new StringBuilder();
            // Splitting on both CR and LF with RemoveEmptyEntries drops blank lines and the empty
            // entries a CRLF would create.
            foreach (string sLine in code.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var sTrimmed = sLine.TrimStart();
                // A line whose first non-blank character is '#' is treated as a comment and
                // replaced by an empty line.
                if (sTrimmed[0] == '#') { sb.AppendLine(String.Empty); continue; }
                sb.AppendLine(sTrimmed);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Creates each prefix of a backslash-separated path in turn; for "C:\a\b" it ensures
        /// "C:\a" and then "C:\a\b", skipping the drive part.
        /// </summary>
        private static void CreateDirectory(string tempPath)
        {
            var split = tempPath.Split('\\');
            string path = split[0];
            for (int i = 1; i < split.Length; i++)
            {
                path = path + "\\" + split[i];
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
            }
        }

        private static string GetAssemblyPath()
        {
            UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string path = Uri.UnescapeDataString(uri.Path);
            path = System.IO.Path.GetFullPath(path);
            return path;
        }

        /// <summary>
        /// Same compiler settings and references that BuildCondition sets up inline.
        /// </summary>
        private static CompilerParameters GetCompilerParams()
        {

            return new CompilerParameters
            {
                GenerateInMemory = true,
                GenerateExecutable = false,
                ReferencedAssemblies =
                {
                    typeof (Microsoft.CSharp.RuntimeBinder.Binder).Assembly.Location,
                    typeof ( object ).Assembly.Location,
                    GetAssemblyPath()
                }

            };
        }

        public static ExAssembly Build(string code, byte type = 0, byte infrastructure = 0 )
        {
            try
            {
                code = code.Replace("&#40;", "(");
                code = code.Replace("&#41;", ")");
                // Unlike BuildCondition, &amp; is turned into an escaped quote here, and the hash
                // is taken after these replacements.
                code = code.Replace(@"&amp;", "\\\"");
                var hkey = new ExAssemblyKey(code.GetHashCode(), type, infrastructure);

                if (cache.ContainsKey(hkey))
                {
                    cache[hkey].cached = true;
                    return cache[hkey];
                }

                Tuple<string, UsageInspector> info = MakeCode(code);

                string c = info.Item1;
                // An empty result means the string extraction step failed.
                if (string.IsNullOrEmpty(c))
                {
                    return new ExAssembly("Error in string constant");
                }

                RoslynCodeProvider provider = new RoslynCodeProvider();
                var parameters = GetCompilerParams();

                string tempPath = Path.GetTempPath();
                if (!Directory.Exists(tempPath))
                    CreateDirectory(tempPath);

                CompilerResults cr = ((ICodeCompiler)provider).CompileAssemblyFromSource( parameters, c );
                {
                    if (!cr.Errors.HasErrors)
                    {
                        var exasm = new ExAssembly(cr.CompiledAssembly, info.Item2);
                        exasm.SetKey(hkey);
                        cache.AddOrUpdate(hkey, exasm, (key, old) => { return exasm; });
                        return exasm;
                    }
                    else
                    {
                        string error = string.Empty;
                        foreach (CompilerError ce in cr.Errors)
                        {
                            error += "\r\n" + ce;
                        }
                        // Failed builds are not cached or recorded, so each retry compiles again.
                        return new ExAssembly(error);
                    }
                }

            }
            catch (System.Exception ex)
            {
                // Any exception, including one thrown when props has not been set by InitProps, is
                // returned as an error result instead of propagating.
                return new ExAssembly(ex.Message);
            }
        }

        static string _GetStringHash(string a)
        {
            // Combines the trimmed length with the hash, so " ab " gives "2%" followed by the hash
            // of " ab ".
            return $"{a.Trim().Length}%{a.GetHashCode()}";
        }

        public static Tuple<string, UsageInspector> MakeCode(string code)
        {
            // Control characters become spaces, '#' lines are emptied and leading blanks are
            // trimmed before the syntax is chosen.
            code = NormalizeScript(code);
            code = RemoveComments(code);
            var str = new BulkString(code, false).Trim();
            code = str.ToString();
            Tuple<string, UsageInspector> ret_code = null;

            string st = str.ToLower().ToString().Trim();
            // A lower-case prefix test picks the CASE/XCASE syntax; any other text is treated as a
            // single expression.
            if (st.StartsWith("case") || st.StartsWith("xcase"))
            {
                ret_code = FullSyntax(code);
            }
            else
            {
                ret_code = ValueSyntax(code);
            }
            LastCode = code;
            return ret_code;
        }

        /// <summary>
        /// Property names (lower-cased by InitProps) mapped to the C# type of the local variable
        /// declared for them; null until InitProps runs.
        /// </summary>
        private static Dictionary<string, PropInfo> props = null;

        /// <summary>
        /// Name and C# type of one property; the one-argument constructor uses dynamic.
        /// </summary>
        public class PropInfo
        {
            public readonly string Name;
            public readonly string CsharpType;

            public PropInfo(string i_Name)
            {
                Name = i_Name;
                CsharpType = "dynamic";
            }
            public PropInfo(string i_Name, string i_CsharpType)
            {
                Name = i_Name;
                CsharpType = i_CsharpType;
            }

            /// <summary>
            /// Compares PropInfo objects by Name through LowerComp; the protected constructor
            /// leaves Instance as the shared comparer.
            /// </summary>
            public class NoCaseNameComp : IEqualityComparer<PropInfo>
            {
                public static readonly NoCaseNameComp Instance = new NoCaseNameComp();

                protected NoCaseNameComp() : base()
                {
                }

                public bool Equals(PropInfo a, PropInfo b)
                {
                    return LowerComp.Instance.Equals(a.Name, b.Name);
                }

                public int GetHashCode(PropInfo obj)
                {
                    return LowerComp.Instance.GetHashCode(obj.Name);
                }
            }
        }

        /// <summary>
        /// Builds a new dictionary and swaps the reference at the end, so readers see either the
        /// old set or the complete new one.
        /// </summary>
        public static void InitProps(IEnumerable<PropInfo> props)
        {
            error_cache = null;
            var newprops = new Dictionary<string, PropInfo>(LowerComp.Instance);
            foreach (var p in props)
            {
                var key = p.Name.ToLowerInvariant();
                newprops[key] = new PropInfo(key, p.CsharpType);
            }
            // today and vcenter are always present and override entries with the same name from
            // the input.
            newprops["today"] = new PropInfo("today", "xDate");
            newprops["vcenter"] = new PropInfo("vcenter", "dynamic");
            Compiler.props = newprops;
        }

        /// <summary>
        /// Lower-case names of the functions scripts may call; matching tokens are emitted in lower
        /// case.
        /// </summary>
        public static string[] FunctionNames = { "customproperty", "tag", "customattribute", "dateadd", "indexof", "right", "left", "length", "replace", "space", "substring", "trim", "trimleft", "trimright", "tolowercase", "touppercase", "tolower", "toupper", "many", "todate", "ipv4toipv6" };

        public static string[] CaseKeywords = { "WHEN", "CASE", "ELSE", "END", "THEN", "XCASE" };

        private static bool isFn(string f)
        {
            f = f.ToLowerInvariant();
            // Exact match after lower-casing, so "Left" matches but "lefts" does not.
            return FunctionNames.Where(a => a == f).FirstOrDefault() != null;
        }

        private static bool isProperty(string op)
        {
            // today and vcenter are also accepted case-insensitively here.
            return props.ContainsKey(op) || String.Compare(op, "today", true) == 0 || String.Compare(op, "vcenter", true) == 0;
        }

        private static string SpaceFix(string re)
        {
            // Surrounds every operator character with spaces: "a+b" becomes "a + b", and "a<>b"
            // becomes "a <  > b", which the next loop collapses back to "a <> b".
            string ops = @"+=*/-><";
            var space = new char[] { ' ', ' ', ' ' };
            foreach (char ch in ops)
            {
                space[1] = ch;
                re = re.Replace(ch.ToString(), new string(space));
            }
            string[] spaceOps = { "<  >", "<  =", ">  =" };
            foreach (string spOp in spaceOps)
            {
                re = re.Replace(spOp, spOp[0] + "" + spOp[3]);
            }

            string[] opers = new string[] { @">", @"<", @"=", @"\*", @"\+", @"\-", @"\/" };
            // Inserts a space between a property name and an adjacent operator on either side,
            // ignoring case; the names are used directly as regex patterns.
            foreach (string o in opers)
            {
                foreach (string x in props.Keys)
                {
                    string ixx = x + o;
                    string oxx = x + " " + o.Replace(@"\", "");
                    re = Regex.Replace(re, ixx, oxx, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                    ixx = o + x;
                    oxx = o.Replace(@"\", "") + " " + x;
                    re = Regex.Replace(re, ixx, oxx, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                }
            }

            // Separates an operator from a following number, for example "-5" becomes "- 5".
            MatchCollection mc = Regex.Matches(re, @"[\-\*\+\>\=\<\/]\d+", RegexOptions.ECMAScript);
            foreach (Match m in mc)
            {
                string s = m.ToString();
                re = re.Replace(s, s[0] + " " + s.Substring(1, s.Length - 1));

            }
            // Separates a number from a following operator, for example "5*" becomes "5 *".
            mc = Regex.Matches(re, @"\d+[\-\*\+\>\=\<\/]", RegexOptions.ECMAScript);
            foreach (Match m in mc)
            {
                string s = m.ToString();
                re = re.Replace(s, s.Substring(0, s.Length - 1) + " " + s[s.Length - 1]);
            }
            return re;
        }

        private static string SpaceAndKeyWordsFix(string r)
        {
            // Renames tolowercase to tolower wherever it appears, ignoring case.
            r = Regex.Replace(r, "tolowercase", "tolower", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            foreach (var w in CaseKeywords)
            {
                // Each keyword, found anywhere (inside words too) and in any case, is replaced by
                // its upper-case form padded with spaces; "when" becomes " WHEN ".
                r = Regex.Replace(r, w, " " + w + " ", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }
            foreach (var f in FunctionNames)
            {
                // Function names found in any case are rewritten in lower case.
                r = Regex.Replace(r, f, f, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }
            return r;
        }

        // ***********************************
        // full syntax

        // запятые пробелами
        // добавить перед унарными минуса <, <=, >, >=, <>  пробелами

        static private Tuple<string, UsageInspector> FullSyntax(string expr)
        {
            // xcase adds the value of every matching branch to lst, while case returns from the
            // first branch that matches.
            bool bLine = expr.TrimStart().StartsWith("xcase", StringComparison.InvariantCultureIgnoreCase);
            UsageInspector usage = new UsageInspector(false);
            expr = NormalizeScript(expr);
            var strEx = new StrExtractor(expr, false);
            // An empty code string is returned on failure, which Build reports as "Error in string
            // constant".
            if (!strEx.Extract())
            {
                return new Tuple<string, UsageInspector>(string.Empty, usage);
            }

            // From here on the extractor's code is used; its variable declarations are placed
            // before the sentence at the end.
            stringCnt = strEx.GetVarsCnt();
            expr = strEx.GetCode();
            string code;
            // fix '=""' skip
            string[] splitted = SpaceFix(SpaceAndKeyWordsFix(expr.Replace(@"=""""", @"= """"").Replace(@"""""=", @""""" =").Replace(@",", " , ").
                Replace(@")", " ) ").Replace(@"(", " ( "))).Replace(" OR ", " || ").Replace(" AND ", " && ").
                Replace(" or ", " || ").Replace(" and ", " && ").Replace("\r\n", " \r\n ").Replace("\n\r", " \n\r ").Split(' ');

            // Maps each distinct property token to a local named in first-seen order: "a + b + a"
            // uses prop0, prop1, prop0.
            Dictionary<string, string> prop_names = new Dictionary<string, string>(
                splitted?.Length ?? 0);

            string sentence = string.Empty;
            foreach (var s in splitted)
            {
                if (s.Length == 0)
                    continue;
                string val = null;
                if (prop_names.TryGetValue(s, out val) || isProperty(s))
                {
                    if (val == null)
                    {
                        val = "prop" + prop_names.Count;
                        prop_names[s] = val;
                    }
                    sentence = $"{sentence} {val} ";
                    continue;
                }
                // String tokens have @a, @b, @c and @@ turned back into -, (, ) and @ before being
                // wrapped.
                if (s[0] == '"')
                {
                    sentence += " new FlexString (" + s.Replace("@a", "-").Replace("@b", "(").Replace("@c", ")").Replace("@@", "@") + ") ";
                }
                else
                {
                    long i;
                    // Whole numbers become FlexNumber; tokens that do not parse as long, such as
                    // 1.5, fall through to the branches below.
                    if (long.TryParse(s, out i))
                        sentence += " new FlexNumber (" + s + ") ";
                    else
                    {
                        if (isFn(s))
                        {
                            var fn = s.ToLowerInvariant();
                            sentence = $"{sentence} {fn}";
                            if (fn == "tag")
                            {
                                usage.UseTags = true;
                            }
                            if (fn == "customproperty")
                            {
                                usage.UseCProps = true;
                            }
                            if (fn == "customattribute")
                            {
                                usage.UseCAttr = true;
                            }
                        }
                        else
                        {
                            // Operators, parentheses, keywords and any other tokens are copied as
                            // they are.
                            sentence += " " + s;
                        }
                    }
                }
            }
            // Two passes collapse runs of spaces; '#' is cleared so KeyWordFix can use it as its
            // own marker.
            sentence = sentence.Replace("  ", " ").Replace("  ", " ").Replace('#', ' ');
            // Keywords inside quoted text are hidden as #index# so the rewrites below leave them
            // alone; KeyWordRefix restores them in lower case.
            sentence = KeyWordFix(sentence);
            sentence = sentence.TrimEnd();
            // Trailing D, N and E characters are trimmed so a closing END is dropped: "... ELSE 3
            // END" ends as "... ELSE 3 " before the closing brace is added.
            if (bLine)
                sentence = sentence.TrimEnd('D', 'd').TrimEnd('N', 'n').TrimEnd('E', 'e') + ");}";
            else
                sentence = sentence.TrimEnd('D', 'd').TrimEnd('N', 'n').TrimEnd('E', 'e') + ";}";
            if (bLine)
            {
                // WHEN opens an if, THEN adds its value to lst, and ELSE adds only when no earlier
                // branch added anything; each piece also closes the previous branch.
                sentence = sentence.Replace("=", "==").Replace("x case", string.Empty).Replace("when", @" );} if (").
                    Replace("then", "){ lst.Add ( ").Replace("else", @");} else { lst.Add ( ").Replace("X CASE", string.Empty).
                    Replace("WHEN", @" );} if (").Replace("THEN", "){ lst.Add ( ").Replace("ELSE", @");} else { if (lst.Count == 0) lst.Add ( ");
            }
            else
            {
                // "CASE WHEN a = 1 THEN 2 ELSE 3 END" becomes roughly ";} if ( prop0 == new
                // FlexNumber (1) ){ return new FlexNumber (2) ;} else { return new FlexNumber (3)
                // ;}".
                sentence = sentence.Replace("=", "==").Replace("case", string.Empty).Replace("when", @" ;} if (").
                    Replace("then", "){ return ").Replace("else", @";} else { return ").Replace("CASE", string.Empty).
                    Replace("WHEN", @" ;} if (").Replace("THEN", "){ return ").Replace("ELSE", @";} else { return ");
            }
            sentence = KeyWordRefix(sentence);
            // Undoes the doubling for <= and >= and maps <> to !=.
            sentence = sentence.Replace("<==", "<=").Replace(">==", ">=").Replace("<>", "!=").Trim();
            // инструкция else без предедущих инструкций, допустима!
            if (sentence[0] == ';')
            {
                // The first WHEN left a leading ";}" that closes nothing; it is cut off here,
                // which also lets a text start directly with ELSE.
                sentence = sentence.Substring(2);
            }
            if (sentence[0] == ')')
            {
                // In xcase mode the leading piece is ");}", three characters long.
                sentence = sentence.Substring(3);
            }

            if (bLine)
            {
                code = cs_xbegin + getPropVarsCode(prop_names) + strEx.GetVars() + sentence + cs_xend;
            }
            else
            {
                code = cs_begin + getPropVarsCode(prop_names) + strEx.GetVars() + sentence + cs_end;
            }
            // Records the property names as written in the script.
            usage.props = new List<string>(prop_names.Keys);
            return new Tuple<string, UsageInspector>(code, usage);
        }

        private static string getPropVarsCode(Dictionary<string, string> i_PropName2VarName)
        {
            var sb = new StringBuilder();
            foreach(var kv in i_PropName2VarName)
            {
                string type = null;
                PropInfo propInfo;
                props.TryGetValue(kv.Key, out propInfo);
                type = String.IsNullOrEmpty(propInfo.CsharpType) ? "dynamic" : propInfo.CsharpType;
                // For {"cpu": "prop0"} with type dynamic this emits: dynamic prop0 =
                // (dynamic)GetProperty("cpu");
                sb.Append( $"{type} {kv.Value} = ({type})GetProperty(\"{kv.Key}\"); " );
            }
            return sb.ToString();
        }


        /// <summary>
        /// All four keywords are exactly four characters long, which KeyWordFix relies on when it
        /// cuts index + 4.
        /// </summary>
        private static string[] kv = new string[] {
               @"case",
               @"when",
               @"then",
               @"else"
                };

        private static bool charCnt(string s, char ch = '\"')
        {
            // Escaped quotes are masked first so they are not counted; the result is true when the
            // count is odd, as for `a "b`.
            s = s.Replace("\\\"", "#");
            int cnt = 0;
            foreach (char sc in s)
            {
                if (sc == ch)
                {
                    ++cnt;
                }
            }
            return 1 == (cnt & 0x1);
        }

        private static string KeyWordFix(string code)
        {
            string nc = code;
            string keyword;
            for (int i = 0; i < kv.Length; i++)
            {
                keyword = kv[i];

                int pos = 0;
                do
                {
                    int index = nc.IndexOf(keyword, pos, StringComparison.InvariantCultureIgnoreCase);
                    pos = index + 4;
                    if (index < 0)
                        break;
                    string L, R;
                    L = nc.Substring(0, index);
                    R = nc.Substring(index + 4, nc.Length - index - 4);
                    // Odd quote counts on both sides mean the keyword sits inside a literal: in "x
                    // when y" it becomes "x #1# y".
                    if (charCnt(L) && charCnt(R))
                    {
                        nc = L + "#" + i + "#" + R;
                    }
                    else
                    {
                        if (charCnt(L) != charCnt(R))
                        {
                            continue;
                        }
                    }

                } while (true);
            }
            return nc;
        }

        private static string KeyWordRefix(string code)
        {
            for (int i = 0; i < kv.Length; i++)
            {
                // Restores each hidden keyword in the lower case held in kv.
                code = code.Replace("#" + i + "#", kv[i]);
            }
            return code;
        }

        // *******************************
        static private Tuple<string, UsageInspector> ValueSyntax(string expr)
        {
            // просталим пробелы вокруг () и запятый 
            expr = expr.Replace('\r', ' ').Replace('\n', ' ');
            // The padding gives the regex below a neighbour character, so a parenthesis or comma
            // at either end can match.
            expr = " " + expr + " ";
            UsageInspector inspector = new UsageInspector(false);
            var strEx = new StrExtractor(expr, false);
            if (!strEx.Extract())
            {
                return new Tuple<string, UsageInspector>(string.Empty, inspector);
            }

            expr = strEx.GetCode();
            expr = SpaceFix(expr);
            // Puts spaces around commas and parentheses whose neighbours are not '#', so "f(a)"
            // splits into f, (, a and ).
            foreach (Match m in Regex.Matches(expr, @"[^#][\,\(\)][^#]", RegexOptions.ECMAScript))
            {
                string s = m.ToString();
                var repl = s[0].ToString() + " " + s[1] + " " + s[2];
                expr = expr.Replace(s, repl);
            }

            string[] splitted = expr.Split(' ');
            string sentence = string.Empty;

            Dictionary<string, string> prop_names_varcodes = new Dictionary<string, string>(
                splitted?.Length ?? 0);

            foreach (var s in splitted)
            {
                if (s.Length == 0)
                    continue;
                string val = null;
                bool bIsProp = false;
                if ((bIsProp = prop_names_varcodes.TryGetValue(s, out val)) || isProperty(s))
                {
                    if ( !bIsProp ) 
                    {
                        val = "prop" + prop_names_varcodes.Count;
                        prop_names_varcodes[s] = val;
                    }
                    sentence = $"{sentence} {val} ";
                    continue;
                }
                if (s[0] == '"')
                {
                    // String tokens are wrapped as they are, without the @ unescaping FullSyntax
                    // applies.
                    sentence += " new FlexString (" + s + ") ";
                }
                else
                {
                    long i;
                    if (long.TryParse(s, out i))
                        sentence += " new FlexNumber (" + s + ") ";
                    else
                    {
                        if (isFn(s))
                        {
                            var fn = s.ToLowerInvariant();
                            sentence = $"{sentence} {fn}";
                            if (fn == "tag")
                            {
                                inspector.UseTags = true;
                            }
                            if (fn == "customproperty")
                            {
                                inspector.UseCProps = true;
                            }
                            if (fn == "customattribute")
                            {
                                inspector.UseCAttr = true;
                            }
                        }
                        else
                        {
                            sentence += " " + s;
                        }
                    }
                }
            }
            inspector.props = new List<string>(prop_names_varcodes.Keys);
            // The sentence becomes Do's return value after = becomes ==, <> becomes != and
            // lower-case "or" and "and" become || and &&; "a = 1" yields roughly "return prop0 ==
            // new FlexNumber (1) ;}}".
            return new Tuple<string, UsageInspector>(cs_begin + getPropVarsCode(prop_names_varcodes) + strEx.GetVars() + cs_end1 + sentence.Replace("=", "==").
                Replace("<>", "!=").Replace("<==", "<=").Replace(">==", ">=").Replace(" or ", " || ").Replace(" and ", " && ") + cs_end2, inspector);
        }

    }


}
