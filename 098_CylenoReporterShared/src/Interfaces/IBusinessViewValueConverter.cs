using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    /// <summary>
    /// Describes the methods for charts based on Business View.
    /// </summary>
    public interface IBusinessViewValueConverter
    {
        /// <summary>
        /// Converts a string with models or objects separated by dots to array of ids string.
        /// <para>For example:</para>
        /// <para>111.222222.33333 = [0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 12, 13, 14, 15]</para>
        /// <para>-1 = [-1]</para>
        /// <para>-1.2.0x222222 = [-1, 0, 1]</para>
        /// </summary>
        /// <param name="value">A string with models or objects separated by dots.</param>
        Task<string[]> ConvertJsonToStringArrayIds(string value);

        /// <summary>
        /// Converts a string array of identifiers to a string with models or objects separated by dots.
        /// <para>For example:</para>
        /// <para>[0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 12, 13, 14, 15]  = 111.222222.33333</para>
        /// <para>-1 = -1</para>
        /// <para>[-1, 0, 1]  = -1.2.0x222222</para>
        /// </summary>
        /// <param name="values">A string array of identifiers.</param>
        Task<string> ConvertStringArrayToJson(IEnumerable<string> values);

        /// <summary>
        /// Updates values in parameter string.
        /// <para>For example:</para>
        /// <para>{"Name":"Business View:","ParameterName":"BusinessView","AlternateName":"","Type":"BusinessViewGroupsObjectsBySite","Nullable":true,"MultiValue":true,"Hidden":false,"DefaultValuesQueryBy":null,"QueryKey":null,"UsedInQuery":"Boolean","ParameterDependencies":null,"DefaultValues":["-1.0xb"],"A Type":4,"A IIsString":true,"A ValidType":1,"A DefaultValues":["Business View"],"IsValid":true,"MixedValues":false,"SelectedValue":{"Value":{"toJson":["-1.0xb"]}},"SelectedValues":[{"Value":{"Ids":[-1,0,276]}}]}</para>
        /// </summary>
        /// <param name="businessViewJson">The parameter string.</param>
        /// <param name="recycleBvCacheEntities">Recycle or not cached entities.</param>
        Task<string> UpdateBusinessViewParameter(string businessViewJson, bool recycleBvCacheEntities = false);

        /// <summary>
        /// Convert Monitor Link parameter into referents of VBR Hosts or VBR Credentials Ids.
        /// </summary>
        /// <param name="value">VBR Hosts or VBR Credentials <see cref="long"/> Ids.</param>
        Task<string> ConvertMonitorLinkParameter(string value);

        /// <summary>
        /// Checks whether Business View Uncategorized Objects option is enabled.
        /// </summary>
        Task<bool> UncategorizedObjectsIsEnabled();
    }
}
