/*
 * Abstract Message issue with three nested abstract subtypes, Class, Instance and Method; none of
 * them adds members, so a subclass chooses its kind by which one it derives from.
 */
namespace Cyleno.DM.Requester.Issues.Message;


public abstract class NotFound: Message
   {  protected NotFound()
       { }


        public abstract class Class: NotFound
           {  protected Class()
               {}


           }

        public abstract class Instance: NotFound
           {  protected Instance()
               { }
           }

        public abstract class Method: NotFound
           {  protected Method()
               { }
           }
   }
