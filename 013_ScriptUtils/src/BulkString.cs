/*
 * Keeps a string buffer plus a visible window (start, length) and edits that buffer's characters
 * in place through pinned pointers, so Put, Remove, Replace, ToLower and the Trim methods change
 * the text without building new strings. Removing and trimming only shrink the window or shift
 * characters left inside it, and nothing here grows the buffer. ToString copies out just the
 * window, and every mutator returns this so calls can be chained.
 */
using System;
using System.Linq;
using System.Text;

namespace ScriptUtils
{
	//gc-free string manipulation
	public class BulkString
	{
		/// <summary>
		/// Buffer whose characters are overwritten in place; only s[start .. start+length-1] is the
		/// visible text, and characters past the window may still hold leftovers.
		/// </summary>
		private string s;
		int start = 32;
		int length;
		private bool _expand;


		public BulkString(string a, bool expand = false)
		{
			s = a;
			start = 0;
			length = s.Length;
		}

		/// <summary>
		/// Pads the text with spaces up to size, raising size to a.Length when it is smaller; e.g.
		/// "ab" with size 5 gives the buffer "ab   " with length 2, so the padding lies outside the
		/// window.
		/// </summary>
		private void CreateBulkString(string a, int size)
		{
			if(a.Length > size)
				size = a.Length;

			_expand = false;

			var b = new StringBuilder(size);
			s = b.Append(a).Append(new string(' ', size - a.Length)).ToString();
			start = 0;
			length = a.Length;
		}


		public BulkString(string a, int size)
		{
			CreateBulkString(a, size);
		}

		public override string ToString()
		{
			// string.Copy returns a new instance, so later in-place edits to s cannot show through
			// the string handed back here.
			return (string.Copy(s.Substring(start, length)));
		}

		// replace [] string
		//quick and dirty way

		public unsafe BulkString Put(int startIndex, string value)
		{
			var queueLength = length;
			fixed(char* buffer = s)
			{
				var len = value.Length;
				var index = start + startIndex;

				// startIndex is relative to the window and the write must end inside the visible
				// length; with length 5, startIndex 3 accepts "ab" (3+2=5) but throws for "abc",
				// and checked turns an int overflow into an OverflowException.
				if (startIndex < 0 || checked(startIndex + len) > queueLength)
                    throw new InvalidOperationException("Bad method parameters");
                    
				for(var i = 0; i < len; ++i)
				{
					buffer[index + i] = value[i];
				}

			}
			return this;
		}

		//reduce length without overflow
		public BulkString Remove(int i)
		{
			// Truncates the window to its first i characters; i equal to length changes nothing
			// and i of 0 empties it.
			if(i < 0 || i > length)
				throw new InvalidOperationException("Bad method parameters");

			length = i;

			return this;
		}
		//Remove part of string
		public unsafe BulkString Remove(int i, int cnt)
		{
			if(i < 0 || cnt < 0 || checked(i + cnt) > length)
				throw new  InvalidOperationException("Bad method parameters");
			// Shifts the tail left over the removed span: window "abcdef" with i 1 and cnt 2 gives
			// j1 = start+1, j2 = start+3, tail 3, so "def" is copied over "bcd" and the text
			// becomes "adef".
			int j1 = start + i;
            int j2 = j1 + cnt;
            int tail = length - i - cnt;

            fixed(char* buffer = s)
			{
				for(var x = 0; x < tail; x++)
				{
					buffer[j1 + x] = buffer[j2 + x];
				}
			}

			length -= cnt;

			return this;
		}

		//replace characters

		public unsafe BulkString Replace(char c, char rc)
		{
			int end = start + length;

			fixed(char* buffer = s)
			{
				for(int i = start; i < end; i++)
				{
					if(buffer[i] == c)
						buffer[i] = rc;
				}
			}

			return this;
		}

		public BulkString ReplaceIgnorCase(char c, char rc)
		{
			throw new NotImplementedException();
		}

		public unsafe BulkString ToLower()
		{
			int end = start + length;
			fixed(char* buffer = s)
			{
				for(int i = start; i < end; i++)
				{
					// Lowercasing goes through the CharCompare table, so each character is
					// replaced in place by its mapped lower form.
					buffer[i] = CharCompare.Lower(buffer[i]);
				}
			}
			return this; 
		}

		public BulkString ToUpper()
		{
			throw new NotImplementedException();
		}

		public BulkString Validate(Func<char> lambda, Exception ex)
		{
			throw new NotImplementedException();
		}

		public BulkString Insert(int pos, string s)
		{
			if(!_expand)
				throw new InvalidOperationException ("Need to be expandable");
			throw new NotImplementedException();
		}

		public BulkString Append(string s)
		{
			if(!_expand)
				throw new InvalidOperationException ("Need to be expandable");
			throw new NotImplementedException();
		}

		public BulkString Prepend(string s)
		{
			if(!_expand)
				throw new InvalidOperationException ("Need to be expandable");
			throw new NotImplementedException();
		}

		public BulkString Trim()
		{
			return Trim(' ');
		}

		public BulkString Trim(char trimChar)
		{
            // The end is trimmed first; both loops stop at length 0, so a window made only of
            // trimChar ends up empty.
            TrimEnd(trimChar);
            TrimStart(trimChar);
            return this;
		}

		public BulkString TrimEnd()
		{
			return TrimEnd(' ');
		}

		public BulkString TrimStart()
		{
			return TrimStart(' ');
		}

		public BulkString TrimEnd(char trimChar)
		{
			unsafe
			{
				fixed(char* c = s)
				{
					while(length > 0 && c[start + length - 1] == trimChar)
						length --;
				}
			}
			return this;
		}

		public BulkString TrimStart(char trimChar)
		{
			unsafe
			{
				fixed(char* c = s)
				{
					// Trimming the start advances start, so the trimmed characters stay in the
					// buffer but fall outside the window.
					while(length > 0 && c[start] == trimChar)
					{
						start ++;
						length --;
					}
				}
			}
			return this;
		}
	}
}
