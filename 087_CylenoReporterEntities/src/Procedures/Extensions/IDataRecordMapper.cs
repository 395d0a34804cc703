/*
 * Maps reader results to a TModel collection, asynchronously from a DbDataReader or synchronously
 * from any IDataReader.
 */
namespace Cyleno.Reporter.Entities.Procedures.Extensions
{
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Threading.Tasks;


    public interface IDataRecordMapper<TModel>
    {
        Task<ICollection<TModel>> MapAsync(DbDataReader reader);

        ICollection<TModel> Map(IDataReader reader);
    }
}
