/*
 * Abstract data server implementing IDataServer through abstract members, plus an internal Query
 * that takes a Request and returns a Response within the assembly.
 */
using System;

using MelneRio.Collector.Interfaces.Data;

namespace MelneRio.Collector.Data
{
	abstract class Server : IDataServer
   {
      #region Interface IDataServer

      public abstract Guid Id { get; }
      public abstract EDataType Type { get; }
      public abstract EDataServerState State { get; }
      public abstract event DataServerStateChangedDelegate StateChanged;

      #endregion
      #region Internal Interface

      internal abstract Response Query(Request request);

      #endregion
   }
}
