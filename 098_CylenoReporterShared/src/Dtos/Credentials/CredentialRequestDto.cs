/*
 * Holds the fields and validation helpers shared by credential requests; the base Validate reports
 * nothing, so subclasses supply the rules. CheckNotEmpty adds a result naming the property when
 * IsEmpty holds for the value, and CheckIsEmpty adds one when NotEmpty holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Infos.Credentials;

namespace Cyleno.Reporter.Shared.Dtos.Credentials;

public abstract class CredentialRequestDto : IValidatableObject {
  public CredentialsTypeRequest Type { get; set; }
  public string UserName            { get; set; }
  public string Password            { get; set; }
  public string Description         { get; set; }
  public string SshKey              { get; set; }
  public string SshKeyPassword      { get; set; }

  public virtual IEnumerable<ValidationResult> Validate(ValidationContext validationContext) {
    return Array.Empty<ValidationResult>();
  }

  protected void CheckNotEmpty(string value, string propertyName, List<ValidationResult> results) {
    // Example: an empty SshKey yields "SshKey cannot be empty", tied to the member SshKey.
    results.AddIf(value.IsEmpty(), () => new ValidationResult($"{propertyName} cannot be empty", new[] { propertyName }));
  }

  protected void CheckIsEmpty(string value, string propertyName, List<ValidationResult> results) {
    results.AddIf(value.NotEmpty(), () => new ValidationResult($"{propertyName} must be empty", new[] { propertyName }));
  }
}
