namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    public enum SignatureSourceType
    {
        /// <summary>
        /// Unknown is 0, so an unset source reads as Unknown.
        /// </summary>
        Unknown,
        Predefined,
        Custom
    }
}
