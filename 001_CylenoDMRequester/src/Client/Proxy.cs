/*
 * Declares the abstract client surface: post a request, recall a response by identity (each with
 * or without a cancellation token), and close.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.DM.Requester.Client
{
    public abstract class Proxy
    {
        public abstract Task<Response> Post(Cyleno.DM.Requester.Request request, CancellationToken token);
        public abstract Task<Response> Post(Cyleno.DM.Requester.Request request);
        public abstract Task<Response> Recall(Response.Identity id, CancellationToken token);
        public abstract Task<Response> Recall(Response.Identity id);
        public abstract Task Close();
    }
}
