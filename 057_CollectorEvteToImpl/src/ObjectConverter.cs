using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using CollectorEvteToImmutable;
using MelneRio.Collector;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces;

namespace Collector.EvteTo.Impl
{
    /// <summary>
    /// Turns the vSphere provider's objects (the about information, the inventory entities and their updates) into the
    /// immutable records of the collector's composition sets. An entity's record is keyed by its moref type and value
    /// (the key of the performance targets' records too); its data fields are its public properties. A property that
    /// refers to another entity holds that entity's key record, a list holds an array, another object its own record;
    /// an enum holds its number.
    /// </summary>
    internal class ObjectConverter
    {
        private readonly IFactory m_Factory = ImmutableFactory.Instance;

        public IRecord ObjectToRecord(object i_Object)
        {
            var fields = new List<object>();
            foreach (PropertyInfo property in i_Object.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length > 0 || property.GetMethod == null ||
                    (i_Object is IMoRef && (property.Name == nameof(IMoRef.Type) || property.Name == nameof(IMoRef.Value))))
                    continue;
                object value;
                try
                {
                    value = property.GetValue(i_Object);
                }
                catch (TargetInvocationException)
                {
                    // A property the object does not support is left out of the record.
                    continue;
                }
                fields.Add(m_Factory.CreateField(property.Name, convertValue(value)));
            }
            return (IRecord)m_Factory.CreateRecord(Guid.Empty, i_Object is IMoRef moref ? keyFields(moref) : null, fields.ToArray());
        }

        /// <summary>
        /// A full load: every entity is added.
        /// </summary>
        public ICompositionSet CreateCompositionSet(IMoRef[] i_Entities)
        {
            var creator = (ICompositionSetCreator)m_Factory.CreateCompositionSet(null, (uint)(i_Entities?.Length ?? 0));
            foreach (IMoRef entity in i_Entities ?? Array.Empty<IMoRef>())
                addRecord(creator, ECompositionRecordKind.Added, ObjectToRecord(entity));
            return DisposableCompositionSet.Create(creator);
        }

        /// <summary>
        /// The changes since the last update: a created entity is added, a modified one updated, a removed one removed
        /// (by its key); unchanged ones are left out.
        /// </summary>
        public ICompositionSet CreateCompositionSet(IUpdatedEntity[] i_Updates)
        {
            var creator = (ICompositionSetCreator)m_Factory.CreateCompositionSet(null, (uint)i_Updates.Length);
            foreach (IUpdatedEntity update in i_Updates)
            {
                switch (update.UpdateType)
                {
                    case UpdateType.Create:
                        addRecord(creator, ECompositionRecordKind.Added, ObjectToRecord(update.Entity));
                        break;
                    case UpdateType.Modify:
                        addRecord(creator, ECompositionRecordKind.Updated, ObjectToRecord(update.Entity));
                        break;
                    case UpdateType.Remove:
                        addRecord(creator, ECompositionRecordKind.Removed, referenceRecord(update.Entity));
                        break;
                }
            }
            return DisposableCompositionSet.Create(creator);
        }

        private void addRecord(ICompositionSetCreator i_Creator, ECompositionRecordKind i_Kind, IRecord i_Record)
        {
            var compositionRecord = (ICompositionRecord)m_Factory.CreateCompositionRecord((int)i_Kind, i_Record);
            i_Creator.Add(compositionRecord);
            ImmutableComObjectDisposer.DisposeComObject(i_Record);
            ImmutableComObjectDisposer.DisposeComObject(compositionRecord);
        }

        private object[] keyFields(IMoRef i_Moref) => new[]
        {
            m_Factory.CreateField("moref_type", i_Moref.Type),
            m_Factory.CreateField("moref_value", i_Moref.Value),
        };

        private IRecord referenceRecord(IMoRef i_Moref) =>
            (IRecord)m_Factory.CreateRecord(Guid.Empty, keyFields(i_Moref), Array.Empty<object>());

        private object convertValue(object i_Value)
        {
            switch (i_Value)
            {
                case null:
                case string:
                case DateTime:
                case Guid:
                    return i_Value;
                case Enum:
                    return Convert.ToInt32(i_Value);
                case IMoRef moref:
                    return referenceRecord(moref);
                case IEnumerable items:
                    var values = new List<object>();
                    foreach (object item in items)
                        values.Add(convertValue(item));
                    return values.ToArray();
                default:
                    return i_Value.GetType().IsPrimitive || i_Value is decimal ? i_Value : ObjectToRecord(i_Value);
            }
        }
    }
}
