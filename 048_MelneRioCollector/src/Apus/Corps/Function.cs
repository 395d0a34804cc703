/*
 * Pairs a fixed id and name with asynchronous calls that take an Argument, with or without a
 * cancellation token, and with GetOutline, which supplies an Argument for this function.
 */
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Apus.Corps {
  public abstract class Function {
    protected readonly uint Id_;
    protected readonly string Name_;

    public Function( uint id, string name ) {
      this.Id_ = id;
      this.Name_ = name;
    }

    public uint Id { get { return this.Id_; } }
    public string Name { get { return this.Name_; } }

    public abstract Task<Result> Call( Argument argument );
    public abstract Task<Result> Call( CancellationToken cancellation, Argument argument );
    public abstract Argument GetOutline();
  }
}
