/*
 * Validates a ConnectionStringRequest: the connection params must be present and pass
 * ConnectionParamsValidator, and the content-check flag must be set.
 */
using FluentValidation;

#pragma warning disable CA1062 // Validate arguments of public methods
namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// Connections string request validator.
/// </summary>
public class ConnectionStringRequestValidator: AbstractValidator<ConnectionStringRequest>
{
  #region .ctor

  /// <summary>
  /// Connections string request validator.
  /// </summary>
  public ConnectionStringRequestValidator()
  {
    // A null value fails NotNull here; non-null params are then checked field by field by the
    // nested validator.
    RuleFor(connectionStringRequest => connectionStringRequest.ConnectionString)
      .NotNull()
      .SetValidator(new ConnectionParamsValidator());

    When(
      connectionStringRequest => connectionStringRequest.ConnectionString != null,
      () =>
      {
      });

    // Either true or false passes; only an omitted flag fails.
    RuleFor(connectionStringRequest => connectionStringRequest.IgnoreDbContentCheck)
      .NotNull();
  }

  #endregion
}
