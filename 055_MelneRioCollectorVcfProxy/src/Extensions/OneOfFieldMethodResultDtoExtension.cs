/*
 * Unwraps a one-of DTO into a plain object: a FieldMethodResult when that field is set, otherwise
 * the converted integral object.
 */
using System.Collections.Generic;
using System.Linq;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector.Vcf.Proxy.Common.ObjectDtoExtensions;
using MelneRio.Collector.Vcf.Proxy.Items;

namespace MelneRio.Collector.Vcf.Proxy.Extensions {
    public static class OneOfFieldMethodResultDtoExtension {
        public static object ToObject(this OneOfFieldMethodResultDto value) {
            // The field-method branch wins when both fields are set. Each argument's value is
            // converted with GetValue, and null arguments become an empty list. If neither field
            // is set, the result is null.
            if (value.FieldMethodResult is not null) {
                return new FieldMethodResult(
                    value.FieldMethodResult.Arguments?.Select(x => new FieldMethodArgument(x.IsIn, x.IsOut, x.IsArray, x.Name, x.Type, x.Meta, x.ValueInternal.GetValue())).Cast<IFieldMethodArgument>().ToList() ?? new List<IFieldMethodArgument>(),
                    value.FieldMethodResult.IsSucceeded);
            }

            var objectDto = value.IntegralObject;
            return objectDto?.GetValue();
        }
    }
}
