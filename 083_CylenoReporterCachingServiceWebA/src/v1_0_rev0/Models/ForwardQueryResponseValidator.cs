using FluentValidation;

#pragma warning disable CA1062 // Validate arguments of public methods
namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// Forward query response request validator.
/// </summary>
public class ForwardQueryResponseValidator: AbstractValidator<ForwardQueryResponse>
{
  #region .ctor

  /// <summary>
  /// Forward query response request validator.
  /// </summary>
  public ForwardQueryResponseValidator()
  {
    // A response without a query identifier fails validation.
    RuleFor(forwardQueryResponse => forwardQueryResponse.QueryId)
      .NotNull();

    When(
      forwardQueryResponse => forwardQueryResponse.QueryId.HasValue, () =>
      {
        // Guid.Empty fails NotEmpty, so a default Guid cannot be returned as a valid identifier.
        RuleFor(forwardQueryResponse => forwardQueryResponse.QueryId)
          .NotEmpty();
      });
  }

  #endregion
}
