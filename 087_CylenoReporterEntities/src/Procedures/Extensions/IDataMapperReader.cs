/*
 * Contract that produces a T from an IDataReader; T is covariant.
 */
namespace Cyleno.Reporter.Entities.Procedures.Extensions
{
    using System.Data;
    
    public interface IDataMapperReader<out T>
    {
        T Read(IDataReader reader);
    }
}
