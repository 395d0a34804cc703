namespace Cyleno.Reporter.Service.Utilities.Interfaces
{
    /// <summary>
    /// The cache of report template parameters (TemplateParametersCache); nothing in this build reads it.
    /// </summary>
    public interface ITemplateParametersCache
    {
    }
}
