/*
 * Abstract Target issue without members, separate from Issues.Message.Unsupported.
 */
namespace Cyleno.DM.Requester.Issues.Target;


public abstract class Unsupported: Target
   {  protected Unsupported()
       { }
   }
