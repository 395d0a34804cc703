namespace Cyleno.Reporter.Shared.Data
{
    /// <summary>
    /// The name under which some wrappers derive from the stored-procedure base
    /// DBReporter.DataAdapters.PRBase; it adds nothing to it.
    /// </summary>
    public abstract class PRBase : DBReporter.DataAdapters.PRBase
    {
        protected PRBase(string name) : base(name)
        {
        }
    }
}
