/*
 * Chatbot service settings: the API URL, an enabled flag, the mode, and the product name and
 * version strings.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.Chatbot;

public class ChatbotServiceInfo
{
    public string ChatbotApiUrl { get; set; }
    public bool ChatbotEnabled { get; set; }
    public ChatbotMode ChatbotMode { get; set; }
    public string ProductName { get; set; }
    public string ProductVersion { get; set; }
}
