/*
 * Command kinds for data set queries; XML serialization reads and writes them by their XmlEnum
 * names.
 */
using System.Xml.Serialization;

namespace Cyleno.Reporter.ReportProcessing.Models.DataSetModel;

public enum QueryCommandType
{
    [XmlEnum("Text")] Text = 1,
    [XmlEnum("StoredProcedure")] StoredProcedure = 4,
    [XmlEnum("TableDirect")] TableDirect = 512
}
