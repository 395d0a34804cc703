/*
 * Abstract class with only a protected constructor, so only subclasses are created.
 */
namespace Cyleno.DM.Requester.Message;

public abstract class Where
   {  protected  Where  (  )
    { }
   }
