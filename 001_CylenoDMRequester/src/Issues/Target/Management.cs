/*
 * Abstract Failure that also reports a System.Management ManagementStatus through ErrorCode.
 */
using System.Management;

namespace Cyleno.DM.Requester.Issues.Target;


public abstract class Management: Failure
   {     public abstract ManagementStatus ErrorCode
          {  get;
             
          }

      protected Management()
         { }
   }
