/*
 * Abstract Failure subtype; inherits Target's Ignore and Accept unchanged.
 */
namespace Cyleno.DM.Requester.Issues.Target;


public abstract class Discontinuance: Failure
   {  protected Discontinuance()
       { }
   }
