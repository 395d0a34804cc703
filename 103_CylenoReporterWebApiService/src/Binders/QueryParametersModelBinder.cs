/*
 * Turns a JSON string found under the model's name in the value provider into a ParameterValueInfo
 * array. An absent or empty value leaves the result unset. Malformed JSON is logged as a warning,
 * marked as a failed binding and then reported as a BadRequestException.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;

using Newtonsoft.Json;

using Serilog;

using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.WebApiService.Binders {
  /// <summary>
  /// Binder for query parameters
  /// </summary>
  public class QueryParametersModelBinder : IModelBinder
  {
    private static readonly ILogger Log = LogProvider.GetLogger();

    /// <inheritdoc />
    public Task BindModelAsync(ModelBindingContext bindingContext)
    {
      if (bindingContext == null)
      {
        throw new ArgumentNullException(nameof(bindingContext));
      }

      // ToString joins repeated values with commas, so two values under one key reach the parser
      // as one combined string.
      var value = bindingContext.ValueProvider.GetValue(bindingContext.ModelName).ToString();
      if (string.IsNullOrEmpty(value))
      {
        return Task.CompletedTask;
      }

      try
      {
        var parameters = JsonConvert.DeserializeObject<ParameterValueInfo[]>(value);

        bindingContext.Result = ModelBindingResult.Success(parameters);
      }
      catch (Exception ex)
      {
        Log.Warn(ex, "Cannot bind parameters for Data Source model '{value}'", value);
        bindingContext.Result = ModelBindingResult.Failed();

        // Result is already set to Failed when this is thrown.
        throw new BadRequestException("Failed to process json parameters");
      }

      return Task.CompletedTask;
    }
  }
}
