/*
 * Wraps the JavaScript string for the chatbot component.
 */
namespace Cyleno.Reporter.Shared.Infos.Chatbot
{
    public class ChatbotJavaScriptComponentInfo
    {
        public string JavaScript { get; set; }
    }
}
