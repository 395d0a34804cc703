/*
 * Chatbot configuration with non-nullable fields, unlike the optional ones in the update request.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.Chatbot;

public class ChatbotConfigurationInfo
{
    public bool Enabled { get; set; }
    public ChatbotMode Mode { get; set; }
}
