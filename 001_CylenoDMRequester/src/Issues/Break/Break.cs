/*
 * Abstract issue whose subclasses must implement both Ignore and Accept.
 */
using System.Threading.Tasks;


namespace Cyleno.DM.Requester.Issues.Break;


public abstract class Break: Issue, IIgnore, IAccept
   {   public abstract Task Ignore();

       public abstract Task Accept();

      protected Break( )
         { }
   }
