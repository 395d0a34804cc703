/*
 * Wraps a list of DataSetInfoModel items as a response body serialized under the JSON name
 * "items". Its validator requires the list itself and runs DataSetInfoModelValidator on every
 * element.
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
    public class DataSetInfoResponseModel
    {
        // Parameterless constructor for deserialization
        [JsonConstructor]
        public DataSetInfoResponseModel()
        {
        }
            
        public DataSetInfoResponseModel(List<DataSetInfoModel> items)
        {
            Items = items;
        }

        [DataMember(Name="items")]
        public List<DataSetInfoModel> Items { get; set; }


    }

    public class DataSetInfoResponseModelValidator : AbstractValidator<DataSetInfoResponseModel>
    {
        public DataSetInfoResponseModelValidator()
        {
            this.RuleFor(dataSetInfoResponseModel => dataSetInfoResponseModel.Items).NotNull();

            // Each element must be non-null and must then pass the full DataSetInfoModel rules. If
            // Items is null, this rule sees no elements and only the NotNull rule above reports.
            this.RuleForEach(dataSetInfoResponseModel => dataSetInfoResponseModel.Items).NotNull().SetValidator(new DataSetInfoModelValidator());

            this.When(dataSetInfoResponseModel => dataSetInfoResponseModel.Items != null, () =>
            {
            });

            this.When(dataSetInfoResponseModel => dataSetInfoResponseModel.Items != null, () =>
            {
            });
        }
    }

}
