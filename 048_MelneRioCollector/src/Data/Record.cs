/*
 * Empty abstract base for the records a Response enumerates.
 */
namespace MelneRio.Collector.Data
{
   abstract class Record
   {
   }
}
