/*
 * Settable description of a named, aliased data source with a type and a parameter collection; the
 * interface does not tie RequireParameters to Parameters.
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

        ICollection<IDataSourceParameter> Parameters { get; set; }
    }
}
