/*
 * COM-visible record implementing IVcloudVcCred that holds an Id, a Username and a Password as
 * plain settable strings with no validation; COM clients see it only through the interface.
 */
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces
{
   /// <summary>
   /// Implementation of <see cref="IVcloudVcCred"/>
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("83D5F047-A323-4217-AA7E-419057CC8338")]
   public class VcloudVcCred : IVcloudVcCred
   {
      public string Id { get; set; }

      public string Username { get; set; }

      public string Password { get; set; }
   }
}
