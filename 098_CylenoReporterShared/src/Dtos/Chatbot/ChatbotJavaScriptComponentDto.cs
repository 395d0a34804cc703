/*
 * Holds the text of one script as an optional string.
 */
namespace Cyleno.Reporter.Shared.Dtos.Chatbot;

public class ChatbotJavaScriptComponentDto {
  public string? JavaScript { get; set; }
}
