/*
 * Binds a DateTime or DateTime? parameter from the value provider, parsing with the styles from
 * DateTimeModelBinderProvider so results come back as UTC rather than local time. The raw value is
 * recorded in model state first. A failed parse or a missing required value is then reported as a
 * model error, with the original text kept in model state.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class UtcAwareDateTimeModelBinder : IModelBinder
   {
      private readonly DateTimeStyles _supportedStyles;

      public UtcAwareDateTimeModelBinder(DateTimeStyles supportedStyles)
      {
         _supportedStyles = supportedStyles;
      }

      public Task BindModelAsync(ModelBindingContext bindingContext)
      {
         if (bindingContext == null)
         {
            throw new ArgumentNullException(nameof(bindingContext));
         }

         var modelName = bindingContext.ModelName;

         var valueProviderResult = bindingContext.ValueProvider.GetValue(modelName);

         // When no value exists under this name, the result is left unset and no error is added.
         if (valueProviderResult == ValueProviderResult.None)
         {
            return Task.CompletedTask;
         }

         var modelState = bindingContext.ModelState;
         modelState.SetModelValue(modelName, valueProviderResult);

         var metadata = bindingContext.ModelMetadata;
         var type = metadata.UnderlyingOrModelType;
         var valueAsString = valueProviderResult.FirstValue;
         // The value provider's culture sets the format: query-string values use the invariant
         // culture, and form values use the current culture.
         var culture = valueProviderResult.Culture;

         object modelAsObject;
         // Empty or whitespace input becomes null.
         if (string.IsNullOrWhiteSpace(valueAsString))
         {
            modelAsObject = null;
         }
         else if (type == typeof(DateTime))
         {
            // An unparsable value adds a model error and leaves the result unset.
            if (!DateTime.TryParse(valueAsString, culture, _supportedStyles, out var parsed))
            {
               modelState.TryAddModelError(
                  modelName,
                  metadata.ModelBindingMessageProvider.AttemptedValueIsInvalidAccessor(
                     valueAsString, metadata.DisplayName ?? metadata.Name));
               return Task.CompletedTask;
            }
            modelAsObject = parsed;
         }
         else
         {
            throw new NotSupportedException();
         }

         // Null is accepted only for nullable targets. An empty value bound to DateTime adds a
         // must-not-be-null error, while DateTime? binds successfully to null.
         if (modelAsObject == null && !metadata.IsReferenceOrNullableType)
         {
            modelState.TryAddModelError(
               modelName,
               metadata.ModelBindingMessageProvider.ValueMustNotBeNullAccessor(
                  valueProviderResult.ToString()));
         }
         else
         {
            bindingContext.Result = ModelBindingResult.Success(modelAsObject);
         }

         return Task.CompletedTask;
      }
   }
}
