/*
 * Passes null and any value defined in its own runtime enum type; any other value fails with a
 * message such as "Role cannot be 42".
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Validators
{
    public class ValidEnumValueAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
            {
                return ValidationResult.Success; // Value can be null
            }

            Type type = value.GetType();
            // Combined flag values count as undefined unless the combination is itself a named
            // member.
            if (Enum.IsDefined(type, value))
            {
                return ValidationResult.Success;
            }

            return new ValidationResult($"{type.Name} cannot be {value}");
        }
    }
}
