/*
 * Chat response caching choices; NoCache is 0 and so the default.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Chatbot
{
    public enum CachePolicy
    {
        NoCache = 0,
        CacheAndReturn = 1,
        ReturnFromCacheOrCreate = 2
    }
}
