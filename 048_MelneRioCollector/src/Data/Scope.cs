/*
 * Abstract scope resolving an id to a child Scope or Class.
 */
using System;

namespace MelneRio.Collector.Data
{
   abstract class Scope
   {
      public abstract Scope GetScope(Object id);
      public abstract Class GetClass(Object id);
   }
}
