/*
 * Defines a resource that is deployed through a chain of step objects. A Source creates one Core
 * per chain, and the Core forwards every Deploy call back to the source's protected Deploy
 * overloads, passing itself so the source knows which chain is deploying. Nodes share that Core:
 * the first node is built from a Source, and each later node is built from the node before it and
 * reuses its Core. The section interfaces name what each step can do, such as going from a type to
 * its management and then to a namespace, with Deploy available along the way.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using MelneRio.Collector.Foundation.Apus.Instance;

namespace MelneRio.Collector.Foundation.Apus.Resource;
public abstract class Source : Resource
{
  /// <summary>
  /// Called once for each chain, by the Node(Source) constructor; the Core it returns is shared by
  /// every node built from that first node.
  /// </summary>
  protected abstract Core CreateCore();

  protected abstract Task<Instance.Instance> Deploy(CancellationToken cancellation, Core core);

  protected abstract Task<T> Deploy<T>(CancellationToken cancellation, Core core) where T : Instance.Instance;

  public abstract class Core
  {
    private readonly Source _Source;

    public Core(Source source) => _Source = source;

    /// <summary>
    /// Passing this lets the source's Deploy reach state in the concrete Core that the source
    /// itself built in CreateCore.
    /// </summary>
    public Task<Instance.Instance> Deploy(CancellationToken cancellation) => _Source.Deploy(cancellation, this);

    public Task<T> Deploy<T>(CancellationToken cancellation) where T : Instance.Instance => _Source.Deploy<T>(cancellation, this);
  }

  public static class node
  {
    public abstract class Node
    {
      private readonly Core _Core;

      /// <summary>
      /// Private, so a node gets its Core either from a new CreateCore call or from an earlier
      /// node.
      /// </summary>
      private Node(Core core) => _Core = core;

      protected Node(Source source)
        : this(source.CreateCore())
      {
      }

      /// <summary>
      /// Reuses the earlier node's Core, so a Management built from a Type deploys through the same
      /// Core.
      /// </summary>
      protected Node(node.Node node)
        : this(node._Core)
      {
      }

      /// <summary>
      /// Overloads without a token pass CancellationToken.None, so those deploys cannot be
      /// cancelled.
      /// </summary>
      protected Task<Instance.Instance> DoDeploy() => _Core.Deploy(CancellationToken.None);

      protected Task<Instance.Instance> DoDeploy(CancellationToken cancellation) => _Core.Deploy(cancellation);

      protected Task<T> DoDeploy<T>() where T : Instance.Instance => _Core.Deploy<T>(CancellationToken.None);

      protected Task<T> DoDeploy<T>(CancellationToken cancellation) where T : Instance.Instance => _Core.Deploy<T>(cancellation);
    }

    /// <summary>
    /// Entry step: a Type starts a new chain from its Source and can either deploy or move on to
    /// Management.
    /// </summary>
    public abstract class Type : Node, section.Deploy, section.Management<Management>
    {
      public abstract Task<Instance.Instance> Deploy();

      public abstract Task<Instance.Instance> Deploy(CancellationToken cancellation);

      public abstract Task<T> Deploy<T>() where T : Instance.Instance;

      public abstract Task<T> Deploy<T>(CancellationToken cancellation) where T : Instance.Instance;

      public abstract Management Management();

      protected Type(Source source)
        : base(source)
      {
      }
    }

    /// <summary>
    /// Middle step: it can deploy, or pick a Namespace by name.
    /// </summary>
    public abstract class Management : Node, section.Deploy, section.Namespace<Namespace>
    {
      public abstract Task<Instance.Instance> Deploy();

      public abstract Task<Instance.Instance> Deploy(CancellationToken cancellation);

      public abstract Task<T> Deploy<T>() where T : Instance.Instance;

      public abstract Task<T> Deploy<T>(CancellationToken cancellation) where T : Instance.Instance;

      public abstract Namespace Namespace(string name);

      protected Management(Node node)
        : base(node)
      {
      }
    }
    
    /// <summary>
    /// Offers two fixed namespaces in place of a lookup by name.
    /// </summary>
    public abstract class SpecificNamespace : Node, section.SpecificNamespace<Namespace>
    {
      public abstract Namespace CylenoBS();
      public abstract Namespace CylenoEM();
      
      protected SpecificNamespace(Node node)
        : base(node)
      {
      }
    }


    /// <summary>
    /// Last step in the chain: only Deploy remains.
    /// </summary>
    public abstract class Namespace : Node, section.Deploy
    {
      public abstract Task<Instance.Instance> Deploy();

      public abstract Task<Instance.Instance> Deploy(CancellationToken cancellation);

      public abstract Task<T> Deploy<T>() where T : Instance.Instance;

      public abstract Task<T> Deploy<T>(CancellationToken cancellation) where T : Instance.Instance;

      protected Namespace(Node node)
        : base(node)
      {
      }
    }
  }

  public static class section
  {
    /// <summary>
    /// The type parameter Node hides node.Node inside these interfaces but is constrained to it, so
    /// each step hands back the node type for the next step.
    /// </summary>
    public interface Management<Node>
      where Node : node.Node
    {
      Node Management();
    }
    
    public interface NamespaceSwitch<Node>
      where Node : node.Node
    {
      Node Namespace();
    }

    public interface Namespace<Node>
      where Node : node.Node
    {
      Node Namespace(string name);
    }
    
    public interface SpecificNamespace<Node>
      where Node : node.Node
    {
      Node CylenoBS();
      Node CylenoEM();
    }

    /// <summary>
    /// Four overloads cover deploying with or without a token, and untyped or as a given Instance
    /// subtype.
    /// </summary>
    public interface Deploy
    {
      Task<Instance.Instance> Deploy();

      Task<Instance.Instance> Deploy(CancellationToken cancellation);

      Task<T> Deploy<T>() where T : Instance.Instance;

      Task<T> Deploy<T>(CancellationToken cancellation) where T : Instance.Instance;
    }
  }
}
