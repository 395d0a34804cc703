/*
 * Holds a call's parameters, reachable by numeric id or by name, where the name map gives the id
 * used in the id map; subclasses fill both maps and decide validity and the result.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelneRio.Collector.Apus.Corps {
  public abstract class Argument {
    protected Argument() {
    }

    public Parameter this[uint id] { get { return this.ById_[id]; } }
    public Parameter this[string name] { get { return this.ById_[this.ByName_[name]]; } }

    protected Dictionary<uint, Parameter> ById_ = new Dictionary<uint, Parameter>();
    protected Dictionary<string, uint> ByName_ = new Dictionary<string, uint>();

    public void Reset() {
      this.ById_.Values.ToList().ForEach( param => param.Reset() );
    }

    public abstract bool IsValid { get; }

    public abstract Result GetResult();
  }
}
