namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    public enum SignatureSeverity
    {
        /// <summary>
        /// Order sets the wire value; append new levels only at the end.
        /// </summary>
        Info,
        Warning,
        Error
    }
}
