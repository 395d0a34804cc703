/*
 * Bundles one object row with its property rows; Properties is null until assigned.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class DbObjectInfo
    {
        public DbObjectRowInfo Object { get; set; }

        public List<DbObjectPropertyInfo> Properties { get; set; }
    }
}
