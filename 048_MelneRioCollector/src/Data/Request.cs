/*
 * Abstract query that Excecute runs against a Context, producing a Response.
 */
namespace MelneRio.Collector.Data
{
   abstract class Request
   {
      public abstract Response Excecute(Context context);
   }
}
