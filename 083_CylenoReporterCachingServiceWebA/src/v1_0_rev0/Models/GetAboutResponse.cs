/*
 * Describes an about response holding a timestamp and a Guid, serialized as "dateTime" and "id".
 * The validator demands both values. For each present value a second rule rejects the type's
 * default, so default(DateTime) or default(Guid) fails, while a null value fails only NotNull.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;

using System.Security.Cryptography;
using System.ComponentModel.DataAnnotations;

using System.Runtime.Serialization;


namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    [DataContract]
    public class GetAboutResponse
    {
        // Parameterless constructor for deserialization
        [JsonConstructor]
        public GetAboutResponse()
        {
        }
            
        public GetAboutResponse(DateTime? dateTime, Guid? id)
        {
            DateTime = dateTime;
            Id = id;
        }

        [DataMember(Name="dateTime")]
        public DateTime? DateTime { get; set; }

        [DataMember(Name="id")]
        public Guid? Id { get; set; }

    }

    public class GetAboutResponseValidator : AbstractValidator<GetAboutResponse>
    {
        public GetAboutResponseValidator()
        {
            this.RuleFor(getAboutResponse => getAboutResponse.DateTime).NotNull();

            // NotEmpty runs only when a value exists, which avoids a duplicate error for a null
            // DateTime.
            this.When(getAboutResponse => getAboutResponse.DateTime.HasValue, () =>
            {
                this.RuleFor(getAboutResponse => getAboutResponse.DateTime).NotEmpty();
            });

            this.RuleFor(getAboutResponse => getAboutResponse.Id).NotNull();

            this.When(getAboutResponse => getAboutResponse.Id.HasValue, () =>
            {
                this.RuleFor(getAboutResponse => getAboutResponse.Id).NotEmpty();
            });
        }
    }

}
