/*
 * Links a category id to named groups, each name keyed to a list of integer ids.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class BvCategoryAndGroupInfo
    {
        public int CategoryId { get; set; }

        public IDictionary<string, List<int>> Groups { get; set; }
    }
}
