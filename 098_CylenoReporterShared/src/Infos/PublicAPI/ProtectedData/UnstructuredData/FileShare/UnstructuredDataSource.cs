/*
 * Describes one source path with its inclusion and exclusion masks. It has the same shape as
 * FileShareSource but carries the CustomSwaggerSchema Name "UnstructuredDataSource".
 */
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare
{
    [CustomSwaggerSchema(Name = "UnstructuredDataSource")]
    public class UnstructuredDataSource
    {
        public string Path { get; set; }

        public IEnumerable<string> InclusionMasks { get; set; }

        public IEnumerable<string> ExclusionMasks { get; set; }
    }
}
