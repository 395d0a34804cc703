/*
 * Wraps the shared BaseLog from Utilities in short static calls for info, warning and error
 * entries, exceptions with or without a message, and format strings passed through with their
 * arguments. Two-part overloads join text and description on separate lines. Storage exposes the
 * default log's file path.
 */
using System;
using Utilities;

namespace Cyleno.Common
{
	static class Log
	{
		public static void Message(string msg) => BaseLog.WriteInfo(msg);

		public static void Message(string text, string desc) => BaseLog.WriteInfo($"{text}{Environment.NewLine}{desc}");

		public static void Exception(Exception exc) => BaseLog.WriteError(exc);

		/// <summary>
		/// The message is passed first here, the reverse of this method's parameter order.
		/// </summary>
		public static void Exception(Exception exc, string msg) => BaseLog.WriteError(msg, exc);

		public static void Error(string msg) => BaseLog.WriteError(msg);

		public static void Error(string text, string desc) => BaseLog.WriteError($"{text}{Environment.NewLine}{desc}");

		public static void Warning(string msg) => BaseLog.WriteWarn(msg);

		public static void FormatMessage(string format, params object[] args) => BaseLog.WriteInfo(format, args);

		public static void FormatError(string format, params object[] args) => BaseLog.WriteError(format, args);

		public static class Storage
		{
			public static string FullName => BaseLog.DefaultLog.LogFilePath;
		}


	}
}
