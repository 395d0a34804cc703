/*
 * Abstract Access subtype declaring only a protected constructor.
 */
namespace Cyleno.DM.Requester.Issues.Target;


public abstract class Denied: Access
   {  protected Denied()
       { }
   }
