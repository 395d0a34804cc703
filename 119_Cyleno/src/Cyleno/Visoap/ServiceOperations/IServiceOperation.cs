/*
 * Internal contract for an operation run against a CServiceImpl.
 */
namespace Cyleno.Visoap.ServiceOperations
{
    internal interface IServiceOperation
    {
        void Do(CServiceImpl service);
    }
}
