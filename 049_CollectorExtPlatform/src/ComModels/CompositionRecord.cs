/*
 * Pairs a record with its composition kind; the record is exposed as an untyped Value.
 */
using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels;

public class CompositionRecord : ICompositionRecord
{
    public ECompositionRecordKind Kind { get; }

    public object Value { get; }

    public CompositionRecord(ECompositionRecordKind kind, IRecord record)
    {
        Kind = kind;
        Value = record;
    }
}
