/*
 * Runs List calls against the lookup service's registration object. Each call wraps the stored
 * reference and the caller's filter in a ListRequest and sends it through the client's
 * ServicePort. It returns the response's returnval, or null when the response itself is null. The
 * constructor rejects a null reference or client.
 */
using System;
using System.Collections.Generic;
using ListResponse = evteto.lookupservice.ListResponse;
using ListRequest = evteto.lookupservice.ListRequest;
using LookupServiceRegistrationFilter = evteto.lookupservice.LookupServiceRegistrationFilter;
using ManagedObjectReference = evteto.lookupservice.ManagedObjectReference;
using LookupServiceRegistrationInfo = evteto.lookupservice.LookupServiceRegistrationInfo;

namespace Cyleno.Visoap
{
   internal class CLookupServiceRegistration
   {
      private readonly ManagedObjectReference _moRef;
      private readonly CLookupServiceClient _client;

      internal CLookupServiceRegistration(ManagedObjectReference objectReference, CLookupServiceClient client)
      {
         if (objectReference == null) throw new ArgumentNullException("objectReference");
         if (client == null) throw new ArgumentNullException("client");

         _client = client;
         _moRef = objectReference;
      }

      public IEnumerable<LookupServiceRegistrationInfo> List(LookupServiceRegistrationFilter filter)
      {
         // A new request is sent on every call and nothing is cached, so repeated lookups each go
         // to the service.
         ListResponse response = _client.ServicePort.List(new ListRequest(_moRef, filter));
         return response?.returnval;
      }
   }
}
