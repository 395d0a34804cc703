using System;

namespace MelneRio.Collector.Interfaces.Data
{
   /// <summary>
   /// A source of collected data (a WMI host, a database) as Data.Server exposes it: its id, kind and availability,
   /// with an event when the availability changes.
   /// </summary>
   public interface IDataServer
   {
      Guid Id { get; }
      EDataType Type { get; }
      EDataServerState State { get; }
      event DataServerStateChangedDelegate StateChanged;
   }
}
