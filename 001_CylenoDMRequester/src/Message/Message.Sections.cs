namespace Cyleno.DM.Requester.Message;

public abstract partial class Message
{
    public static partial class Public
    {
        public static partial class Fluent
        {
            public static partial class Sections
            {
                /// <summary>
                /// The state that takes call arguments; the typed IArgument sections carry the
                /// methods.
                /// </summary>
                public interface IArgument<Node> where Node : Nodes.Node
                {
                }
            }
        }
    }
}
