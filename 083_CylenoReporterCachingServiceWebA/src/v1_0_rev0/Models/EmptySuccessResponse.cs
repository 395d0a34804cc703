/*
 * Defines a response body with no members, so it serializes as an empty JSON object. Its validator
 * has no rules and accepts every instance.
 */
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;

using System.Security.Cryptography;
using System.ComponentModel.DataAnnotations;

using System.Runtime.Serialization;


namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    [DataContract]
    public class EmptySuccessResponse
    {
        // Parameterless constructor for deserialization
        [JsonConstructor]
        public EmptySuccessResponse()
        {
        }
            
    }

    public class EmptySuccessResponseValidator : AbstractValidator<EmptySuccessResponse>
    {
        public EmptySuccessResponseValidator()
        {
        }
    }

}
