using System.Collections;
using MelneRio.Collector.Vbm.Util;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    /// <summary>
    /// A field whose value is a sequence (a record's array or list property): its stable hash
    /// combines the elements in order, so two records with equal elements hash alike.
    /// </summary>
    public class ArrayField : Field
    {
        private readonly Func<IEnumerable> _valuesFunc;

        public ArrayField(string name, Func<IEnumerable> valuesFunc)
            : base(name, valuesFunc)
        {
            _valuesFunc = valuesFunc;
        }

        public override int GetStableHashCode()
        {
            if (!Hash.HasValue)
            {
                var hash = Name.GetStableHashCode();
                foreach (var item in _valuesFunc() ?? Array.Empty<object>())
                    hash = hash * 397 ^ (item?.ToString().GetStableHashCode() ?? 0);
                Hash = hash;
            }
            return Hash.Value;
        }
    }
}
