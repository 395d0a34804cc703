/*
 * Product and version for which a script file is requested.
 */
namespace Cyleno.Reporter.Shared.Dtos.Chatbot;

public class ChatbotDownloadJavaScriptFileRequestDto {
  public string? Product { get; set; }
  public string? Version { get; set; }
}
