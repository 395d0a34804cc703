/*
 * Validates a forward query request: the session, resource and nested resource ids must be present
 * and not the default Guid, the data set name must not be null, and the optional sort-and-find
 * query is checked only when supplied.
 */
using FluentValidation;

#pragma warning disable CA1062 // Validate arguments of public methods
namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// Request for forward query validator.
/// </summary>
public class ForwardQueryRequestValidator: AbstractValidator<ForwardQueryRequest>
{
  #region .ctor

  /// <summary>
  /// Request for forward query validator.
  /// </summary>
  public ForwardQueryRequestValidator()
  {
    RuleFor(forwardQueryRequest => forwardQueryRequest.SessionId)
      .NotNull();

    // Each When guard limits NotEmpty to a present id, so null gives just the NotNull error and a
    // default Guid gives just the NotEmpty error.
    When(
      forwardQueryRequest => forwardQueryRequest.SessionId.HasValue, () =>
      {
        RuleFor(forwardQueryRequest => forwardQueryRequest.SessionId)
          .NotEmpty();
      });

    RuleFor(forwardQueryRequest => forwardQueryRequest.ResourceId)
      .NotNull();

    When(
      forwardQueryRequest => forwardQueryRequest.ResourceId.HasValue, () =>
      {
        RuleFor(forwardQueryRequest => forwardQueryRequest.ResourceId)
          .NotEmpty();
      });

    // Unlike in DataSetRequestModel, the nested resource id is required here.
    RuleFor(forwardQueryRequest => forwardQueryRequest.NestedResourceId)
      .NotNull();

    When(
      forwardQueryRequest => forwardQueryRequest.NestedResourceId.HasValue, () =>
      {
        RuleFor(forwardQueryRequest => forwardQueryRequest.NestedResourceId)
          .NotEmpty();
      });

    RuleFor(forwardQueryRequest => forwardQueryRequest.DataSetName)
      .NotNull();
    
    When(
      forwardQueryRequest => forwardQueryRequest.Query != null, () =>
      {
        RuleFor(forwardQueryRequest => forwardQueryRequest.Query)
          .SetValidator(new SortAndFindQueryModelValidator());
      });
  }

  #endregion
}
