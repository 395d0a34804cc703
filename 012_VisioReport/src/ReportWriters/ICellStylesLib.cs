/*
 * Contract for a source of worksheet styles, exposed as an enumerable sequence.
 */
using System.Collections.Generic;
using CarlosAg.ExcelXmlWriter;

namespace ReportWriters
{
    public interface ICellStylesLib
    {
        IEnumerable<WorksheetStyle> Styles { get; }
    }
}
