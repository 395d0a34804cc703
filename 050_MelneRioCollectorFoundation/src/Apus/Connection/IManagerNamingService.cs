/*
 * Builds a name string for a connection-layer component kind from any number of values, optionally
 * in a Default, Full or Short format. The aliases let both signatures name the nested enums
 * without qualifying them.
 */
using Component = MelneRio.Collector.Foundation.Apus.Connection.IManagerNamingService.Component;
using Format = MelneRio.Collector.Foundation.Apus.Connection.IManagerNamingService.Format;

namespace MelneRio.Collector.Foundation.Apus.Connection;

public interface IManagerNamingService {
  string CreateName(Component component, params object[] vs);
  string CreateName(Component component, Format format, params object[] vs);
  public enum Component {
    Manager, Distributor, Dispenser, ChannelFactory, Channel, Connection
  }
  public enum Format {
    Default, Full, Short
  }
}
