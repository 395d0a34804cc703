/*
 * Record fields carry an id, a name and a value; data fields add a key flag, and method fields an
 * asynchronous call on an Argument.
 */
using System.Threading.Tasks;

namespace MelneRio.Collector.Apus.Corps {
  public abstract class Field {
    public abstract uint Id { get; }
    public abstract string Name { get; }
    public abstract object Value { get; }
  }

  public abstract class DataField : Field {
    public abstract bool IsKey { get; }
  }

  public abstract class MethodField : Field {
    public abstract Task<Result> Call( Argument argument );
  }
}
