namespace Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces
{
    /// <summary>
    /// Marks a row shape of a dynamic table: a table created per context from the type's
    /// [SqlCreatable] members and filled by the type's [RelatedStoredProcedure].
    /// </summary>
    public interface IDynamicDataSet
    {
    }
}
