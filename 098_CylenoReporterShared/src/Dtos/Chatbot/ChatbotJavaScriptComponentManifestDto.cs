/*
 * Holds a script manifest as one optional string.
 */
namespace Cyleno.Reporter.Shared.Dtos.Chatbot;

public class ChatbotJavaScriptComponentManifestDto {
  public string? JavaScriptManifest { get; set; }
}
