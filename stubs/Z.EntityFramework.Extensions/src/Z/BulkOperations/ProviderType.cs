// Stand-in for the paid bulk-operations library (Z.EntityFramework.Extensions.EFCore / Z.BulkOperations), which is not served.
namespace Z.BulkOperations
{
    /// <summary>
    /// The database provider a licence is validated for.
    /// </summary>
    public enum ProviderType
    {
        Npgsql
    }
}
