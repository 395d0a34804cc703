/*
 * Abstract Message issue subtype that declares only a protected constructor.
 */
namespace Cyleno.DM.Requester.Issues.Message;


public abstract class Unsupported: Message
   {    protected Unsupported()
         { }
   }
