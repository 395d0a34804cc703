/*
 * Validation attribute that accepts a value only if its text contains a six-digit hex color and,
 * once uppercased, equals an entry of DashboardsConstants.DashboardColors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.RegularExpressions;

namespace Cyleno.Reporter.Shared.Validators
{
    public class HexColorAttribute : ValidationAttribute
    {
        private const string MessageTemplate = "Only the following colors allowed: {0}";
        private readonly string _outOfRangeErrorMessage;
        private readonly HashSet<string> _availableColors;

        /// <summary>
        /// Both the allowed set and the message listing every allowed color are built once per
        /// attribute instance.
        /// </summary>
        public HexColorAttribute(string errorMessage) : base(errorMessage)
        {
            _outOfRangeErrorMessage = string.Format(MessageTemplate, string.Join(", ", DashboardsConstants.DashboardColors));
            var tempColors = new HashSet<string>();

            foreach (var color in DashboardsConstants.DashboardColors)
            {
                tempColors.Add(color);
            }

            _availableColors = tempColors;
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            string hexColor = value.ToString();

            // The pattern is unanchored, so it only needs such a run somewhere in the text. The
            // set lookup below then demands the exact whole string.
            if (!Regex.IsMatch(hexColor, "#[0-9a-fA-F]{6}"))
            {
                // Format failures report the message passed to the constructor.
                return new ValidationResult(base.ErrorMessage);
            }

            // Because of uppercasing, "#ff00aa" passes only if the set holds "#FF00AA". The set
            // itself compares case-sensitively.
            if (!_availableColors.Contains(hexColor.ToUpperInvariant()))
            {
                return new ValidationResult(_outOfRangeErrorMessage ?? base.ErrorMessage);
            }

            return ValidationResult.Success;
        }
    }
}
