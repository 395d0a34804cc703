/*
 * Loads the record rows whose collection_id equals _Id and turns each row into an object of _Type.
 * Each row is detached from the context, and its key string is handed to the deserializer. The
 * row's id is then written into the new object's _Id field by reflection. The objects go into a
 * HashSet, so objects that compare equal collapse into one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request.Collection
{
    internal class GetRecords : CollectionFunction<HashSet<Object>>
    {
        private readonly Type _Type;
        private readonly Func<String, Object> _Deserializer;

        public GetRecords(Int32 id, Type type, Func<String, Object> deserializer) : base(id)
        {
            _Type = type;
            _Deserializer = deserializer;
        }

        /// <summary>
        /// GetField without binding flags finds only a public field, so _Type must expose a public
        /// field named _Id.
        /// </summary>
        private Object SetId(Object key, Int32 id)
        {
            _Type.GetField("_Id").SetValue(key, id);
            return key;
        }

        private Object Deserialize(Context context, RecordEntity record, out Int32 id, CancellationToken stop)
        {
            stop.ThrowIfCancellationRequested();

            var (recordId, key) = (record.Id, record.Key);
            // Id and key are copied out first, then the row is detached so the context stops
            // tracking it.
            context.Entry(record).State = EntityState.Detached;

            id = recordId;
            return _Deserializer(key);
        }

        private IEnumerable<Object> GetObjects(Context context, IEnumerable<RecordEntity> records, CancellationToken stop)
        {
            // ToList runs the query once up front. The Select itself is lazy and runs when
            // Function builds the set, while the context is still open.
            return records.ToList().Select(Record => SetId(Deserialize(context, Record, out var id, stop), id));
        }

        protected override HashSet<Object> Function(CollectionEntity collection, Context context, CancellationToken stop)
        {
            var objects = GetObjects(
                context,
                context.Record.Where(record => record.collection_id == _Id),
                stop
            );

            return new HashSet<Object>(objects);
        }
    }
}
