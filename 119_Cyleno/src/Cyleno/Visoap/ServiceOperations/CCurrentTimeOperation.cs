/*
 * Wraps a current-time query as a service operation: the constructor stores the service-instance
 * reference, Do runs the query and keeps the result, and callers read Datetime once execution has
 * returned.
 */
using System;
using EvteTo.Vim25Api;

namespace Cyleno.Visoap.ServiceOperations
{
    class CCurrentTimeOperation : IServiceOperation
    {
        private ManagedObjectReference _serviceInstance;
        public DateTime Datetime { get; private set; }

        public CCurrentTimeOperation(ManagedObjectReference serviceInstance)
        {
            this._serviceInstance = serviceInstance;
        }

        void IServiceOperation.Do(CServiceImpl service)
        {
            this.Datetime = service.CurrentTime(this._serviceInstance);
        }
    }// class CCurrentTimeOperation
} // namespace Cyleno.Visoap.ServiceOperations
