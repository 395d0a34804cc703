/*
 * Checks a script expression and reports the first problem as a tuple of offending text or marker,
 * message and line, with null meaning the script passed. ValidateScriptEx runs the text checks in
 * PreCompilerFast first and only compiles with Compiler.Build when they pass. For compiler errors
 * it maps the last "file.cs(line,col) :" position back to a script line by subtracting
 * Compiler.stringCnt. ValidateScript turns the tuple into a message, and ValidateScriptLineNum
 * turns its first item into a 1-based line. PreInit runs each static regex once on a throwaway
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ScriptUtils;
using Utilities;

namespace CalbeVex
{
	public class Validator
	{
		/// <summary>
		/// The constants a script may write besides numbers (013's Compiler, which kept the keyword and function
		/// lists, has none).
		/// </summary>
		private static readonly string[] con = { "true", "false", "null" };

		/// <summary>
		/// Lazy and Singleline, so each match runs from a WHEN to the nearest following THEN, even
		/// across lines.
		/// </summary>
		private static readonly Regex wt = new Regex("WHEN.+?THEN", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
		/// <summary>
		/// Greedy, so the match runs from the first ELSE to the last END in the text.
		/// </summary>
		private static readonly Regex ee = new Regex("ELSE.+END", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
		/// <summary>
		/// Lazy, so each match is a result part running from a THEN to the nearest following WHEN.
		/// </summary>
		private static readonly Regex tw = new Regex("THEN.+?WHEN", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
		/// <summary>
		/// Runs of letters and underscores only, so digits split words: "abc1" yields "abc".
		/// </summary>
		private static readonly Regex kw = new Regex("[a-z_]+", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
		private static readonly Regex w = new Regex("WHEN", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
		private static readonly Regex t = new Regex("THEN", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

		/// <summary>
		/// Returns 0 when there is no error or its text cannot be placed; with no e given it
		/// validates the script itself to get one.
		/// </summary>
		public static int ValidateScriptLineNum(string script, string e = "")
		{
			if (string.IsNullOrEmpty(e))
				e = ValidateScriptEx(script)?.Item1;
			if (string.IsNullOrEmpty(e))
				return 0;
			if (e == "no case")
				return 1;
			if (e == "no end")
				e = "end";
			// A token that starts with '#' carries either its line number or the matched text to
			// look for directly after the mark. A bare mark cannot be placed.
			int num;
			if (e[0] == '#' && int.TryParse(e.Substring(1), out num))
				return num;
			if (e[0] == '#')
				e = e.Substring(1);
			if (string.IsNullOrEmpty(e))
				return 0;
			// When the text is not found idx is -1, the loop does not run and the result is 1.
			int idx = script.IndexOf(e, StringComparison.InvariantCultureIgnoreCase);
			int res = 1;
			for (int i = idx; i >= 0; i--) {
				if (script[i] == '\r')
					res++;
			}
			return res;
		}

		public static string ValidateScript(string script)
		{
			var r = ValidateScriptEx(script);
			if (r != null) {
				// A result of 0 means the first item could not be placed in the script.
				if (ValidateScriptLineNum(script, r.Item1) == 0)
					return $"Expression is incorrect. {r.Item2} ({r.Item1})";
				return $"Expression is incorrect. {r.Item2} ({r})";
			}
			return string.Empty;
		}

		public static Tuple<string, string, int> ValidateScriptEx(string script)
		{
			// The log is set up before anything is written to it.
			Catalogizer.InitLog();
			BaseLog.WriteInfo("Script to validate:" + script);

			try {
				// The inner catch logs the failure and returns the grouping message; the outer
				// catch handles exceptions thrown by that logging.
				try {
					if (string.IsNullOrEmpty(script)) {
						return new Tuple<string, string, int>("", "Expression is empty", -1);
					}
					// Any result from the fast text checks is returned without compiling.
					var result1 = PreCompilerFast(script);
					if (result1 != null) {
						return result1;
					}

					var assembly = Compiler.Build(script, 0, 0);

					if (assembly.IsError) {
						BaseLog.WriteInfo("Error: " + assembly.ErrorText);
						// Finds positions such as ".cs(12,5) :" in the compiler's error text.
						var r = new Regex(@"\.cs\(\d+,\d+\)\s:");
						var m = r.Matches(assembly.ErrorText);
						if (m.Count > 0) {
							var iEnum = m.GetEnumerator();

							var lineText = string.Empty;
							// Only the last match is kept.
							while (iEnum.MoveNext()) {
								lineText = iEnum.Current.ToString();
							}
							var numbers = new Regex(@"\d+");
							var matches = numbers.Matches(lineText);
							iEnum = matches.GetEnumerator();
							iEnum.MoveNext();
							// The first number in the match is the generated line. Example:
							// ".cs(12,5) :" with stringCnt 10 gives 2, and the tuple carries 1.
							var line = int.Parse(iEnum.Current.ToString()) - Compiler.stringCnt;
							return new Tuple<string, string, int>("#", "Compiler error", line - 1);
						}
						// Error text with no position gives -1.
						return new Tuple<string, string, int>("", "Compiler error", -1);
					}
				}
				catch (Exception e) {
					BaseLog.WriteInfo(script);
					BaseLog.WriteInfo(e.Message);
					return new Tuple<string, string, int>("", "Failed to validate the grouping expression. Review the expression and try again.", -1);
				}
			}
			catch (Exception) {
				return new Tuple<string, string, int>("", "Script validation failed", -1);
			}
			return null; // null --> ok
		}

		private static Tuple<string, string, int> MakeResult(Match s, string mes = "No info", int line = -1)
		{
			return MakeResult(s.ToString(), mes, line);
		}

		/// <summary>
		/// Every "###" is shown as \". Text of the form WHEN...THEN loses four characters at each
		/// end, so "when a&gt;1 then" becomes " a&gt;1 ".
		/// </summary>
		private static Tuple<string, string, int> MakeResult(string r, string mes = "No info", int line = -1)
		{
			if (r.StartsWith("WHEN", StringComparison.InvariantCultureIgnoreCase) && r.EndsWith("THEN", StringComparison.InvariantCultureIgnoreCase))
				return new Tuple<string, string, int>(r.Replace("###", "\\\"").Substring(4, r.Length - 8), mes, line);
			return new Tuple<string, string, int>(r.Replace("###", "\\\""), mes, line);
		}

		/// <summary>
		/// Counts occurrences of s. Callers compare two counts or test whether one is odd.
		/// </summary>
		private static int CountPairs(string code, char s)
		{
			return code.Where(x => x == s).Count();
		}

		/// <summary>
		/// Calling this runs the static initializers that build the compiled regexes, then matches
		/// each once. The results are discarded.
		/// </summary>
		public static void PreInit()
		{

			string script = "aaa";
			wt.Match(script);
			ee.Match(script);
			tw.Match(script);
			kw.Match(script);
			w.Match(script);
			t.Match(script);
		}

		/// <summary>
		/// Wraps GetLineOut and drops the rewritten expression.
		/// </summary>
		private static int GetLine(string code, string expr)
		{
			string e = expr;
			return GetLineOut(code, ref e);

		}

		/// <summary>
		/// Finds expr as a whole word and returns its 0-based line, counting '\r' up to the hit, or
		/// 0 when it is not found. The code is padded with spaces so a word at either end still has
		/// separators. Whitespace pairs are tried first, then every pair of separator characters. A
		/// hit in that last pass sets expr to "#" plus the matched text. Example: in "a\rfoo)",
		/// "foo" is found as "\rfoo)", expr becomes "#\rfoo)" and 1 is returned.
		/// </summary>
		private static int GetLineOut(string code, ref string expr)
		{
			var comaSybs = new char[] { ' ', '\r', '\n', ',', ')', '(', '*', '+', '-', '/', '=', '>', '<' };
			code = " " + code + " ";
			int idx = code.IndexOf(" " + expr + " ");


			if (idx < 0) {
				idx = code.IndexOf("\n" + expr + " ");
			}
			if (idx < 0) {
				idx = code.IndexOf(" " + expr + "\r");
			}
			if (idx < 0) {
				idx = code.IndexOf("\n" + expr + "\r");
			}
			if (idx < 0) {
				idx = code.IndexOf("\r" + expr + " ");
			}
			if (idx < 0) {
				idx = code.IndexOf(" " + expr + "\n");
			}
			if (idx < 0) {
				idx = code.IndexOf("\r" + expr + "\n");
			}
			if (idx < 0) {
				foreach (var c1 in comaSybs) {
					foreach (var c2 in comaSybs) {
						string newVal = c1 + expr + c2;
						idx = code.IndexOf(newVal);
						if (idx >= 0) {
							expr = "#" + newVal;
							break;
						}
					}
					if (idx >= 0)
						break;
				}
			}
			int res = 0;
			for (int i = idx; i >= 0; i--) {
				if (code[i] == '\r')
					res++;
			}
			return res;
		}

		/// <summary>
		/// Turns operators, brackets, quotes and commas into spaces so a split leaves words and
		/// numbers. '.' is kept, so "1.5" stays one token for double.TryParse.
		/// </summary>
		private static string RemoveSybols(string code)
		{
			var symbs = new char[] { '+', '-', '/', '=', '*', '(', ')', '"', ',', '>', '<' };
			foreach (var s in symbs) {
				code = code.Replace(s, ' ');
			}
			return code;
		}

		/// <summary>
		/// Returns the first problem found by text checks or null. Comments are removed and string
		/// literals extracted before anything else.
		/// </summary>
		public static Tuple<string, string, int> PreCompilerFast(string code)
		{
			code = Compiler.RemoveComments(code);
			var sarr = code.Split('\r');
			int i = 1;
			var sx = new StrExtractor(code, true);
			var cr = sx.Extract(); // Do is 013's Extract


			// When extraction fails, the first line with an odd number of '"' is reported with its
			// 0-based index.
			if (!cr) {
				i = 0;
				foreach (string s in sarr) {
					int curCnt = CountPairs(s, '"');
					// Shifting right and then left clears the low bit, so any odd count differs.
					// For example, 3 becomes 2.
					if (curCnt >> 1 << 1 != curCnt) {
						return new Tuple<string, string, int>(s.Replace("###", "\\\""), "Error in string constant", i);
					}
					i++;
				}
				return new Tuple<string, string, int>("", "Error in string constant", -1);
			}
			// From here the checks run on the text returned by the extractor.
			code = sx.GetCode();
			sarr = code.Split('\r');
			var props = Props.GetProps();

			List<string> ls = new List<string>();


			sarr = ls.ToArray();

			// The text is lowercased and trailing whitespace removed, so the lowercase keyword
			// tests below and EndsWith("end") work.
			code = code.TrimEnd().ToLowerInvariant();

			var lc = LowerComp.Instance;
			var nc = Compiler.PropInfo.NoCaseNameComp.Instance;
			if (!code.StartsWith("case") && !code.StartsWith("xcase")) {
				// Only up to one carriage return is allowed after trimming.
				if (code.Where(c => c == '\r').Count() > 1) {
					return MakeResult("", "Failed to validate the grouping expression. The expression must consist of a single line.", 0);
				}
				code = RemoveSybols(code);
				var arr = code.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

				// Each token must be a case keyword, a function name, a property, a number, one of
				// con, "or" or "and".
				foreach (string ss in arr) {
					double rr;
					if (!Compiler.CaseKeywords.Contains(ss, lc) &&
						!Compiler.FunctionNames.Contains(ss, lc) &&
					!props.Values.Contains(new Compiler.PropInfo(ss), nc) &&
					!double.TryParse(ss, out rr) &&
					!con.Contains(ss, lc) &&
						string.Compare(ss, "or", StringComparison.InvariantCultureIgnoreCase) != 0 &&
						string.Compare(ss, "and", StringComparison.InvariantCultureIgnoreCase) != 0) {
						return MakeResult(ss, "Invalid expression", 0);
					}
				}
				return null;
			}

			if (code.StartsWith("when")) {
				return MakeResult(ls[0], "'CASE' keyword is missing", 0);
			}

			if (code.StartsWith("case") || code.StartsWith("xcase")) {
				// The last line's text is reported, with the count of '\r' as its 0-based index.
				// For "case\rwhen a then 1\relse 2" that is "else 2" at 2.
				if (!code.EndsWith("end")) {
					var n = code.Where(f => f == '\r').Count();
					var startIdx = code.LastIndexOf('\r');
					return MakeResult(code.Substring(startIdx + 1).Replace("\r", "").Replace("\n", ""), "'END' keyword is missing", n);
				}
			}
			if (!code.StartsWith("xcase") && !code.StartsWith("case") && code.EndsWith("end")) {
				return MakeResult(ls[0], "'CASE' or 'XCASE' keyword is missing", 0);
			}

			// Every word must be a function, a case keyword, a property, "today", "vcenter", "or"
			// or "and".
			var mc = kw.Matches(code);
			foreach (Match m1 in mc) {
				if (!Compiler.FunctionNames.Contains(m1.ToString(), lc) &&
					!Compiler.CaseKeywords.Contains(m1.ToString(), lc) &&
					m1.ToString() != "today" &&
					m1.ToString() != "vcenter" &&
					m1.ToString() != "or" &&
					m1.ToString() != "and" &&
					!props.Values.Contains(new Compiler.PropInfo(m1.ToString()), nc)) {
					string ei = m1.Value;
					// The line is 0-based, and ei may come back in its "#" form.
					var eil = GetLineOut(code, ref ei);
					return MakeResult(ei, "Incorrect keyword or property", eil);
				}
				i++;
			}

			var mc2 = wt.Matches(code);
			foreach (Match m2 in mc2) {
				var res = m2.ToString();
				// Dropping the first three characters leaves the opening WHEN unseen by the inner
				// test. For "when a when b then" the lazy match is the whole text, res is "n a
				// when b", and a WHEN is found inside it.
				res = res.Substring(3, res.Length - 8);
				if (CountPairs(res, '(') != CountPairs(res, ')')) {
					var l = GetLine(code, m2.Value);
					return MakeResult(m2, "too many brackets", l);
				}
				if (w.Matches(res).Count > 0) {
					var l = GetLine(code, m2.Value);
					return MakeResult(m2, "Wrong 'WHEN' position", l);
				}
				i++;
			}
			i = 1;

			var mc3 = tw.Matches(code);
			foreach (Match m3 in mc3) {
				var res = m3.ToString();
				// The same trim is used so that the opening THEN is not counted as a nested one.
				res = res.Substring(3, res.Length - 8);
				if (CountPairs(res, '(') != CountPairs(res, ')')) {
					var l = GetLine(code, m3.Value);
					return MakeResult(m3, "too many brackets", l);
				}
				if (t.Matches(res).Count > 0) {
					var l = GetLine(code, m3.Value);
					return MakeResult(m3, "Wrong 'THEN' position", l + 1);
				}
				i++;
			}
			i = 0;

			var mc4 = ee.Matches(code);
			foreach (Match m4 in mc4) {
				var res = m4.ToString();
				// Removes "else" and the trailing "end". For "else (1 end" this leaves " (1 ",
				// whose brackets do not balance.
				res = res.Substring(4, res.Length - 7);
				if (CountPairs(res, '(') != CountPairs(res, ')')) {
					var l = GetLine(code, m4.Value);
					return MakeResult(m4, "too many brackets", l);
				}
				i++;
			}
			code = RemoveSybols(code);
			int line = 0;
			// Each '\r' becomes its own token, which the loop counts to track the 0-based line of
			// the next token.
			code = code.Replace('\n', ' ').Replace("\r", " \r ");
			var arr1 = code.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string ss1 in arr1) {
				if (ss1.Contains('\r')) {
					line++;
					continue;
				}
				double rr;
				if (!string.IsNullOrEmpty(ss1) &&
					!Compiler.CaseKeywords.Contains(ss1, lc) &&
					!Compiler.FunctionNames.Contains(ss1, lc) &&
					!props.Values.Contains(new Compiler.PropInfo(ss1), nc) &&
					!double.TryParse(ss1, out rr) &&
					!con.Contains(ss1, lc) &&
					string.Compare(ss1, "or", StringComparison.InvariantCultureIgnoreCase) != 0 &&
					string.Compare(ss1, "and", StringComparison.InvariantCultureIgnoreCase) != 0) {
					return MakeResult(ss1, "Invalid expression", line);
				}
			}


			return null;
		}
	}
}
