/*
 * Declares the abstract contract for asynchronously turning a Target into a Connection.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Server.Appliance;

namespace Cyleno.DM.Requester.Server
{
    internal abstract class Dispatcher
    {
        public abstract Task<Connection> Connect(Target target);
    }
}
