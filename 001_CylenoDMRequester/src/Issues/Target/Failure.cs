/*
 * Abstract Target issue, base of Discontinuance and Management.
 */
namespace Cyleno.DM.Requester.Issues.Target;


public abstract class Failure: Target
   {  protected Failure()
       { }
   }
