/*
 * Validates a credential creation request by its type. Password requires a user name, and SshKey
 * requires a user name, a key and a key password. Any other type, None included, fails with a
 * single error on Type. Each missing field adds its own result instead of stopping at the first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Infos.Credentials;

namespace Cyleno.Reporter.Shared.Dtos.Credentials;

public class CredentialCreateRequestDto : CredentialRequestDto {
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
