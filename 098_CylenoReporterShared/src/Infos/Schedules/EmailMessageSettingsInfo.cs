namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;

    /// <summary>
    /// Email message settings.
    /// </summary>
    public class EmailMessageSettingsInfo
    {
        /// <summary>
        /// Gets or sets the "To" list, separated by commas.
        /// </summary>
        [EmailAddressEx(ErrorMessage = "Email address specified in \"To\" field is not valid")]
        public string To { get; set; }

        /// <summary>
        /// Gets or sets a custom subject string for the request.
        /// </summary>
        [StringLength(400, ErrorMessage = "Parameter \"Subject\" must be less than 400 characters")]
        public string Subject { get; set; }

        /// <summary>
        /// Gets or sets the "Cc" list, separated by commas.
        /// </summary>
        [EmailAddressEx(ErrorMessage = "Email address specified in \"Cc\" field is not valid")]
        public string Cc { get; set; }

        /// <summary>
        /// Gets or sets the "Bcc" list, separated by commas.
        /// </summary>
        [EmailAddressEx(ErrorMessage = "Email address specified in \"Bcc\" field is not valid")]
        public string Bcc { get; set; }
    }

    /// <summary>
    /// Represents an extended implementation of <see cref="EmailAddressAttribute"/>.
    /// </summary>
    /// <remarks>
    /// Email addresses are separated by a comma, semicolon or space. In this case, <see cref="EmailAddressAttribute.IsValid"/> will return false.
    /// The <see cref="EmailAddressExAttribute"/> provides support for such cases.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property)]
    public class EmailAddressExAttribute : DataTypeAttribute
    {
        private readonly EmailAddressAttribute _emailAddressAttribute = new EmailAddressAttribute();

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailAddressExAttribute"/> class.
        /// </summary>
        public EmailAddressExAttribute()
            : base(DataType.EmailAddress)
        {
        }

        /// <summary>
        /// Determines whether the specified value of the object is valid.
        /// </summary>
        /// <param name="value">The list of email addresses to validate.</param>
        /// <returns><c>true</c> if the value is empty or every address in it is valid; otherwise, <c>false</c>.</returns>
        public override bool IsValid(object value)
        {
            // Convert.ToString turns null into an empty string, and empty or blank values count as
            // valid, so the field is optional.
            var emails = Convert.ToString(value);
            if (string.IsNullOrWhiteSpace(emails))
            {
                return true;
            }

            return emails
                .Split(new[] {';', ' ', ','}, StringSplitOptions.RemoveEmptyEntries)
                .All(t => this._emailAddressAttribute.IsValid(t));
        }
    }
}
