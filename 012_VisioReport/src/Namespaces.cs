// Namespaces that the report writers import (NetworkReport, UnavailableReport, ExcelObjectModelEngine) and that
// no file declares; none of their types is used any more.
namespace AppConfig
{
}

namespace DataSets.ConfigEng
{
}

namespace DataSets.DataSources
{
}

namespace ReportWriters.VisioWriter
{
}

namespace VisioReport.EvteToInfrastructure
{
}

namespace DataSetUtilities
{
}
