/*
 * Chatbot settings: API address, on/off flag, mode, and the product name and version.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Dtos.Chatbot;

public class ChatbotServiceInfoDto {
  public string      ChatbotApiUrl  { get; set; }
  public bool        ChatbotEnabled { get; set; }
  public ChatbotMode ChatbotMode    { get; set; }
  public string      ProductName    { get; set; }
  public string      ProductVersion { get; set; }
}
