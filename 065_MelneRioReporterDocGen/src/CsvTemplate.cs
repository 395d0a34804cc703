/*
 * Lists dataset parameters paired with their data source groups; CsvArchive.Write turns each pair
 * into one candidate CSV file.
 */
using System.Collections.Generic;
using MelneRio.Reporter.DocGen.Interfaces;

namespace MelneRio.Reporter.DocGen;

public class CsvTemplate
{
    public List<(DatasetParameters, IDataSourceGroup)> Data { get; set; }
}
