/*
 * Builds a file logger from a LogConfig and lets callers assemble multi-line entries that are
 * logged as one message at one level. Info, Warn and Error each start a node chain that owns one
 * Core. The chain fills the Core with a level, a header and indented lines, then hands it to
 * Commit or CommitAsync. Those two pass the private ILogger to the Core for writing.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Log;

using System.IO;
using System.Text;
using Microsoft.Extensions.Logging;
using Serilog.Events;
using Serilog.Extensions.Logging;
using Serilog.Formatting.Display;
using Cyleno.StructuredLogging;

internal partial class Log
{
    private readonly int _logWidth;

    private readonly ILogger _logger;

    public Log( LogConfig config )
    {
        ArgumentNullException.ThrowIfNull( config, nameof( config ) );

        _logWidth = config.LogWidth ?? Defaults.LogWidth;

        var filePath = Path.Combine( config.Path, $"{config.Name}.log" );

        // The minimum level comes from the config while the file sink accepts Verbose, so
        // filtering happens at the logger. Records are prefixed with a timestamp and a
        // three-letter uppercase level.
        Cyleno.StructuredLogging.LogProvider.SetConfig( filePath, cfg => cfg.MinimumLevel.Is( LogTools.ConvertLevel( config.Level ) )
            .WriteTo.RollingFile( filePath,
                LogEventLevel.Verbose,
                config.FileSizeLimitBytes,
                config.FilesCountLimit,
                config.ArchivesCountLimit,
                Encoding.UTF8,
                new MessageTemplateTextFormatter( "{Timestamp:dd.MM.yy HH:mm:ss} [{Level:u3}]: {Message:l}{NewLine:l}{Exception:l}", null ) ) );

        var logger = Cyleno.StructuredLogging.LogProvider.GetLogger( null, filePath, 1 );
        var factory = new SerilogLoggerFactory( logger );

        _logger = factory.CreateLogger( null! );

        Cyleno.StructuredLogging.LogProvider.LogStartInfo( logger, null );
        // The config is rendered by LogConfig.ToString, one setting per line.
        logger.Information( "Log config:\n{config}", config );
    }


    /// <summary>
    /// Core sizes a header entry as Width minus the level width, e.g. 80 - 24 = 56 for Info and 80
    /// - 25 = 55 for Error.
    /// </summary>
    protected int Width => _logWidth;

    protected int InfoWidth => Defaults.InfoWidth;

    protected int WarnWidth => Defaults.WarnWidth;

    protected int ErrorWidth => Defaults.ErrorWidth;


    protected Core CreateCore() => new( this );

    protected void Commit( Core core ) => core.Flush( _logger );

    protected Task CommitAsync( Core core, CancellationToken cancellation ) => core.FlushAsync( _logger, cancellation );

    /// <summary>
    /// Without a header this returns the level node, whose Header must be called before lines or
    /// Commit are reachable; the header overloads do that step here.
    /// </summary>
    public node.Info Info() => new imp.Info( this );

    public node.Body Info( string header ) => new imp.Info( this ).Header( header );

    public node.Warn Warn() => new imp.Warn( this );

    public node.Body Warn( string header ) => new imp.Warn( this ).Header( header );

    public node.Error Error() => new imp.Error( this );

    public node.Body Error( string header ) => new imp.Error( this ).Header( header );


    public abstract class Format
    {
        public abstract string Entry( string left, string right );
    }


    /// <summary>
    /// Mutable state of one entry, shared by every node of its chain. Nothing resets it after a
    /// flush, so committing again writes the same message again.
    /// </summary>
    protected class Core
    {
        private const char _IndentChar = ' ';

        private const int _IndentWidth = 2;

        private const int _IndentDefault = 1;

        private static readonly Action<ILogger, string> _Info =
            ( logger, message ) => logger.Information( message );

        private static readonly Action<ILogger, string> _Warn =
            ( logger, message ) => logger.Warning( message );

        private static readonly Action<ILogger, string> _Error =
            ( logger, message ) => logger.Error( message );


        private readonly Log _Log;

        /// <summary>
        /// Null until SetInfo, SetWarn or SetError runs; Flush and FlushAsync invoke it unchecked,
        /// so a null here throws NullReferenceException.
        /// </summary>
        private Action<ILogger, string>? _Action;

        private int _HeaderWidth;

        private string _Message;

        private int _Indent;

        private TaskScheduler? _Scheduler;

        public Core( Log log )
        {
            _Log = log;
            _Indent = _IndentDefault;
        }


        private Action<ILogger, string> CheckLevel( Action<ILogger, string> action ) => action;

        private string CheckHeader( string caption ) => caption;


        private void SetLevel( Action<ILogger, string> action, int width )
        {
            _Action = CheckLevel( action );
            _HeaderWidth = _Log.Width - width;
        }


        public int HeaderWidth => _HeaderWidth;

        /// <summary>
        /// At depth 1 and width 80 this is 78, so the two-space indent plus the text fills exactly
        /// 80; each extra depth takes two more characters.
        /// </summary>
        public int LineWidth => _Log.Width - ( _Indent * _IndentWidth );


        public string Entry( int width, string left, string right ) =>
            ( left, right ).Entry( width, '.' );


        public void SetInfo() => SetLevel( _Info, _Log.InfoWidth );

        public void SetWarn() => SetLevel( _Warn, _Log.WarnWidth );

        public void SetError() => SetLevel( _Error, _Log.ErrorWidth );


        /// <summary>
        /// Replaces the message instead of appending, so any line written before it is lost.
        /// </summary>
        public void WriteHeader( string text ) => _Message = CheckHeader( text );


        public void Indent( int times ) => _Indent += times;

        /// <summary>
        /// Depth never drops below 1: depth 3 outdented by 1 gives 2, and by 2 or by 5 gives 1.
        /// </summary>
        public void Outdent( int times )
        {
            if ( Convert.ToInt32( _Indent - times ) <= _IndentDefault )
            {
                _Indent = _IndentDefault;
                return;
            }

            _Indent -= times;
        }


        public void WriteLine( string text )
        {
            _Message += Environment.NewLine;
            _Message += new string( _IndentChar, Convert.ToInt32( _Indent * _IndentWidth ) );
            _Message += text;
        }


        public void SetScheduler( TaskScheduler? scheduler )
            => _Scheduler = scheduler;


        public void Commit() => _Log.Commit( this );

        public void Flush( ILogger logger )
            => _Action!( logger, _Message );

        public Task CommitAsync( CancellationToken cancellation )
            => _Log.CommitAsync( this, cancellation );

        /// <summary>
        /// Uses the default scheduler when none was set. The token only prevents a start that has
        /// not happened yet, and the lambda reads _Action and _Message when it runs, not when it is
        /// queued.
        /// </summary>
        public Task FlushAsync( ILogger logger, CancellationToken cancellation )
        {
            return Task.Factory.StartNew( () => _Action!( logger, _Message ), cancellation,
                TaskCreationOptions.None, _Scheduler ?? TaskScheduler.Default );
        }
    }


    private static class Defaults
    {
        public const int LogWidth = 80;

        public const int InfoWidth = 24;

        public const int WarnWidth = 24;

        public const int ErrorWidth = 25;
    }
}
