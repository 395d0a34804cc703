/*
 * Requires a response's connection state to be present and to be a defined EConnectionState
 * member.
 */
using FluentValidation;

#pragma warning disable CA1062 // Validate arguments of public methods
namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// Database state response request validator.
/// </summary>
public class DatabaseStateResponseValidator: AbstractValidator<DatabaseStateResponse>
{
  #region .ctor

  /// <summary>
  /// Database state response request validator.
  /// </summary>
  public DatabaseStateResponseValidator()
  {
    RuleFor(databaseStateResponse => databaseStateResponse.ConnectionState)
      .NotNull();

    // Guarding IsInEnum keeps a null state to the single NotNull error; a set value such as 0 or 3
    // fails, since only 1 and 2 are defined.
    When(
      databaseStateResponse => databaseStateResponse.ConnectionState.HasValue, () =>
      {
        RuleFor(databaseStateResponse => databaseStateResponse.ConnectionState)
          .IsInEnum();
      });
  }

  #endregion
}
