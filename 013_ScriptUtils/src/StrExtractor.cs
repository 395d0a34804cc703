/*
 * Splits source text into code and double-quoted string literals with a small state machine:
 * Extract calls Next once per character step, copying code characters into code and collecting
 * each literal. Every literal is replaced in the code by " strN ", N being its index in a list of
 * distinct literals, or by an empty literal when noVars is set, and GetVars emits a FlexString
 * declaration for each collected literal. Extract must run before GetCode, GetVars or GetVarsCnt
 * return anything.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ScriptUtils
{
	public class StrExtractor
	{
		string in_code;
		int pos;
		List<char> strline = new List<char>();
		
		
		List<string> str = new List<string>();
		StringBuilder code = new StringBuilder();
		private bool NoVars;

		public StrExtractor(string c, bool noVars = false)
		{
			in_code = c;
			pos = 0;
			NoVars = noVars;
		}

		public string GetCode()
		{
			return code.ToString();
		}

		public int GetVarsCnt()
		{
			return str.Count;
		}

		public string GetVars()
		{
			StringBuilder vars = new StringBuilder();
			int i = 0;
			foreach(var v in str)
			{
				vars.Append("FlexString str" + i + " = new FlexString (\"" + v + "\");").AppendLine();
				i++;
			}
			return vars.ToString();
		}

		public bool Extract()
		{
			// Mode 1 is code, 2 is inside a literal, 0 means the input ended outside a literal, -1
			// means an unterminated literal.
			int mode = 1;
			while(mode > 0)
			{
				mode = Next(mode);
			}


			if(mode < 0)
				return false;
			else
				return true;
		}
		
		//Return -1 on unterminated string
		int Next(int mode)
		{
			if(pos >= in_code.Length)
				return mode == 2 ? -1 : 0;

			if(mode == 1)
			{
				if(in_code[pos] == '\r' || in_code[pos] == '\n')
				{
					// Any two adjacent line-break characters, such as "\r\n", are consumed
					// together as one line break in the output.
					code.AppendLine();
					pos++;
					if(pos < in_code.Length && (in_code[pos] == '\r' || in_code[pos] == '\n'))
						pos++;
					return 1;
				}
				else if(in_code[pos] == '\"')
				{
					pos++;
					return 2;
				}
				else
				{
					code.Append(in_code[pos]);
					pos++;
					return 1;
				}
			}
			else if(mode == 2)
			{
				if(in_code[pos] == '\r' || in_code[pos] == '\n')
				{
					return -1;
				}
				// The backslash and the next character are both stored, so an escaped quote does
				// not close the literal and the escape reaches GetVars unchanged.
				if(in_code[pos] == '\\') // escaped character is kept as is
				{
					pos ++;
					if(pos >= in_code.Length)
						return -1;
					strline.Add('\\');
					strline.Add(in_code[pos]);
					pos ++;
					return 2;
				}
				else if(in_code[pos] == '\"')
				{
					string str1 = new string(strline.ToArray());
					strline.Clear();
					pos ++;
					
					// Repeated literals share one variable: "a", "b", "a" become str0, str1, str0.
					int i = str.IndexOf(str1);
					if(i < 0)
					{
						i = str.Count;
						str.Add(str1);
					}

					if(NoVars == true)
					{
						code.Append(" \"\" ");
					}
					else
					{
						code.Append(" str" + i + " ");
					}
					
					return 1;
				}
				else
				{
					strline.Add(in_code[pos]);
					pos ++;
					return 2;
				}
			}
			return 0;
		}
	}
}
