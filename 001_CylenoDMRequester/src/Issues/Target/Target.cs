/*
 * Abstract issue whose subclasses must implement both Ignore and Accept.
 */
using System.Threading.Tasks;

namespace Cyleno.DM.Requester.Issues.Target;


public abstract class Target: Issue, IIgnore, IAccept
   {  public abstract Task Ignore();

      public abstract Task Accept();

      protected Target(  )
         { }
   }
