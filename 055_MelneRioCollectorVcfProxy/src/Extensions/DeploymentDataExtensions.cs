/*
 * Copies every key of an IDeploymentData into a new DTO dictionary, converting each value through
 * ObjectDtoFactory.Create. Input with no keys yields a DTO holding an empty dictionary.
 */
using System.Collections.Generic;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector.Vcf.Proxy.Common.ObjectDtoExtensions;

namespace MelneRio.Collector.Vcf.Proxy.Extensions {
    public static class DeploymentDataExtensions {
        public static DeploymentDataDto ToDto(this IDeploymentData item) {
            var dto = new DeploymentDataDto {Values = new Dictionary<string, Agent.Interface.Dto.ObjectDto>()};
            foreach (var key in item.Keys()) {
                dto.Values[key] = ObjectDtoFactory.Create(item[key]);
            }

            return dto;
        }
    }
}
