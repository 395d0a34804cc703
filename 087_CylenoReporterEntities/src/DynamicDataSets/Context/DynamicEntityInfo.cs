/*
 * Holds what is known about one report entity: its short name, EF entity type, data set name and
 * output table parameter. The constructor sets all four, and they are read-only afterwards.
 */
using Microsoft.EntityFrameworkCore.Metadata;

namespace Cyleno.Reporter.Entities.DynamicDataSets.Context
{
    public class DynamicEntityInfo
    {
        public DynamicEntityInfo(string name, IEntityType type, string dataSet, string outputTableParameter)
        {
            EntityName = name;
            EntityType = type;
            DataSet = dataSet;
            OutputTableParameter = outputTableParameter;
        }
        public string EntityName { get; }
        public IEntityType EntityType { get; }
        public string DataSet { get; }
        public string OutputTableParameter { get; }
    }
}
