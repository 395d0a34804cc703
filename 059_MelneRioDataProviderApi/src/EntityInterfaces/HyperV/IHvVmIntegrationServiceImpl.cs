/*
 * COM-visible holder implementing IHvVmIntegrationService with three settable properties and no
 * checks; ClassInterfaceType.None means COM clients reach it only through that interface, and the
 * fixed Guid keeps its class identity stable.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.HyperV
{
   /// <summary>
   /// Implementation of <see cref="IHvVmIntegrationService"/>
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("9196310E-75FE-412D-BCEC-FC1F2CCDA653")]
   public class IHvVmIntegrationServiceImpl : IHvVmIntegrationService
   {
      public String WmiClassName { get; set; }

      public String DisplayName { get; set; }

      public Boolean IsLaunched { get; set; }
   }
}
