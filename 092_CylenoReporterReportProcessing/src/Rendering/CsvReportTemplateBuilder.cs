/*
 * Collects named data sources into one CsvTemplate, one entry per AddDataset call in call order,
 * and hands the template out through Build.
 */
using System;
using System.Collections.Generic;
using MelneRio.Reporter.DocGen;
using MelneRio.Reporter.DocGen.Interfaces;

namespace Cyleno.Reporter.ReportProcessing.Rendering;

public class CsvReportTemplateBuilder
{
    private readonly CsvTemplate _template = new()
    {
        Data = new List<(DatasetParameters dataset, IDataSourceGroup dataSourceGroup)>()
    };

    public CsvReportTemplateBuilder AddDataset(string datasetName, IDataSourceGroup table)
    {
        // Each dataset gets a fresh random id, so adding the same name twice gives two distinct
        // entries.
        var dataset = new DatasetParameters
        {
            Id = Guid.NewGuid(),
            Name = datasetName
        };

        _template.Data?.Add((dataset, table));

        return this;
    }

    /// <summary>
    /// Returns the builder's own instance, so datasets added after Build still show up in the
    /// returned template.
    /// </summary>
    public CsvTemplate Build() => _template;
}
