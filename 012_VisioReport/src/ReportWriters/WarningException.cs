using System;

namespace ReportWriters
{
	/// <summary>
	/// Warning exception class
	/// </summary>
	[Serializable]
	public class WarningException : Exception
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message">String that describes the error</param>
		public WarningException(string message) : base(message)
		{
		}
	}
}
