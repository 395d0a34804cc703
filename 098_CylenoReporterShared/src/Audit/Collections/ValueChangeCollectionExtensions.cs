using Cyleno.Reporter.Shared.Audit.Interfaces;

namespace Cyleno.Reporter.Shared.Audit.Collections
{
    public static class ValueChangeCollectionExtensions
    {
        /// <summary>
        /// Records a setting's old and new value as one change and returns the same collection,
        /// so calls can be chained.
        /// </summary>
        public static IValueChangeCollection TrackSettingChange<T>(this IValueChangeCollection collection, string name, T before, T after)
        {
            collection.Add(AuditValueChange.New(name, before, after));
            return collection;
        }
    }
}
