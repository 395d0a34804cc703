/*
 * Declares the data source and data source parameter contracts the comparers work on, each with a
 * plain model and a Db-prefixed variant. The Db variants add integer Id fields that are not on the
 * interfaces. Comparisons made through IDataSource or IDataSourceParameter therefore ignore those
 * fields.
 */
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.DataSources;

namespace DBReporter.Extension_Module.Models.DataSources
{
    public interface IDataSource
    {
        string SourceName { get; set; }
        string SourceAlias { get; set; }
        DataSourceType Type { get; set; }
        bool RequireParameters { get; set; }
        /// <summary>
        /// Typed as a collection of the interface, so any mix of parameter implementations can be
        /// stored. No implementation here initialises it, so it stays null until set.
        /// </summary>
        ICollection<IDataSourceParameter> Parameters { get; set; }
    }

    public class DataSourceModel : IDataSource
    {
        public string SourceName { get; set; }
        public string SourceAlias { get; set; }
        public DataSourceType Type { get; set; }
        public bool RequireParameters { get; set; }
        public ICollection<IDataSourceParameter> Parameters { get; set; }
    }

    public interface IDataSourceParameter
    {
        string ParameterName { get; set; }
        string ParameterType { get; set; }
        string DefaultValue { get; set; }
        /// <summary>
        /// Not part of parameter equality in DataSourceParameterEqualityComparer.
        /// </summary>
        bool IsBehaviorParameter { get; set; }
    }

    public class DataSourceParameterModel : IDataSourceParameter
    {
        public string ParameterName { get; set; }
        public string ParameterType { get; set; }
        public string DefaultValue { get; set; }
        public bool IsBehaviorParameter { get; set; }
    }

    public class DbExtensionItemDataSource : IDataSource
    {
        public int Id { get; set; }
        public int WidgetId { get; set; }
        public string SourceName { get; set; }
        public string SourceAlias { get; set; }
        public DataSourceType Type { get; set; }
        public bool RequireParameters { get; set; }
        public ICollection<IDataSourceParameter> Parameters { get; set; }
    }

    public class DbExtensionItemDataSourceParameter : IDataSourceParameter
    {
        public int Id { get; set; }
        public int DataSourceId { get; set; }
        public string ParameterName { get; set; }
        public string ParameterType { get; set; }
        public string DefaultValue { get; set; }
        public bool IsBehaviorParameter { get; set; }
    }
}
