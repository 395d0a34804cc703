/*
 * Abstract issue carrying a Text; unlike Break and Target, it offers Accept but no Ignore.
 */
using System.Threading.Tasks;


namespace Cyleno.DM.Requester.Issues;


public abstract class Notification: Issue
   {    public abstract string Text
        {   get;
           
        }

        public abstract Task Accept();

      protected Notification()
        { }
   }
