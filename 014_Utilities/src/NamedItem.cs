/*
 * Pairs a name with a value of any type and formats the pair as name="value". The same class also
 * carries static debug helpers and static properties that read and set the
 * System.Diagnostics.Debug and Trace settings for indentation, flushing and listeners.
 */
using System.Diagnostics;

namespace Utilities
{
	public sealed class NamedItem<ItemType>
	{
		private string sItemName;
		private ItemType theItem;
		/// <summary>
		/// The constructor is private, so only code inside this class can create a NamedItem; both
		/// fields are set here and only read afterwards.
		/// </summary>
		private NamedItem(string Name, ItemType Value)
		{
			sItemName = Name;
			theItem = Value;
		}

		public string Name
		{
			get { return sItemName; }
		}

		public ItemType Value
		{
			get { return theItem; }
		}

		public override string ToString()
		{
			// Name "a" with Value 5 gives a="5". The value's own ToString is used, so a null
			// reference-type Value throws NullReferenceException, while a null Name only leaves
			// the part before the equals sign empty.
			return sItemName + "=\"" + theItem.ToString() + "\"";
		}

		/// <summary>
		/// Because of the Conditional attribute, calls to this method and to every other
		/// DEBUG-marked method here are left out of calling code built without the DEBUG symbol,
		/// and their arguments are not evaluated there.
		/// </summary>
		[Conditional("DEBUG")]
		public static void Assert(bool condition)
		{
		}

		[Conditional("DEBUG")]
		public static void Assert(bool condition, string message)
		{
		}

		[Conditional("DEBUG")]
		public static void Assert(bool condition, string message, string detailMessage)
		{
		}

		[Conditional("DEBUG")]
		public static void Close()
		{
		}

		[Conditional("DEBUG")]
		public static void Fail(string message)
		{
		}

		[Conditional("DEBUG")]
		public static void Fail(string message, string detailMessage)
		{
		}

		[Conditional("DEBUG")]
		public static void Flush()
		{
		}

		[Conditional("DEBUG")]
		public static void Indent()
		{
		}

		[Conditional("DEBUG")]
		public static void Print(string message)
		{
		}

		[Conditional("DEBUG")]
		public static void Print(string format, params object[] args)
		{
		}

		[Conditional("DEBUG")]
		public static void Unindent()
		{
		}

		[Conditional("DEBUG")]
		public static void Write(object value)
		{
		}

		[Conditional("DEBUG")]
		public static void Write(string message)
		{
		}

		[Conditional("DEBUG")]
		public static void Write(object value, string category)
		{
		}

		[Conditional("DEBUG")]
		public static void Write(string message, string category)
		{
		}

		[Conditional("DEBUG")]
		public static void WriteIf(bool condition, object value)
		{
		}

		[Conditional("DEBUG")]
		public static void WriteIf(bool condition, string message)
		{
		}

		[Conditional("DEBUG")]
		public static void WriteIf(bool condition, object value, string category)
		{
		}

		[Conditional("DEBUG")]
		public static void WriteIf(bool condition, string message, string category)
		{
		}

		[Conditional("DEBUG")]
		public static void WriteLine(object value)
		{
		}

		[Conditional("DEBUG")]
		public static void WriteLine(string message)
		{
		}

		[Conditional("DEBUG")]
		public static void WriteLine(object value, string category)
		{
		}

		[Conditional("DEBUG")]
		public static void WriteLine(string message, string category)
		{
		}

		[Conditional("DEBUG")]
		public static void WriteLineIf(bool condition, object value)
		{
		}

		[Conditional("DEBUG")]
		public static void WriteLineIf(bool condition, string message)
		{
		}

		[Conditional("DEBUG")]
		public static void WriteLineIf(bool condition, object value, string category)
		{
		}

		[Conditional("DEBUG")]
		public static void WriteLineIf(bool condition, string message, string category)
		{
		}

		/// <summary>
		/// These properties are not conditional, so they read and change the shared Debug settings
		/// in every build.
		/// </summary>
		public static bool AutoFlush
		{
			get { return System.Diagnostics.Debug.AutoFlush; }
			set { System.Diagnostics.Debug.AutoFlush = value; }
		}

		public static int IndentLevel
		{
			get { return System.Diagnostics.Debug.IndentLevel; }
			set { System.Diagnostics.Debug.IndentLevel = value; }
		}

		public static int IndentSize
		{
			get { return System.Diagnostics.Debug.IndentSize; }
			set { System.Diagnostics.Debug.IndentSize = value; }
		}

		/// <summary>
		/// Returns the live Trace listener collection, so adding or removing entries changes where
		/// Trace output goes for the whole process.
		/// </summary>
		public static TraceListenerCollection Listeners
		{
			get { return System.Diagnostics.Trace.Listeners; }
		}
	}
}
