/*
 * Gives the four public break issue kinds working forms by pairing each with a private Break built
 * from the same request and message. Message, Resolve, Ignore and Accept are all forwarded to that
 * instance, so resolution runs through the Issue base that Break extends. Ignore and Accept just
 * resolve with a newly created ignore or accept solution.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Solutions;
using Break_ = Cyleno.DM.Requester.Issues.Break;

namespace Cyleno.DM.Requester.Client.Issue.Break
{
    /// <summary>
    /// This wraps a Break instead of extending Issue because a C# class has only one base, and this
    /// type already derives from the public abortion type. The Break_ alias points at the public
    /// namespace, since inside this namespace the bare name Break means the class below.
    /// </summary>
    internal class Abortion: Break_.Abortion
    {
        private readonly Break _Break;


        public Abortion(IRequest request, string message)
        {
            _Break = new Break(request, message);
        }

        public override string Message => _Break.Message;

        public override Task Resolve(Solution solution) => _Break.Resolve(solution);

        public override Task Ignore() => _Break.Ignore();
        public override Task Accept() => _Break.Accept();
    }
    internal class Break: Issue
    {
        public Break(IRequest request, string message): base(request, message) { }

        /// <summary>
        /// A new solution object is created on every call.
        /// </summary>
        public Task Ignore() => Resolve(Solutions.Ignore.Create());

        public Task Accept() => Resolve(Solutions.Accept.Create());
    }
    internal class Cancellation : Break_.Cancellation
    {
        private readonly Break _Break;


        public Cancellation(IRequest request, string message)
        {
            _Break = new Break(request, message);
        }

        public override string Message => _Break.Message;

        public override Task Resolve(Solution solution) => _Break.Resolve(solution);

        public override Task Ignore() => _Break.Ignore();
        public override Task Accept() => _Break.Accept();
    }

    internal class Termination : Break_.Termination
    {
        private readonly Break _Break;


        public Termination(IRequest request, string message)
        {
            _Break = new Break(request, message);
        }

        public override string Message => _Break.Message;

        public override Task Resolve(Solution solution) => _Break.Resolve(solution);

        public override Task Ignore() => _Break.Ignore();
        public override Task Accept() => _Break.Accept();
    }
    internal class UntrustedResponse : Break_.UntrustedResponse
    {
        private readonly Break _Break;


        public UntrustedResponse(IRequest request, string message)
        {
            _Break = new Break(request, message);
        }

        public override string Message => _Break.Message;

        public override Task Resolve(Solution solution) => _Break.Resolve(solution);

        public override Task Ignore() => _Break.Ignore();
        public override Task Accept() => _Break.Accept();
    }
}
