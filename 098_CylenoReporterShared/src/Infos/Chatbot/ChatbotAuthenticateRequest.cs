/*
 * Chatbot authentication request with a cache policy, a cache TTL value and a request template of
 * any type.
 */
namespace Cyleno.Reporter.Shared.Infos.Chatbot;

public class ChatbotAuthenticateRequest
{
    public CachePolicy CachePolicy { get; set; }
    public int CacheTtlSec { get; set; }
    public object RequestTemplate { get; set; }
}
