/*
 * Holds a chatbot access token together with the time it expires.
 */
using System;
namespace Cyleno.Reporter.Shared.Infos.Chatbot
{
    public class ChatbotAccessTokenInfo
    {
        public string AccessToken { get; set; }
        public DateTime ExpirationDate { get; set; }
    }
}
