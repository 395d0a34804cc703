/*
 * Abstract Issue subtype without members, base of NotFound and Unsupported.
 */
namespace Cyleno.DM.Requester.Issues.Message;


public abstract class Message: Issue
   {  protected Message()
       { }
   }
