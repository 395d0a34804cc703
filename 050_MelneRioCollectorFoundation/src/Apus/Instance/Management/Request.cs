/*
 * The request type for the management namespace. It derives from the base Apus request and
 * overrides both of its Execute overloads, which take a channel and, in one overload, a
 * cancellation token.
 */
using System;
using MelneRio.Collector.Foundation.Apus.Connection;
using MelneRio.Collector.Foundation.Apus.Resource;
using System.Threading.Tasks;
using System.Threading;

namespace MelneRio.Collector.Foundation.Apus.Instance.Management
{
    public class Request : Apus.Request
    {
        public override Task<MelneRio.Collector.Foundation.Apus.Response> Execute(Channel channel)
        {
            throw new NotImplementedException();
        }

        public override Task<MelneRio.Collector.Foundation.Apus.Response> Execute(Channel channel, CancellationToken cancellation)
        {
            throw new NotImplementedException();
        }
    }
}
