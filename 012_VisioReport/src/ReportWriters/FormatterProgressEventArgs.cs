using System;

namespace ReportWriters
{
    /// <summary>
    /// Null messages become empty strings so handlers never see null.
    /// </summary>
    public class FormatterProgressEventArgs : EventArgs
    {
        public Single Progress { get; }
        public String Message { get; }
        public String DetailedMessage { get; }

        public FormatterProgressEventArgs(String message, String detailedMessage, Single progress)
        {
            Progress = progress;
            Message = message ?? String.Empty;
            DetailedMessage = detailedMessage ?? String.Empty;
        }
    }
}
