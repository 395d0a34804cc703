namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// Where the chatbot runs: inside the reporter (Local) or as an outside service.
    /// </summary>
    public enum ChatbotMode
    {
        Local = 0,
        Service = 1,
    }
}
