/*
 * Base for an appliance: it holds an IRequester and a named set of targets, and a subclass
 * supplies its Name. Public.Targets copies the targets it is given into a dictionary keyed by each
 * target's Name and enumerates the stored values. Protected.Targets is the concrete form that
 * subclasses build. Protected.Target passes the requester on to the shared Target base and adds a
 * name and a logger.
 */
namespace Cyleno.DM.Requester.Server.Appliance;

internal abstract class Appliance
{
    #region Properties
    public Public.Targets Targets => _Targets;
    #endregion
    #region Protected
    protected Appliance(IRequester requester, Public.Targets targets)
    {
        _Requester = requester;
        _Targets = targets;
    }
    #endregion
    #region Members
    protected readonly IRequester _Requester;
    protected readonly Public.Targets _Targets;
    #endregion
    #region Abstract
    public abstract string Name { get; }
    #endregion
    #region Nested
    public static class Public
    {
        #region Nested

        /// <summary>
        /// Abstract, so it can only be built through a subclass such as Protected.Targets, even
        /// though its constructor is public.
        /// </summary>
        public abstract class Targets
            :
            IEnumerable<Target>
        {
            #region Constructor
            public Targets(IEnumerable<Target> targets)
            {
                // The sequence is copied once. ToDictionary throws ArgumentException when two
                // targets share a Name, and ArgumentNullException when a Name is null, so each
                // target name must be unique and non-null.
                _Targets = targets.ToDictionary(target => target.Name, target => target);
            }
            #endregion
            #region Members
            private readonly Dictionary<string, Target> _Targets;
            #endregion
            /// <summary>
            /// Yields the dictionary's values, whose order the dictionary does not promise to match
            /// the input order.
            /// </summary>
            public IEnumerator<Target> GetEnumerator() => _Targets.Values.GetEnumerator();
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => ((IEnumerable<Target>)this).GetEnumerator();
        }
        #endregion
    }
    #endregion
    #region Protected
    protected static class Protected
    {
        #region Nested
        public class Targets
            :
            Public.Targets
        {
            #region Constructor
            public Targets(IEnumerable<Target> targets)
                : base(targets)
            {
            }
            #endregion
        }
        /// <summary>
        /// Concrete targets derive from this class; its constructors hand the requester to the
        /// outer Target base.
        /// </summary>
        public abstract class Target
            :
            global::Cyleno.DM.Requester.Server.Appliance.Target
        {
            #region Static
            private static readonly string _LoggerName = "Requester.Appliance.Target";
            #endregion
            #region Constructor
            /// <summary>
            /// Stores the given logger exactly as passed.
            /// </summary>
            public Target(string name, IRequester requester, Microsoft.Extensions.Logging.ILogger logger)
                :
                base(requester)
            {
                Name = name;
                _Logger = logger;
            }

            public Target(string name, IRequester requester, Microsoft.Extensions.Logging.ILoggerFactory factory)
                :
                base(requester)
            {
                Name = name;
                // A null factory falls back to NullLogger, so on this path _Logger always holds a
                // logger.
                _Logger = factory?.CreateLogger(_LoggerName) ?? Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance;
            }
            #endregion
            #region Members
            protected readonly Microsoft.Extensions.Logging.ILogger _Logger;
            #endregion
            #region Interface
            public override string Name { get; }
            #endregion
        }
        #endregion
    }
    #endregion
}
