using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using SelvoVio;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// Runs report data sets on the reporter's database: the data set's command (SQL text or a stored
    /// procedure) with its parameters, read into a table named after the data set. Scheduled runs go at low
    /// priority. A business-view parameter is turned into the categories and groups it selects by the
    /// business-view converter.
    /// </summary>
    public class ReportDataProvider(IBusinessViewValueConverter businessViewValueConverter) : IReportDataProvider
    {
        public Task<string> UpdateBusinessViewParameter(string parameterValue) =>
            businessViewValueConverter.UpdateBusinessViewParameter(parameterValue);

        public async Task<DataTable> InvokeReportDataSet(DataSetInfo dataSetInfo, CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();
            return await Invoke(context, dataSetInfo, cancellationToken);
        }

        /// <summary>
        /// The tables are keyed by data set name in both paths, and a later data set with the same
        /// name replaces an earlier one. Scheduled runs get low priority. Neither path can be
        /// cancelled.
        /// </summary>
        public async Task<IDictionary<string, DataTable>> InvokeReportDataSets(IEnumerable<DataSetInfo> dataSetsInfos, bool useSingleConnection, bool scheduling)
        {
            var priority = scheduling ? DbPriority.Low : DbPriority.Normal;
            // InvariantCulture comparison is case-sensitive, so "Sales" and "sales" are two keys.
            var result = new Dictionary<string, DataTable>(StringComparer.InvariantCulture);
            if (useSingleConnection)
            {
                // One context runs one command at a time, so on a single connection the data sets
                // run one after another.
                await using var context = new ReporterDbContext(priority);
                foreach (var dataSet in dataSetsInfos)
                {
                    result[dataSet.DataSetName] = await Invoke(context, dataSet, CancellationToken.None);
                }

                return result;
            }

            // Each data set gets its own context so they can run at once. If one fails, WhenAll
            // fails as a whole.
            var tables = await Task.WhenAll(dataSetsInfos.Select(async dataSet =>
            {
                await using var context = new ReporterDbContext(priority);
                return await Invoke(context, dataSet, CancellationToken.None);
            }));
            foreach (var table in tables)
            {
                // The table name was set from the data set name, so the key matches the
                // single-connection path.
                result[table.TableName] = table;
            }

            return result;
        }

        private static async Task<DataTable> Invoke(ReporterDbContext context, DataSetInfo dataSetInfo, CancellationToken cancellationToken)
        {
            var connection = context.Database.GetDbConnection();
            // The connection is opened only when it is closed, so a context shared across data
            // sets keeps one open connection.
            if (connection.State != ConnectionState.Open)
            {
                await context.Database.OpenConnectionAsync(cancellationToken);
            }

            await using var command = connection.CreateCommand();
            command.CommandText = dataSetInfo.CommandText;
            // Zero is not a CommandType member, so an unset type runs as SQL text.
            command.CommandType = dataSetInfo.CommandType == 0 ? CommandType.Text : dataSetInfo.CommandType;
            // Whole seconds only: a 90.5-second setting becomes 90.
            command.CommandTimeout = (int)ReporterSettings.SqlCommandTimeout.ToTimeSpan().TotalSeconds;
            foreach (var parameter in dataSetInfo.Parameters ?? [])
            {
                var dbParameter = command.CreateParameter();
                // The name always gets exactly one leading "@": "p" and "@@p" both become "@p".
                dbParameter.ParameterName = "@" + parameter.ParameterName.TrimStart('@');
                // Null and empty values are both sent as DBNull, so an empty string cannot be
                // passed.
                dbParameter.Value = string.IsNullOrEmpty(parameter.ParameterValue) ? DBNull.Value : parameter.ParameterValue;
                command.Parameters.Add(dbParameter);
            }

            await using var reader = await command.ExecuteReaderAsync(cancellationToken);
            var table = new DataTable(dataSetInfo.DataSetName);
            table.Load(reader);

            // The report expects each of its fields, even those the command does not return.
            foreach (var field in dataSetInfo.Fields ?? [])
            {
                if (!table.Columns.Contains(field.Name))
                {
                    // A type name that cannot be resolved falls back to a string column. The added
                    // column is DBNull in every loaded row.
                    table.Columns.Add(field.Name, Type.GetType(field.TypeName ?? string.Empty) ?? typeof(string));
                }
            }

            return table;
        }
    }
}
