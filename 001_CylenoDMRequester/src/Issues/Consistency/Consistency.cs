/*
 * Internal abstract Issue subtype without members, base of RequestLoss and ResponseLoss.
 */
namespace Cyleno.DM.Requester.Issues.Consistency;


internal abstract class Consistency: Issue
   {  protected Consistency()
       { }
   }
