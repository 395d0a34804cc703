/*
 * Base type whose Check overloads, for value and reference types, return the given value as
 * passed.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Management
{
    internal abstract class InstanceCore
    {
        protected static T  Check<T>(T value,  T? property, string name) where T : struct { return value; }
        protected static T  Check<T>(T value,  T  property, string name) where T : class  { return value; }
    }
}
