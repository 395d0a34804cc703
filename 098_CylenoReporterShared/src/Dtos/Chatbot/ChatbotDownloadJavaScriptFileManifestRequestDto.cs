/*
 * Product and version for which a script manifest is requested.
 */
namespace Cyleno.Reporter.Shared.Dtos.Chatbot;

public class ChatbotDownloadJavaScriptFileManifestRequestDto {
  public string? Product { get; set; }
  public string? Version { get; set; }
}
