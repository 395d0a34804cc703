/*
 * Server for management data: Type is fixed to EDataType.Management, and ComSourceInterfaces
 * publishes IDataServerEvents as the COM event interface behind StateChanged.
 */
using System;
using System.Runtime.InteropServices;

using MelneRio.Collector.Interfaces.Data;

namespace MelneRio.Collector.Data.Management
{
   [ComSourceInterfaces(typeof(IDataServerEvents))]
   partial class Server : Data.Server
   {
      #region Construction

      public Server()
      {
      }

      #endregion
      #region Override Data.Server

      public override Guid Id { get; }
      public override EDataType Type { get { return EDataType.Management; } }
      public override EDataServerState State { get; }

      public override event DataServerStateChangedDelegate StateChanged;

      #endregion
   }
}
