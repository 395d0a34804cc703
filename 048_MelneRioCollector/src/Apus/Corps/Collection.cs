/*
 * Describes a collection through its record class and a set of functions; the function set is
 * searched by id, or by name through the id that the name map gives, and enumerates the id map's
 * values.
 */
using System.Collections;
using System.Collections.Generic;

namespace MelneRio.Collector.Apus.Corps {
  public abstract class Collection {
    public abstract Class Class { get; }
    public abstract CollectionFunctions Functions { get; }

    protected Collection() {
    }

    public abstract class CollectionFunctions : IEnumerable<Function> {
      protected Dictionary<uint, Function> ById_ = new Dictionary<uint, Function>();
      protected Dictionary<string, uint> ByName_ = new Dictionary<string, uint>();

      protected CollectionFunctions() { }

      public Function this[uint id] { get { return this.ById_[id]; } }
      /// <summary>
      /// An unknown name throws KeyNotFoundException from the first lookup.
      /// </summary>
      public Function this[string name] { get { return this.ById_[this.ByName_[name]]; } }

      public IEnumerator<Function> GetEnumerator() {
        return this.ById_.Values.GetEnumerator();
      }

      IEnumerator IEnumerable.GetEnumerator() {
        return this.GetEnumerator();
      }
    }
  }
}
