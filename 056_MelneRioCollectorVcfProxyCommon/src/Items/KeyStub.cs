/*
 * Builds an IKey from a KeyDto by converting each field DTO with FromDtoConverter and keeping the
 * key's class id. A missing field list gives an empty key, and both enumerator interfaces walk the
 * converted fields in order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector.Vcf.Proxy.Common.Converters;

namespace MelneRio.Collector.Vcf.Proxy.Common.Items;

public class KeyStub : IKey
{
    private readonly List<IField> _fields;

    public KeyStub(KeyDto dto)
    {
        _fields = dto.Fields?.Select(FromDtoConverter.Convert).ToList() ?? [];
        Class = dto.Class;
    }

    public Guid Class { get; }
    IEnumerator IKey.GetEnumerator() => GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    private IEnumerator GetEnumerator() => _fields.GetEnumerator();
}
