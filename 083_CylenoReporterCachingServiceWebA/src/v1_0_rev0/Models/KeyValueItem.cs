/*
 * Carries a string key and value as a JSON data contract; the validator requires both to be
 * non-null but accepts empty strings.
 */
using FluentValidation;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
   [DataContract]
   public class KeyValueItem
   {
      [JsonConstructor]
      public KeyValueItem()
      {
      }

      /// <summary>
      /// Sets both properties without any checks; they are checked only when the validator runs.
      /// </summary>
      public KeyValueItem(string key, string value)
      {
         Key = key;
         Value = value;
      }

     [DataMember(Name = "key")]
     public string Key { get; set; }

     [DataMember(Name = "value")]
     public string Value { get; set; }
   }
   public class KeyValueItemValidator : AbstractValidator<KeyValueItem>
   {
    public KeyValueItemValidator()
    {

         RuleFor(keyValueItem => keyValueItem.Key).NotNull();
         RuleFor(keyValueItem => keyValueItem.Value).NotNull();
    }
   }
}
