/*
 * Parameter description whose type and default value are both plain strings, plus a behavior flag.
 */
namespace DBReporter.Extension_Module.Models.DataSources
{
    public interface IDataSourceParameter
    {
        string ParameterName { get; set; }

        string ParameterType { get; set; }

        string DefaultValue { get; set; }

        bool IsBehaviorParameter { get; set; }
    }
}
