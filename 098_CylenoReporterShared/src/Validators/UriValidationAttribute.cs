using System;
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Validators
{
    public class UriValidationAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // Convert.ToString turns null into an empty string, which fails TryCreate, so a null
            // value is rejected rather than skipped. Relative paths such as "/reports" also fail
            // because only absolute URIs pass.
            if (!Uri.TryCreate(Convert.ToString(value), UriKind.Absolute, out _))
            {
                return new ValidationResult("Invalid URI");
            }

            return ValidationResult.Success;
        }
    }
}
