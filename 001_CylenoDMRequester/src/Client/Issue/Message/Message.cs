/*
 * Implements the instance-not-found, method-not-found and unsupported message issues by wrapping a
 * private Message issue created from the same request and text. Only the message and Resolve are
 * forwarded, and the wrapped issue's behaviour comes from the Issue base.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Interaction;
using Message_ = Cyleno.DM.Requester.Issues.Message;

namespace Cyleno.DM.Requester.Client.Issue.Message
{
    internal class InstanceNotFound : Message_.NotFound.Instance
    {
        private readonly Message _Message;


        public InstanceNotFound(IRequest request, string message)
        {
            _Message = new Message(request, message);
        }

        /// <summary>
        /// The property named Message is the issue text. It is distinct from the _Message field,
        /// which holds the wrapped Message object, and the same naming recurs in the other
        /// wrappers.
        /// </summary>
        public override string Message => _Message.Message;

        public override Task Resolve(Solution solution) => _Message.Resolve(solution);
    }
    internal class MethodNotFound : Message_.NotFound.Method
    {
        private readonly Message _Message;


        public MethodNotFound(IRequest request, string message)
        {
            _Message = new Message(request, message);
        }

        public override string Message => _Message.Message;

        public override Task Resolve(Solution solution) => _Message.Resolve(solution);
    }
    internal class Message : Issue
    {
        public Message(IRequest request, string message) : base(request, message) { }
    }
    internal class Unsupported : Message_.Unsupported
    {
        private readonly Message _Message;


        public Unsupported(IRequest request, string message)
        {
            _Message = new Message(request, message);
        }

        public override string Message => _Message.Message;

        public override Task Resolve(Solution solution) => _Message.Resolve(solution);
    }
}
