/*
 * COM-visible, IUnknown-based read-only description of a backed-up class that adds a Countable
 * flag and lets callers define its members.
 */
using System.Runtime.InteropServices;

namespace MelneRio.Collector.Backup
{
    [ComVisible(true), Guid("B48FBDBD-B8E2-4743-9518-FC57854C727C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBackupClassResource
    {
        string Table { get; }
        string Namespace { get; }
        bool Tombstone { get; }
        string Related { get; }
        bool Update { get; }
        bool Countable { get; }
        /// <summary>
        /// Defines a member from its name, type, key flag and predicate text, and returns its
        /// IMemberResource description.
        /// </summary>
        IMemberResource DefineMember(string name, EMemberType type, bool key, string predicate);
    }
}
