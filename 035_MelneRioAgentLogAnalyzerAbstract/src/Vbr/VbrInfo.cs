namespace MelneRio.Agent.LogAnalyzer.Abstractions.Vbr
{
    public class VbrInfo
    {
        /// <summary>
        /// Server type a rule may be limited to; no caller in the tree names a member.
        /// </summary>
        public enum ServerTypes
        {
        }
    }
}
