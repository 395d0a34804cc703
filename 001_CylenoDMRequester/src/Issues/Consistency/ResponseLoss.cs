/*
 * Internal abstract Consistency subtype declaring only a protected constructor.
 */
namespace Cyleno.DM.Requester.Issues.Consistency;


internal abstract class ResponseLoss: Consistency
   {  protected ResponseLoss()
       { }
   }
