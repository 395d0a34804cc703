/*
 * Creates a new ObjectDto holding the given value, serialized through SetValue.
 */
using MelneRio.Agent.Interface.Dto;

namespace MelneRio.Collector.Vcf.Proxy.Common.ObjectDtoExtensions;

public static class ObjectDtoFactory
{
    public static ObjectDto Create(this object value)
    {
        var dto = new ObjectDto();
        dto.SetValue(value);
        return dto;
    }
}
