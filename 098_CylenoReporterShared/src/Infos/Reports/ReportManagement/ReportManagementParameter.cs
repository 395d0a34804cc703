/*
 * Carries a named report parameter whose Value and AdditionalValue travel as Base64 of their UTF-8
 * bytes. JSON uses the Base64 properties under "Value" and "AdditionalValue" and ignores the plain
 * ones; for example, Value "abc" is written as "YWJj", and a null Value is written as "".
 */
using System;
using System.ComponentModel;
using System.Text;
using Newtonsoft.Json;

namespace Cyleno.Reporter.Shared.Infos.Reports.ReportManagement
{
    public class ReportManagementParameter
    {
        [JsonProperty("Name")]
        public string Name { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonProperty("Value")]
        public string Base64Value
        {
            get => Convert.ToBase64String(Encoding.UTF8.GetBytes(Value ?? string.Empty));
            // A null input decodes to an empty Value, not null; invalid Base64 throws
            // FormatException.
            set => Value = Encoding.UTF8.GetString(Convert.FromBase64String(value ?? string.Empty));
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonProperty("AdditionalValue")]
        public string Base64AdditionalValue
        {
            get => Convert.ToBase64String(Encoding.UTF8.GetBytes(AdditionalValue ?? string.Empty));
            // Unlike Value, a null or empty input leaves AdditionalValue null.
            set => AdditionalValue = !string.IsNullOrEmpty(value)
                ? Encoding.UTF8.GetString(Convert.FromBase64String(value))
                : null;
        }

        [JsonIgnore]
        public string Value { get; set; }

        [JsonIgnore]
        public string AdditionalValue { get; set; }
    }
}
