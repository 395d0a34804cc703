/*
 * Abstract managed-object reference base whose derived types must supply a Name.
 */
using MelneRio.DataProvider.Api;

namespace MelneRio.DataProvider.HyperV.Entities
{
   abstract class NamedMoRef : MoRef
   {
      public abstract string Name
      {
         get;
      }
   }
}
