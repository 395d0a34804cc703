/*
 * Declares posting a request and recalling a response by its identity, each with and without a
 * cancellation token.
 */
using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester;

    internal interface IRequester
    {
        Task<Response> Post(Request request, CancellationToken token);
        Task<Response> Post(Request request);
        Task<Response> Recall(Response.Identity id, CancellationToken token);
        Task<Response> Recall(Response.Identity id);
    }
