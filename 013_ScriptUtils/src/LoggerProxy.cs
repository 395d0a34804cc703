/*
 * Console logger that prefixes messages with an upper- or lowercase script tag chosen by the flag.
 */
using System;

#nullable disable
namespace ScriptUtils
{
	public class LoggerProxy : ILoggerProxy
	{
		public void WriteLog(string m, bool w)
		{
			Console.WriteLine(w ? ("[SCRIPT] " + m) : ("[script]" + m));
		}

		public void WriteLog(string m)
		{
			this.WriteLog(m, false);
		}
	}
}
