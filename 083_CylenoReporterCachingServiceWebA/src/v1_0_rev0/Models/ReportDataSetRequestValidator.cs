/*
 * Validates one data set entry of a report request: the name must not be null, and the parameter
 * list is optional.
 */
using FluentValidation;

#pragma warning disable CA1062 // Validate arguments of public methods
namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// Report data set request validator.
/// </summary>
public class ReportDataSetRequestValidator: AbstractValidator<ReportDataSetRequest>
{
  #region .ctor

  /// <summary>
  /// Report data set request validator.
  /// </summary>
  public ReportDataSetRequestValidator()
  {
    RuleFor(reportDataSetRequest => reportDataSetRequest.DataSetName)
      .NotNull();

    When(
      reportDataSetRequest => reportDataSetRequest.Parameters != null, () =>
      {
        // When a list is given, every item must be non-null and pass KeyValueItemValidator; an
        // empty list passes.
        RuleForEach(reportDataSetRequest => reportDataSetRequest.Parameters)
          .NotNull()
          .SetValidator(new KeyValueItemValidator());
      });
  }

  #endregion
}
