/*
 * Retrieves properties through the property collector named in the given service content and
 * exposes the reply as ObjectContentArray. A null reply becomes an empty array, so callers can
 * iterate without a null check. When the first object reports a missing property whose fault is
 * NoPermission, Do throws a CommonException that names the fault message, the privilege id and the
 * object as type:value.
 */
using Cyleno.ErrorHandling.Exceptions;
using EvteTo.Vim25Api;

namespace Cyleno.Visoap.ServiceOperations
{
    internal class CRetrievePropertiesOperation : IServiceOperation
    {
        private bool _log = true;
        private PropertyFilterSpec[] _spec;
        private ServiceContent _content;
        public ObjectContent[] ObjectContentArray { get; private set; }

        public CRetrievePropertiesOperation(PropertyFilterSpec[] spec, ServiceContent content)
        {
            this._spec = spec;
            this._content = content;
        }

        public CRetrievePropertiesOperation(PropertyFilterSpec[] spec, ServiceContent content, bool log)
        {
            this._spec = spec;
            this._content = content;
            this._log = log;
        }

        void IServiceOperation.Do(CServiceImpl service)
        {
            this.ObjectContentArray = service.RetrieveProperties(this._content.propertyCollector, this._spec);

            if (this.ObjectContentArray == null)
            {
                this.ObjectContentArray = new ObjectContent[0];
            }
            else if (this.ObjectContentArray.Length > 0 && this.ObjectContentArray[0].missingSet != null && this.ObjectContentArray[0].missingSet[0].fault.fault is EvteTo.Vim25Api.NoPermission)
            {
                // Only the first object and its first missing entry are inspected; faults on other
                // objects or entries stay inside the returned array.
                EvteTo.Vim25Api.NoPermission noPermissionException = (EvteTo.Vim25Api.NoPermission)this.ObjectContentArray[0].missingSet[0].fault.fault;
                throw new CommonException("Failed to RetrieveProperties: \"{0}\". Insufficient privileges. You need to have '{1}' privilege on '{2}' object.", this.ObjectContentArray[0].missingSet[0].fault.localizedMessage, noPermissionException.privilegeId, noPermissionException.@object.type + ":" + noPermissionException.@object.Value);
            }
        }
    }
}
