/*
 * Builds a read-only IRecord from a RecordDto. Field DTOs are converted and indexed by name, and
 * the key is wrapped in a KeyStub. Field looks values up by name and throws for unknown names,
 * enumeration yields the converted fields, and Methods is not supported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector.Vcf.Proxy.Common.Converters;

namespace MelneRio.Collector.Vcf.Proxy.Common.Items;

public class RecordStub : IRecord
{
    private readonly Dictionary<string, IField> _fields;
    private readonly KeyStub _key;

    public RecordStub(RecordDto dto)
    {
        // ToDictionary throws if two field DTOs share a name; a null field list gives an empty
        // record.
        _fields = dto.Fields?.ToDictionary(x => x.Name, FromDtoConverter.Convert) ?? new Dictionary<string, IField>();
        _key = new KeyStub(dto.Key);
    }
    public IMethods Methods => throw new NotImplementedException($"{nameof(RecordStub)}.{nameof(Methods)}");

    public IKey Key => _key;

    public object Field(string name)
    {
        if (!_fields.TryGetValue(name, out var field))
            throw new InvalidOperationException("Field with name '" + name + "' not found");
        
        return field.Value;
    }

    IEnumerator IRecord.GetEnumerator() => _fields.Select(x => x.Value).GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => _fields.Select(x => x.Value).GetEnumerator();

    public void Dispose() { }
}
