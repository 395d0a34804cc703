/*
 * Empty abstract base for data values in this namespace.
 */
namespace MelneRio.Collector.Data
{
   abstract class Value
   {
   }
}
