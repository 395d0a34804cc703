/*
 * Applies per-type checks to an update request. Password needs a user name, and SshKey needs a
 * user name, a key and a key password. Any other Type gives one error tied to Type, with None
 * reported as "empty". Results accumulate, so several missing fields all appear.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Infos.Credentials;

namespace Cyleno.Reporter.Shared.Dtos.Credentials;

public class CredentialUpdateRequestDto : CredentialRequestDto {
  public override IEnumerable<ValidationResult> Validate(ValidationContext validationContext) {
    var results = new List<ValidationResult>();

    switch (Type) {
      case CredentialsTypeRequest.Password:
        CheckNotEmpty(UserName, nameof(UserName), results);
        break;

      case CredentialsTypeRequest.SshKey:
        CheckNotEmpty(UserName, nameof(UserName), results);
        CheckNotEmpty(SshKey, nameof(SshKey), results);
        CheckNotEmpty(SshKeyPassword, nameof(SshKeyPassword), results);
        break;

      default:
        results.Add(new ValidationResult($"{nameof(CredentialsTypeRequest)} cannot be {(Type == CredentialsTypeRequest.None ? "empty" : Type.ToString())}", new[] { nameof(Type) }));
        break;
    }

    return results;
  }
}
