/*
 * Describes one report parameter entirely as strings, including its value and type name, plus
 * grouping fields and behavior.
 */
namespace Cyleno.Reporter.Shared.Dtos
{
    public class ReportParameterDto
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public string TypeName { get; set; }

        public string Prompt { get; set; }

        public string GroupType { get; set; }

        public string GroupName { get; set; }

        public string GroupValue { get; set; }

        public string Behavior { get; set; }
    }
}
