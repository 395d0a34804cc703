using FluentValidation;

#pragma warning disable CA1062 // Validate arguments of public methods
namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// Data set request model validator.
/// </summary>
public class DataSetRequestModelValidator: AbstractValidator<DataSetRequestModel>
{
  #region .ctor

  /// <summary>
  /// Data set request model validator.
  /// </summary>
  public DataSetRequestModelValidator()
  {
    // Query may be null and still pass, because the nested validator runs only when a query is
    // present.
    When(
      dataSetRequestModel => dataSetRequestModel.Query != null, () =>
      {
        RuleFor(dataSetRequestModel => dataSetRequestModel.Query)
          .SetValidator(new SortAndFindQueryModelValidator());
      });
  }

  #endregion
}
