/*
 * Validation attribute that accepts a value only if Enum.IsDefined finds it among its enum type's
 * declared members.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Validators
{
    public class EnumValidatorAttribute : ValidationAttribute
    {
        /// <summary>
        /// A value cast from an undeclared number fails, e.g. 99 gives "Color cannot be 99". Flag
        /// combinations not declared as a single member also fail.
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (Enum.IsDefined(value.GetType(), value))
            {
                return ValidationResult.Success;
            }

            return new ValidationResult(string.Format("{0} cannot be {1}",
                value.GetType().Name,
                value));
        }
    }
}
