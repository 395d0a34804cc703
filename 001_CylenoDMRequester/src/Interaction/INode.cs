/*
 * Generic node contract that adds a typed Value to the non-generic INode.
 */
namespace Cyleno.DM.Requester.Interaction;

public interface INode<T> : INode
    {
        T Value { get; }
    }
