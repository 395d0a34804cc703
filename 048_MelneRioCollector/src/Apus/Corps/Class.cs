/*
 * Describes a record type: a Guid identity, its members, and a factory that builds records
 * asynchronously from any source objects under a cancellation token. Members are found by id, or
 * by name through an id, and enumerate in the id map's value order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Apus.Corps {
  public abstract class Class {
    public abstract Guid Id { get; }
    public abstract ClassMembers Members { get; }
    public abstract RecordFactory Factory { get; }

    protected Class() {
    }

    public abstract class RecordFactory {
      public abstract Task<Record> Create( CancellationToken cancellationToken, params object[] source );
    }
    public abstract class ClassMembers : IEnumerable<Member> {
      protected Class Class_;
      /// <summary>
      /// Neither map is assigned here, so a subclass must set both before any lookup or
      /// enumeration.
      /// </summary>
      protected Dictionary<uint, Member> ById_;
      protected Dictionary<string, uint> ByName_;

      public ClassMembers( Class @class ) { this.Class_ = @class; }
      public Member this[uint id] { get { return this.ById_[id]; } }
      public Member this[string name] { get { return this.ById_[this.ByName_[name]]; } }

      public IEnumerator<Member> GetEnumerator() {
        return this.ById_.Values.GetEnumerator();
      }

      IEnumerator IEnumerable.GetEnumerator() {
        return this.GetEnumerator();
      }
    }
  }
}
