/*
 * Partial update of chatbot settings; both fields are optional, and ValidEnumValue is applied to
 * Mode.
 */
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Validators;

namespace Cyleno.Reporter.Shared.Infos.Chatbot;

public class ChatBotConfigurationRequest
{
    public bool? Enabled { get; set; }
    [ValidEnumValue]
    public ChatbotMode? Mode { get; set; }
}
