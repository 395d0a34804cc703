/*
 * Reads the entire request body as text and deserializes it into T with Newtonsoft.Json, without
 * looking at the Content-Type header.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;

using Newtonsoft.Json;

namespace Cyleno.Reporter.WebApiService.Binders {
  /// <summary>
  /// Model binder that process json request without Content-Type
  /// </summary>
  public class OptionalBodyParameterModelBinder<T> : IModelBinder {
    /// <inheritdoc />
    public async Task BindModelAsync(ModelBindingContext bindingContext) {
      using (StreamReader reader = new StreamReader(bindingContext.HttpContext.Request.Body)) {
        var value = await reader.ReadToEndAsync();

        // JSON errors propagate from here, so Result is set only after parsing succeeds.
        var model = JsonConvert.DeserializeObject<T>(value);
        bindingContext.Result = ModelBindingResult.Success(model);
      }
    }
  }
}
