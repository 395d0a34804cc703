/*
 * Base for all key sets here: it stores a dot-joined prefix and appends a member name to it to
 * form each store key.
 */
using System.ComponentModel;
using System.Linq;
using JetBrains.Annotations;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class KeySet
    {
        protected string Prefix { get; }

        private const char Separator = '.';

        public KeySet(params string[] prefixes)
        {
            Prefix = GetKey(prefixes);
        }

        /// <summary>
        /// The instance overload that derived properties call; the static params overload below
        /// does the actual joining.
        /// </summary>
        public string GetKey([NotNull] string keyName)
        {
            return GetKey(Prefix, keyName);
        }

        protected static string GetKey(params string[] items)
        {
            // Null and empty items are skipped, so ("", "A", null, "B") joins to "A.B" rather than
            // ".A..B".
            return string.Join(Separator, items.Where(i => !string.IsNullOrEmpty(i)));
        }
    }
}
