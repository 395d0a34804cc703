/*
 * Abstract Issue subtype declaring only a protected constructor.
 */
namespace Cyleno.DM.Requester.Issues;


public abstract class Undefined: Issue
   {  protected Undefined()
       { }
   }
