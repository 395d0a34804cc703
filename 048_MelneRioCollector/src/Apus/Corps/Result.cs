/*
 * Holds a call's output parameters by id, or by name through the id, plus a Return parameter that
 * subclasses supply.
 */
using System.Collections.Generic;

namespace MelneRio.Collector.Apus.Corps {
  public abstract class Result {
    protected Result() {
    }

    public Parameter this[uint id] { get { return this.ById_[id]; } }
    public Parameter this[string name] { get { return this.ById_[this.ByName_[name]]; } }
    public abstract Parameter Return { get; }

    protected Dictionary<uint, Parameter> ById_ = new Dictionary<uint, Parameter>();
    protected Dictionary<string, uint> ByName_ = new Dictionary<string, uint>();
  }
}
