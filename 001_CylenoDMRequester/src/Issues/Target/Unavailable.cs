/*
 * Abstract Access subtype declaring only a protected constructor.
 */
namespace Cyleno.DM.Requester.Issues.Target;


public abstract class Unavailable: Access
   {  protected Unavailable()
       { }
   }
