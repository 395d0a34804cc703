/*
 * Wraps a request's Message section and keeps the request, casting the node to Request.
 */
using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester.Server.Appliance;

class MessagePart : INode.Wrapper
{
    public Request Request { get; }
    
    public MessagePart(INode node) : 
        base(node[Request.label.Request.Message._Name]) =>
        Request = (Request)node;
}
