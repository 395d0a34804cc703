/*
 * Members of a class share an id and a name; data members add a key flag, and method members an
 * asynchronous call.
 */
namespace MelneRio.Collector.Apus.Corps {
  public abstract class Member {
    public abstract uint Id { get; }
    public abstract string Name { get; }
  }

  public abstract class DataMember : Member {
    public abstract bool IsKey { get; }
  }

  public abstract class MethodMember : Member {
    public abstract System.Threading.Tasks.Task<Result> Call( Argument argument );
  }
}
