/*
 * A named value whose content comes from a delegate on every read; a Guid is returned as a string
 * in "D" format. GetStableHashCode combines the name with the value text and caches the result.
 * Serialization is not supported.
 */
using MelneRio.Collector.Vbm.Util;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    public class Field : IField, MelneRio.Collector.ISerializable
    {
        private readonly Func<object> _valueFunc;
        /// <summary>
        /// Protected so that subclasses can share the cached hash.
        /// </summary>
        protected int? Hash;
        public Field(string name, Func<object> valueFunc)
        {
            Name = name;
            _valueFunc = valueFunc;
        }

        public virtual int GetStableHashCode()
        {
            if (!Hash.HasValue)
            {
                // Computed only once, so later changes to the value are not reflected. When Value
                // is null the whole expression is null and the hash becomes 0, whatever the name.
                Hash = (Name.GetStableHashCode() * 397 ^ Value?.ToString().GetStableHashCode()) ?? 0;
            }
            return Hash.Value;
        }

        private static object ComMarshaler(object obj)
        {
            if (obj is Guid g)
                return g.ToString("D");
            return obj;
        }

        public string Name { get; }
        public object Value => ComMarshaler(_valueFunc());

        #region ISerializable
        public object Serialize(ESerializationMethod method)
        {
            throw new NotSupportedException();
        }

        public ESerializationMethod Deserialize(object data)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
