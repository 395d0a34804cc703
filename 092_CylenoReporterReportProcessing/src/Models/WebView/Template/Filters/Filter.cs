using System;
using System.ComponentModel;

using Newtonsoft.Json;

using Cyleno.Reporter.ReportProcessing.WebViewReportProcessing.Filters;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters
{
    /// <summary>
    /// Defines filtering to be applied to the data.
    /// </summary>
    public class Filtering
    {
        /// <summary>
        /// Defines the data type of the value.
        /// </summary>
        [JsonProperty("dataType")]
        public string DataType { get; set; }

        /// <summary>
        ///  Gets or sets the filter operator.
        /// </summary>
        [JsonProperty("operator")]
        [JsonConverter(typeof(LayoutStringEnumConverter))]
        public ReportFilterOperator Operator { get; set; }

        /// <summary>
        /// In Filter Element holds the property name. Only one value is allowed. In Group Element holds the array of values for grouping. Multiple values are allowed.
        /// </summary>
        [JsonProperty("field")]
        public string Field { get; set; }

        /// <summary>
        /// In Filter Element holds the property value. Only one value is allowed. In Group Element holds the array of values for the fields specified in the fields property. Multiple values are allowed.
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; set; }

        /// <summary>
        /// Maps the template operator onto the data filtering operation. Includes and NotIncludes
        /// have no counterpart here and map to NotAvailable, the same as NotAvailable itself.
        /// </summary>
        public Operation GetFilterOperation()
        {
            // A new ReportFilterOperator member must get its own case, otherwise this method
            // throws.
            switch (Operator)
            {
                case ReportFilterOperator.Equal:
                    return Operation.Equal;
                case ReportFilterOperator.NotEqual:
                    return Operation.NotEqual;
                case ReportFilterOperator.GreaterThan:
                    return Operation.GreaterThan;
                case ReportFilterOperator.GreaterThanOrEqual:
                    return Operation.GreaterThanOrEquals;
                case ReportFilterOperator.LessThan:
                    return Operation.LessThan;
                case ReportFilterOperator.LessThanOrEqual:
                    return Operation.LessThanOrEquals;
                case ReportFilterOperator.NotAvailable:
                case ReportFilterOperator.Includes:
                case ReportFilterOperator.NotIncludes:
                    return Operation.NotAvailable;
                // Values outside the enum, such as an out-of-range number in the JSON, end up here
                // and throw instead of silently returning a default.
                default:
                    throw new ArgumentOutOfRangeException(nameof(Operator), Operator, "Unknown report template filter operator.");
            }         
        }
    }

    /// <summary>
    /// Defines how to group the data table and perform aggregation within groups;
    /// Current version supports Map only.
    /// </summary>
    public class Grouping
    {
        /// <summary>
        /// Gets or sets the field to be used for group using.
        /// </summary>
        [JsonProperty("property")]
        public string Property { get; set; }

        /// <summary>
        /// Gets or sets the direction for sorting.
        /// Default is ascending. [Ascending: 1, Descending: 2]. 
        /// </summary>
        [DefaultValue(Direction.Ascending)]
        [JsonProperty("sorting", DefaultValueHandling = DefaultValueHandling.Populate)]
        [JsonConverter(typeof(LayoutStringEnumConverter))]
        public Direction Sorting { get; set; }
    }

    /// <summary>
    /// A sort rule with a fixed property and direction, set only through the constructor. When
    /// serialized, direction is always written before property.
    /// </summary>
    public class ReportLayoutSorting
    {
        public ReportLayoutSorting (string property, SortDirection direction)
        {
            Direction = direction;
            Property = property;
        }

        /// <summary>
        /// Order puts "direction" first in the JSON output. Without it the member order would
        /// decide.
        /// </summary>
        [JsonProperty("direction", Order = 1)]
        [JsonConverter(typeof(LayoutStringEnumConverter))]
        public SortDirection Direction { get; }
        [JsonProperty("property", Order = 2)]
        public string Property { get; }
    }

    /// <summary>
    /// Defines sorting order for the data.
    /// Used to define initial sorting order for report table.
    /// Initial sort property can be overridden by query parameter or UI elements.
    /// </summary>
    public class Sorting
    {
        /// <summary>
        /// Gets or sets the field to be used for Sorting.
        /// </summary>
        [JsonProperty("property")]
        public string ConfigProperty { get; set; }

        /// <summary>
        /// The layout column name. It takes precedence over the configured "property" in Property
        /// whenever it is non-null.
        /// </summary>
        [JsonProperty("column")]
        public string LayoutProperty { get; set; }

        /// <summary>
        /// Gets the field to be used for sorting.
        /// </summary>
        [JsonIgnore]
        public string Property => LayoutProperty ?? ConfigProperty;

        /// <summary>
        /// Gets or sets the direction for sorting.
        /// Default is ascending. [Ascending: 1, Descending: 2].
        /// </summary>
        [JsonProperty("direction")]
        [JsonConverter(typeof(LayoutStringEnumConverter))]
        public SortDirection Direction { get; set; }
    }
}
