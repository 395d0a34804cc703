/*
 * Turns collector items into DTOs for the agent side. A record becomes its key plus its converted
 * fields, a key becomes its class plus fields, and a reference becomes its class plus converted
 * key. Field values pass through the Create extension. The optional logger flows down to each
 * field, so a failure reading one value is logged instead of failing the whole conversion. Method
 * results become a DTO holding either a structured field-method result or one plain object.
 */
using System;
using System.Collections;
using System.Linq;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector.Vcf.Proxy.Common.ObjectDtoExtensions;
using MelneRio.Net;


namespace MelneRio.Collector.Vcf.Proxy.Common.Converters
{
   public static class ToDtoConverter
   {
      public static RecordDto ConvertToDto(this IRecord record, ILogger? logger = null)
      {
         return new RecordDto
                {
                   Key = record.Key.ConvertToDto(),
                   Fields = Util.ToEnumerable<IField>(record.GetEnumerator())
                                .Select(field => field.ConvertToDto(logger))
                                .ToList()
                };
      }

      public static KeyDto ConvertToDto(this IKey key, ILogger? logger = null)
      {
         return new KeyDto
                {
                   Class = key.Class, Fields = Util.ToEnumerable<IField>(key.GetEnumerator())
                                                   .Select(x => x.ConvertToDto(logger))
                                                   .ToList()
                };
      }

      public static FieldDto ConvertToDto(this IField field, ILogger? logger = null)
      {
         object value = null;

         // Reading Value may throw. The exception is logged as a warning when a logger is given
         // and a fresh object stands in, so the DTO is still produced.
         try
         {
            value = field.Value;
         }
         catch (Exception e)
         {
            logger?.Warning($"Failed to get value from field {field.Name}: {e}");

            value = new object();
         }

         var fieldDto = new FieldDto
                        {
                           Name = field.Name, FieldType = field is IArrayField ? EFieldDtoType.Array : EFieldDtoType.Plain,
                           Value = value.Create()
                        };

         return fieldDto;
      }

      public static ReferenceDto ConvertToDto(this IReference reference, ILogger? logger = null)
      {
         return new ReferenceDto
                {
                   Class = reference.Class,
                   Key   = ConvertToDto(reference.Key, logger)
                };
      }

      public static OneOfFieldMethodResultDto ConvertOneOfFieldMethodResultToDto(this object value)
      {
         var dto = new OneOfFieldMethodResultDto();

         // Only one of the two DTO members is set: FieldMethodResult for an IFieldMethodResult,
         // IntegralObject for any other value.
         if (value is IFieldMethodResult fieldMethodResult)
         {
            var arguments = fieldMethodResult.GetEnumerator();
            var argumentsDto = new System.Collections.Generic.List<FieldMethodArgumentDto>();

            while (arguments.MoveNext())
            {
               // Each enumerated element must be an IFieldMethodArgument; any other element makes
               // this cast throw InvalidCastException.
               var argument = (IFieldMethodArgument) arguments.Current;

               argumentsDto.Add(new FieldMethodArgumentDto
                                {
                                   IsArray       = argument!.IsArray,
                                   IsIn          = argument.IsIn,
                                   IsOut         = argument.IsOut,
                                   Meta          = argument.Meta,
                                   Name          = argument.Name,
                                   Type          = argument.Type,
                                   ValueInternal = argument.Value.Create()
                                });
            }

            dto.FieldMethodResult = new FieldMethodResultDto
                                    {
                                       IsSucceeded = fieldMethodResult.IsSucceeded,
                                       Arguments   = argumentsDto
                                    };
         }
         else
         {
            dto.IntegralObject = value.Create();
         }

         return dto;
      }
   }
}
