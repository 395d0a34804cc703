/*
 * Authentication response held as an untyped object, tagged with the source it came from.
 */
namespace Cyleno.Reporter.Shared.Infos.Chatbot;

public class ChatbotAuthenticateResponseInfo
{
    public ResponseSource Source { get; set; }

    public object Response { get; set; }
}
