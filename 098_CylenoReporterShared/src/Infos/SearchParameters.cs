/*
 * Holds a principal type and a text pattern as search input.
 */
namespace Cyleno.Reporter.Shared.Infos
{
    public class SearchParameters
    {
        public PrincipalType PrincipalType { get; set; }
        public string Pattern { get; set; }
    }
}
