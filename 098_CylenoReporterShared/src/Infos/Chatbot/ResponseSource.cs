/*
 * Where a chat response came from; Direct is 0 and so the default.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Chatbot
{
    public enum ResponseSource
    {
        Direct = 0,
        Cache = 1
    }
}
