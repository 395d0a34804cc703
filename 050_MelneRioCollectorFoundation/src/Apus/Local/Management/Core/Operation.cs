/*
 * Holds an optional context map and timeout for an operation. Each setter passes the new value,
 * the current value and the property name through the inherited Check and stores its result.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Management.Core;

using ObjMap = Dictionary<string, object>;

internal class Operation: InstanceCore
{
    protected ObjMap? _Context;
    protected TimeSpan? _Timeout;

    public Operation() {}


    // Properties

    public ObjMap? Context => _Context;

    public TimeSpan? Timeout => _Timeout;


    // Setters

    public void SetContext( ObjMap value )
        => _Context = Check( value, _Context, nameof( Context ) );

    public void SetTimeout( TimeSpan value )
        => _Timeout = Check( value, _Timeout, nameof( Timeout ) );
}
