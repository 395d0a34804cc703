/*
 * Mutable defaults for management connections: a named-value context, a timeout, a block size and
 * flags named after the System.Management EnumerationOptions properties.
 */
using System.Management;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

public interface IConnectionDefaults {
  ManagementNamedValueCollection Context { set; get; }
  TimeSpan Timeout { get; set; }
  bool ReturnImmediately { set; get; }
  int BlockSize { set; get; }
  bool Rewindable  { set; get; }
  bool UseAmendedQualifiers { set; get; }
  bool EnsureLocatable { set; get; }
  bool PrototypeOnly { set; get; }
  bool DirectRead { set; get; }
  bool EnumerateDeep { get; set; }
}
