/*
 * Abstract Access subtype adding nothing to Target's Ignore and Accept.
 */
namespace Cyleno.DM.Requester.Issues.Target;


public abstract class InvalidTransport: Access
   {  protected InvalidTransport()
       { }
   }
