namespace Cyleno.DM.Requester.Target
{
    public abstract partial class Target
    {
        public static partial class Public
        {
            public static partial class Fluent
            {
                private partial class Core
                {
                    /// <summary>
                    /// A literal port set with SetPort(uint) wins over the delegate; with neither,
                    /// port is null and the target is built without a Port node.
                    /// </summary>
                    private bool GetPort(out uint? port)
                    {
                        return null != (port = _Port ?? _PortFunc?.Invoke());
                    }
                }
            }
        }
    }
}
