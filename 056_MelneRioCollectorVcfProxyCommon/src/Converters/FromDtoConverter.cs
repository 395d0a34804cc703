/*
 * Turns agent-side DTOs back into collector items. Records and keys become stub wrappers around
 * the DTO, fields become plain or array field items by their type tag, and deployment data is
 * copied into a stub's value map. A null DTO gives null for records, keys and deployment data.
 */
using System;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Collector.Vcf.Proxy.Common.Items;
using MelneRio.Collector.Vcf.Proxy.Common.ObjectDtoExtensions;


namespace MelneRio.Collector.Vcf.Proxy.Common.Converters
{
   public static class FromDtoConverter
   {
      public static IRecord? Convert(this RecordDto? value, ILogger? logger = null)
      {
         // Only the record conversion catches errors: a failure while building the stub is logged
         // and null is returned, so null means either no input or a bad record.
         try
         {
            return value == null
                      ? null
                      : new RecordStub(value);
         }
         catch (Exception e)
         {
            logger.Error(e, "Failed to map record");

            return null;
         }
      }

      public static IKey? Convert(this KeyDto? value)
      {
         return value == null
                   ? null
                   : new KeyStub(value);
      }

      public static IField Convert(this FieldDto dto)
      {
         // The FieldType tag picks the item class; both classes read the value through GetValue,
         // and an unknown tag throws ArgumentOutOfRangeException.
         IField field = dto.FieldType switch
                     {
                        EFieldDtoType.Plain => new FieldItem
                                               {
                                                  Name  = dto.Name,
                                                  Value = dto.Value.GetValue()
                                               },

                        EFieldDtoType.Array => new ArrayFieldItem
                                               {
                                                  Name  = dto.Name,
                                                  Value = dto.Value.GetValue()
                                               },

                        _ => throw new ArgumentOutOfRangeException(nameof(dto.FieldType), dto.FieldType, "Unknown field type")
                     };

         return field;
      }

      public static IDeploymentData? Convert(this DeploymentDataDto? dto)
      {
         if (dto == null)
         {
            return null;
         }

         var deploymentData = new DeploymentDataStub();

         // A DTO with null Values still yields an empty stub rather than null.
         if (dto.Values != null)
         {
            foreach ((string key, var valueDto) in dto.Values)
            {
               deploymentData.Values.Add(key, valueDto.GetValue());
            }
         }

         return deploymentData;
      }
   }
}
