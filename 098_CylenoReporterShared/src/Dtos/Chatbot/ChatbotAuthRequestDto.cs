/*
 * Authentication request body whose properties Newtonsoft.Json serializes under snake_case names
 * such as product_name and user_hash.
 */
using Newtonsoft.Json;

namespace Cyleno.Reporter.Shared.Dtos.Chatbot;

public class ChatbotAuthRequestDto {
  [JsonProperty("product_name")]    public string? ProductName    { get; set; }
  [JsonProperty("product_version")] public string? ProductVersion { get; set; }
  [JsonProperty("license")]         public string? License        { get; set; }
  [JsonProperty("user_hash")]       public string? UserHash       { get; set; }
}
