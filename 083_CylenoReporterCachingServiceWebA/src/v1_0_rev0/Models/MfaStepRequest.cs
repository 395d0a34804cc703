/*
 * Carries an MFA token, serialized under the key mfa_token, and an optional description. Only the
 * token is required by the validator, and an empty string still passes.
 */
using FluentValidation;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
   [DataContract]
   public class MfaStepRequest
   {
      [JsonConstructor]
      public MfaStepRequest()
      {
      }

      public MfaStepRequest(string mfaToken, string description)
      {
         MfaToken = mfaToken;
         Description = description;
      }

      [DataMember(Name = "mfa_token")]
      public string MfaToken { get; set; }

      [DataMember(Name = "description")]
      public string Description { get; set; }
   }
   public class MfaStepRequestValidator : AbstractValidator<MfaStepRequest>
   {
    public MfaStepRequestValidator()
    {

         RuleFor(mfaStepRequest => mfaStepRequest.MfaToken).NotNull();
    }
   }
}
