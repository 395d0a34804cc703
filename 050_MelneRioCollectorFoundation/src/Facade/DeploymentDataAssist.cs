/*
 * Extension methods that read a named entry from IDeploymentData without letting failures escape.
 * A null data object, a name absent from Keys(), or any exception from Keys() or the indexer
 * yields null from GetSafe, or false with a null value from TryGetValue.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelneRio.Collector.Foundation.Facade
{
    public static class DeploymentDataAssist
    {
        public static object? GetSafe(this IDeploymentData? data, string name)
        {
            try
            {
                if (data is not null && data.Keys().Contains(name))
                {
                    return data[name];
                }
            }
            catch
            {
                // Just return null
            }

            return null;
        }

        public static bool TryGetValue(this IDeploymentData? data, string name, [NotNullWhen(true)] out object? value)
        {
            try
            {
                // The key check comes first, so an absent name returns false without going through
                // the indexer.
                if (data is not null && data.Keys().Contains(name))
                {
                    value = data[name];
                    return true;
                }
            }
            catch
            {
                // Just return null
            }

            value = null;

            return false;
        }
    }
}
