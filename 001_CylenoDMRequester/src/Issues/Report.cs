/*
 * Abstract issue whose only member is the UsedTarget value that subclasses supply.
 */
namespace Cyleno.DM.Requester.Issues;


public abstract class Report: Issue
   {      public abstract uint UsedTarget
           {  get;
              
           }

       protected Report( )
          { }
   }
