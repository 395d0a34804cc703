namespace Cyleno.DM.Requester.Server;

partial class Requester
{
    /// <summary>
    /// Responses are not kept once handed out (their Id is Identity.Empty), so no identity can be
    /// recalled.
    /// </summary>
    public Task<Cyleno.DM.Requester.Response> Recall(Cyleno.DM.Requester.Response.Identity id, CancellationToken cancellation) =>
        throw new RequesterException("No response is kept under an identity on the server side.");
}
