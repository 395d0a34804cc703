namespace Cyleno.DM.Requester.Interaction
{
    public partial interface INode
    {
        public abstract partial class Builder
        {
            public static partial class Public
            {
                public static partial class Fluent
                {
                    public static partial class Sections
                    {
                        // The states of a value in the builder chain (plain, nullable, array and
                        // their nullable forms); the typed sections carry the methods.

                        public interface IValue<Node>
                            where Node : Nodes.Node
                        {
                        }

                        /// <summary>
                        /// The type parameter is named Node, so inside these interfaces Node means
                        /// the parameter. The constraint must name the class as Nodes.Node.
                        /// </summary>
                        public interface INullableValue<Node>
                            where Node : Nodes.Node
                        {
                        }

                        public interface IArray<Node>
                            where Node : Nodes.Node
                        {
                        }

                        /// <summary>
                        /// INullableArray and IArrayNullable are unrelated types, so a step tagged
                        /// with one does not convert to the other.
                        /// </summary>
                        public interface INullableArray<Node>
                            where Node : Nodes.Node
                        {
                        }

                        public interface IArrayNullable<Node>
                            where Node : Nodes.Node
                        {
                        }

                        public interface INullableArrayNullable<Node>
                            where Node : Nodes.Node
                        {
                        }
                    }
                }
            }
        }
    }
}
