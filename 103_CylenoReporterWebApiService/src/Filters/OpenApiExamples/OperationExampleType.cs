/*
 * Names three example kinds, object, array and single value, numbered 0 to 2.
 */
namespace Cyleno.Reporter.WebApiService.Filters.OpenApiExamples
{
  public enum OperationExampleType
  {
    Object = 0,
    Array = 1,
    Value = 2
  }
}
