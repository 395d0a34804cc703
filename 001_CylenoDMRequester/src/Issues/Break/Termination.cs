/*
 * Abstract Break subtype; adds nothing beyond inherited Ignore and Accept.
 */
namespace Cyleno.DM.Requester.Issues.Break;


public abstract class Termination: Break
   {  protected Termination()
       { }
   }
