/*
 * Token response read by Newtonsoft.Json from the snake_case fields access_token, issued_unix_ts
 * and ttl_sec.
 */
using Newtonsoft.Json;

namespace Cyleno.Reporter.Shared.Dtos.Chatbot;

public class ChatbotAuthResponseDto {
  [JsonProperty("access_token")]   public string? AccessToken { get; set; }
  [JsonProperty("issued_unix_ts")] public int     Issued      { get; set; }
  [JsonProperty("ttl_sec")]        public int     Ttl         { get; set; }
}
