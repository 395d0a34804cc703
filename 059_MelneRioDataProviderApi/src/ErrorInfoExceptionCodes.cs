using System;

namespace MelneRio.DataProvider.Api
{
   /// <summary>
   /// The Status of an IHostErrorInfo: the host answered (Success), or the call to it failed with an exception whose
   /// message goes with it. The numbers are the data loader's no-error and error statuses (HostErrorKeeper.Status).
   /// </summary>
   public static class ErrorInfoExceptionCodes
   {
      public const int Success = 0;
      public const int SomeException = 2;
   }
}
