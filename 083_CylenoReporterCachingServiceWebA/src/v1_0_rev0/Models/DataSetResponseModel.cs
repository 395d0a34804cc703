/*
 * Carries an untyped list of items plus a total count as a response body. Its validator only
 * requires both properties to be present.
 */
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using System.Collections.Generic;

using System.Security.Cryptography;
using System.ComponentModel.DataAnnotations;

using System.Runtime.Serialization;


namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    [DataContract]
    public class DataSetResponseModel
    {
        // Parameterless constructor for deserialization
        [JsonConstructor]
        public DataSetResponseModel()
        {
        }
            
        public DataSetResponseModel(List<object> items, int? totalCount)
        {
            Items = items;
            TotalCount = totalCount;
        }

        /// <summary>
        /// Elements are plain objects, so no per-item rules apply, and each serializes according to
        /// its runtime type.
        /// </summary>
        [DataMember(Name="items")]
        public List<object> Items { get; set; }

        [DataMember(Name="totalCount")]
        public int? TotalCount { get; set; }

    }

    public class DataSetResponseModelValidator : AbstractValidator<DataSetResponseModel>
    {
        public DataSetResponseModelValidator()
        {
            this.RuleFor(dataSetResponseModel => dataSetResponseModel.Items).NotNull();

            // Only presence is checked, so a count of zero passes.
            this.RuleFor(dataSetResponseModel => dataSetResponseModel.TotalCount).NotNull();
        }
    }

}
