/*
 * Checks a report-resource creation request: the session, resource and template ids and the report
 * name must be present, and the ids must not be the default Guid. Data sets and nested resources
 * are optional, but when given, each element must be non-null and pass its own validator.
 */
using FluentValidation;

#pragma warning disable CA1062 // Validate arguments of public methods
namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// Request for create report resource validator.
/// </summary>
public class CreateReportResourceRequestValidator: AbstractValidator<CreateReportResourceRequest>
{
  #region .ctor

  /// <summary>
  /// Request for create report resource validator.
  /// </summary>
  public CreateReportResourceRequestValidator()
  {
    // Null fails here, and the When below adds NotEmpty only for a present id, so a null id
    // reports one error and a default Guid fails only NotEmpty.
    RuleFor(createReportResourceRequest => createReportResourceRequest.SessionId)
      .NotNull();

    When(
      createReportResourceRequest => createReportResourceRequest.SessionId.HasValue, () =>
      {
        RuleFor(createReportResourceRequest => createReportResourceRequest.SessionId)
          .NotEmpty();
      });

    RuleFor(createReportResourceRequest => createReportResourceRequest.ResourceId)
      .NotNull();

    When(
      createReportResourceRequest => createReportResourceRequest.ResourceId.HasValue, () =>
      {
        RuleFor(createReportResourceRequest => createReportResourceRequest.ResourceId)
          .NotEmpty();
      });

    RuleFor(createReportResourceRequest => createReportResourceRequest.TemplateId)
      .NotNull();

    When(
      createReportResourceRequest => createReportResourceRequest.TemplateId.HasValue, () =>
      {
        RuleFor(createReportResourceRequest => createReportResourceRequest.TemplateId)
          .NotEmpty();
      });

    // Only null fails; an empty name passes.
    RuleFor(createReportResourceRequest => createReportResourceRequest.ReportName)
      .NotNull();

    // A missing list is accepted and an empty list passes, while a list holding a null entry fails
    // at that index.
    When(
      createReportResourceRequest => createReportResourceRequest.DataSets != null, () =>
      {
        RuleForEach(createReportResourceRequest => createReportResourceRequest.DataSets)
          .NotNull()
          .SetValidator(new ReportDataSetRequestValidator());
      });
    
    // Nested resources follow the same pattern, each checked by its own validator.
    When(
      createReportResourceRequest => createReportResourceRequest.NestedResources != null, () =>
      {
        RuleForEach(createReportResourceRequest => createReportResourceRequest.NestedResources)
          .NotNull()
          .SetValidator(new CreateReportNestedResourceRequestValidator());
      });
  }

  #endregion
}
