/*
 * Forwards service-endpoint queries, session-ticket requests and lookups of a transitional EVC
 * manager reference to the client's WCF channel. The endpoint-list pair uses a wrapped-message
 * pattern. The public Begin method packs the _this reference into a request object and dispatches
 * through the explicit interface member. The public End method unwraps returnval from the
 * response. The other methods pass their arguments straight to Channel, in synchronous and
 * Begin/End forms.
 */
namespace EvteTo.Vim25Api
{
    using System.Xml.Serialization;

    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType
    {
        #region Legacy Async Stuff

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryServiceEndpointList(QueryServiceEndpointListRequest request, System.AsyncCallback callback, object asyncState)
        {
            return Channel.BeginQueryServiceEndpointList(request, callback, asyncState);
        }

        public System.IAsyncResult BeginQueryServiceEndpointList(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            QueryServiceEndpointListRequest inValue = new QueryServiceEndpointListRequest();
            inValue._this = _this;
            // The cast is needed because explicit interface implementations can only be reached
            // through the interface type, not through the class.
            return ((VimPortType)(this)).BeginQueryServiceEndpointList(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryServiceEndpointListResponse VimPortType.EndQueryServiceEndpointList(System.IAsyncResult result)
        {
            return Channel.EndQueryServiceEndpointList(result);
        }

        public ServiceEndpoint[] EndQueryServiceEndpointList(System.IAsyncResult result)
        {
            // The result must be the IAsyncResult returned by the matching Begin call.
            QueryServiceEndpointListResponse retVal = ((VimPortType)(this)).EndQueryServiceEndpointList(result);
            // Callers get only the endpoint array, and the response wrapper is discarded.
            return retVal.returnval;
        }


        #endregion

        public string AcquireSessionTicket(ManagedObjectReference _this, string serviceKey)
        {
            return base.Channel.AcquireSessionTicket(_this, serviceKey);
        }

        public System.IAsyncResult BeginAcquireSessionTicket(ManagedObjectReference _this, string serviceKey, System.AsyncCallback callback, object asyncState)
        {
            // The callback and state pass through unchanged. The returned IAsyncResult must be
            // handed to EndAcquireSessionTicket to obtain the ticket string.
            return base.Channel.BeginAcquireSessionTicket(_this, serviceKey, callback, asyncState);
        }

        public string EndAcquireSessionTicket(System.IAsyncResult result)
        {
            return base.Channel.EndAcquireSessionTicket(result);
        }

        public ManagedObjectReference TransitionalEVCManager(ManagedObjectReference _this)
        {
            return base.Channel.TransitionalEVCManager(_this);
        }

        public System.IAsyncResult BeginTransitionalEVCManager(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginTransitionalEVCManager(_this, callback, asyncState);
        }

        public ManagedObjectReference EndTransitionalEVCManager(System.IAsyncResult result)
        {
            return base.Channel.EndTransitionalEVCManager(result);
        }
    }
}
