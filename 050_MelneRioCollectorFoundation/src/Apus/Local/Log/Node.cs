/*
 * Implements the fluent chain that assembles one log entry. Log.Info, Warn or Error creates a
 * level node with a fresh Core; its Header picks the level, writes the header and returns a Body.
 * On the Body, lines, indentation and column rows are added before Commit or Async().Commit writes
 * the result. Every node built from another shares that node's Core, so each step only mutates the
 * common state and the returned type decides which calls come next. Columns, Left and Right split
 * one line into two aligned cells.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Local.Log;

internal partial class Log
{
    /// <summary>
    /// Public abstract stages of the chain; the imp classes supply their bodies.
    /// </summary>
    public static class node
    {
        // === Nodes ========

        public abstract class Node
        {
            private readonly Core _Core;

            /// <summary>
            /// Private so a Core only comes from Log.CreateCore or from an existing node.
            /// </summary>
            private Node( Core core ) => _Core = core;

            protected Node( Log log ) : this( log.CreateCore() ) {}
            /// <summary>
            /// Passing a node shares its Core, which is how each stage continues the same entry.
            /// </summary>
            protected Node( Node node ) : this( node._Core ) {}


            // properties

            protected int LineWidth => _Core.LineWidth;


            // Set level

            protected N SetInfo<N>( N node ) where N: Node
            {
                // Each level helper sets the level on the shared Core and returns the given node,
                // which is the next stage the caller sees.
                _Core.SetInfo();
                return node;
            }

            protected N SetInfo<N>( N node, string line ) where N: Node
            {
                _Core.SetInfo();
                _Core.WriteHeader( line );
                return node;
            }

            protected N SetWarn<N>( N node ) where N: Node
            {
                _Core.SetWarn();
                return node;
            }

            protected N SetWarn<N>( N node, string line ) where N: Node
            {
                _Core.SetWarn();
                _Core.WriteHeader( line );
                return node;
            }

            protected N SetError<N>( N node ) where N: Node
            {
                _Core.SetError();
                return node;
            }

            protected N SetError<N>( N node, string line ) where N: Node
            {
                _Core.SetError();
                _Core.WriteHeader( line );
                return node;
            }

            protected N SetInfo<N>( N node, string left, string right ) where N: Node
            {
                _Core.SetInfo();
                // A two-part header is padded to HeaderWidth, e.g. Info at width 80: ("Collect",
                // "done") gets 56 - 7 - 4 - 2 = 43 dots.
                _Core.WriteHeader( _Core.Entry( _Core.HeaderWidth, left, right ) );
                return node;
            }

            protected N SetWarn<N>( N node, string left, string right ) where N: Node
            {
                _Core.SetWarn();
                _Core.WriteHeader( _Core.Entry( _Core.HeaderWidth, left, right ) );
                return node;
            }

            protected N SetError<N>( N node, string left, string right ) where N: Node
            {
                _Core.SetError();
                _Core.WriteHeader( _Core.Entry( _Core.HeaderWidth, left, right ) );
                return node;
            }


            // Body
            protected N SetIndent<N>( N node, int times ) where N: Node
            {
                // Indent has no upper bound; only Outdent clamps.
                _Core.Indent( times );
                return node;
            }

            protected N SetOutdent<N>( N node, int times ) where N: Node
            {
                _Core.Outdent( times );
                return node;
            }

            protected N WriteLine<N>( N node, string line ) where N: Node
            {
                _Core.WriteLine( line );
                return node;
            }

            protected N WriteLine<N>( N node, string left, string right ) where N: Node
            {
                // Body entries use LineWidth, so deeper indents give shorter entries; at depth 2
                // and width 80 the entry is 76 wide.
                _Core.WriteLine( _Core.Entry( _Core.LineWidth, left, right ) );
                return node;
            }


            protected N SetScheduler<N>( N node, TaskScheduler scheduler ) where N: Node
            {
                _Core.SetScheduler( scheduler );
                return node;
            }

            /// <summary>
            /// DoCommit writes synchronously; DoCommitAsync runs the write on the scheduler stored
            /// by SetScheduler.
            /// </summary>
            protected void DoCommit() => _Core.Commit();

            protected Task DoCommitAsync( CancellationToken cancellation ) => _Core.CommitAsync( cancellation );
        }


        /// <summary>
        /// Level node for info; only Header is offered, so a header, and with it the level, is set
        /// before any line or commit.
        /// </summary>
        public abstract class Info: Node, section.Info<Body>
        {
            public new abstract Body Header( string header );

            public new abstract Body Header( string left, string right );

            public new abstract Body Header( string action, TimeSpan span );

            protected Info( Log log ) : base( log ) {}
        }

        /// <summary>
        /// Unlike Info and Error, it has no duration header.
        /// </summary>
        public abstract class Warn: Node, section.Warn<Body>
        {
            public new abstract Body Header( string header );

            public new abstract Body Header( string left, string right );

            protected Warn( Log log ) : base( log ) {}
        }

        public abstract class Error: Node, section.Error<Body>
        {
            public new abstract Body Header( string header );

            public new abstract Body Header( string left, string right );

            public new abstract Body Header( string action, TimeSpan span );

            protected Error( Log log ) : base( log ) {}
        }


        /// <summary>
        /// Main stage: its members return a Body for further calls, Columns to start a two-column
        /// row, or Async to commit on a task; Commit ends the chain.
        /// </summary>
        public abstract class Body: Node,
            section.Body<Body>, section.Columns<Columns>, section.Commit, section.Async<Async>
        {
            public new abstract Body Indent();

            public new abstract Body Indent( ushort times );

            public new abstract Body Outdent();

            public new abstract Body Outdent( ushort times );

            public new abstract Body Line( string line );

            public new abstract Body Line( string left, string right );

            public new abstract Body Line( string left, TimeSpan span );

            public new abstract Columns Columns();

            public new abstract Columns Columns( float ratio );

            public new abstract void Commit();

            public new abstract Async Async();

            public new abstract Async Async( TaskScheduler scheduler );

            protected Body( Node node ) : base( node ) {}
        }

        /// <summary>
        /// Only commits; since it shares the Core, nothing else can be added after Async.
        /// </summary>
        public abstract class Async: Node, section.AsyncCommit
        {
            public new abstract Task Commit();

            public new abstract Task Commit( CancellationToken cancellation );

            protected Async( Node node ) : base( node ) {}
        }


        /// <summary>
        /// First step of a column row; its Left overloads fill the left cell and return the Left
        /// stage.
        /// </summary>
        public abstract class Columns: Node, section.Right<Left>
        {
            public new abstract Left Left();

            public new abstract Left Left( string text );

            public new abstract Left Left( string left, string right );

            protected Columns( Node node ) : base( node ) {}
        }

        /// <summary>
        /// Second step; Right fills the right cell and writes the completed row as one body line.
        /// </summary>
        public abstract class Left: Node, section.Left<Body>
        {
            public new abstract Body Right();

            public new abstract Body Right( string text );

            public new abstract Body Right( string left, string right );

            protected Left( Node node ) : base( node ) {}
        }
    }


    // === Implementation =======

    private static class imp
    {
        #region Info

        /// <summary>
        /// Header methods build the Body first and then let SetInfo fill the shared Core.
        /// </summary>
        public class Info: node.Info
        {
            public Info( Log log ) : base( log ) {}

            public override node.Body Header( string header ) => SetInfo( new Body( this ), header );

            public override node.Body Header( string left, string right ) => SetInfo( new Body( this ), left, right );

            /// <summary>
            /// Whole seconds then milliseconds; TotalSeconds is truncated, so 1.6 s prints
            /// as "1.600 sec".
            /// </summary>
            public override node.Body Header( string action, TimeSpan span ) =>
                SetInfo( new Body( this ), action, $"{Convert.ToUInt64( Math.Truncate( span.TotalSeconds ) )}.{span.Milliseconds:000} sec" );
        }

        #endregion

        #region Warn

        public class Warn: node.Warn
        {
            public Warn( Log log ) : base( log ) {}

            public override node.Body Header( string header ) => SetWarn( new Body( this ), header );

            public override node.Body Header( string left, string right ) => SetWarn( new Body( this ), left, right );
        }

        #endregion

        #region Error

        public class Error: node.Error
        {
            public Error( Log log ) : base( log ) {}

            public override node.Body Header( string header ) => SetError( new Body( this ), header );

            public override node.Body Header( string left, string right ) => SetError( new Body( this ), left, right );

            /// <summary>
            /// Same seconds format as the Info duration header.
            /// </summary>
            public override node.Body Header( string action, TimeSpan span ) => SetError( new Body( this ), action,
                $"{Convert.ToUInt64( Math.Truncate( span.TotalSeconds ) )}.{span.Milliseconds:000} sec" );
        }

        #endregion


        #region Body

        /// <summary>
        /// Line, Indent and Outdent return this same instance; Columns and Async move to a new
        /// stage that shares the Core.
        /// </summary>
        private class Body: node.Body
        {
            public Body( node.Node node ) : base( node ) {}


            public override node.Body Indent() => SetIndent( this, 1 );

            public override node.Body Indent( ushort times ) => SetIndent( this, times );

            public override node.Body Outdent() => SetOutdent( this, 1 );

            public override node.Body Outdent( ushort times ) => SetOutdent( this, times );


            public override node.Body Line( string line ) => WriteLine( this, line );

            public override node.Body Line( string left, string right )
                => WriteLine( this, left, right );

            /// <summary>
            /// Duration in the form of LogTools.Sec, e.g. 61.25 s as "61.250 sec".
            /// </summary>
            public override node.Body Line( string left, TimeSpan span )
                => WriteLine( this, left, $"{Convert.ToUInt64( Math.Truncate( span.TotalSeconds ) )}.{span.Milliseconds:000} sec" );


            /// <summary>
            /// Ratio 1 splits the width about evenly between the cells.
            /// </summary>
            public override node.Columns Columns() => Columns( 1f );

            public override node.Columns Columns( float ratio ) => new Columns( this, ratio );


            /// <summary>
            /// Synchronous write through the Log's ILogger at the level chosen by the header.
            /// </summary>
            public override void Commit() => DoCommit();


            /// <summary>
            /// Stores the default scheduler explicitly; Core would also fall back to it if none
            /// were set.
            /// </summary>
            public override node.Async Async() => SetScheduler( new Async( this ), TaskScheduler.Default );

            public override node.Async Async( TaskScheduler scheduler ) => SetScheduler( new Async( this ), scheduler );
        }

        #endregion


        #region Async

        private class Async: node.Async
        {
            public Async( node.Node node ) : base( node ) {}

            /// <summary>
            /// The returned task completes when the level action has run on the stored scheduler.
            /// </summary>
            public override Task Commit() => DoCommitAsync( CancellationToken.None );

            public override Task Commit( CancellationToken cancellation ) => DoCommitAsync( cancellation );
        }

        #endregion


        #region Columns

        /// <summary>
        /// Precomputes both cell widths; a row is the left cell, " | " and the right cell,
        /// totalling LineWidth.
        /// </summary>
        private class Columns: node.Columns
        {
            private readonly int _Left;

            private readonly int _Right;

            public Columns( node.Node node, float ratio ) : base( node )
            {
                // The 3 is the " | " separator and ratio is left to right. E.g. LineWidth 78:
                // ratio 1 gives right 75 / 2 = 37.5, cut to 37, and left 38; ratio 2 gives 25 and
                // 50. Ratio 0 gives the right cell all 75 and the left none.
                _Right = (int)( ( LineWidth - 3 ) / ( ratio + 1f ) );
                _Left = LineWidth - 3 - _Right;
            }

            /// <summary>
            /// A blank left cell keeps the right cell aligned with other rows.
            /// </summary>
            public override node.Left Left() =>
                new imp.Left( this, _Right, new string( ' ', Convert.ToInt32( _Left ) ) );

            /// <summary>
            /// Text longer than the left cell gets no padding and is written as it is.
            /// </summary>
            public override node.Left Left( string text ) =>
                new imp.Left( this, _Right, $"{text}{new string( ' ', Convert.ToInt32( Math.Max( 0, _Left - text.Length ) ) )}" );

            /// <summary>
            /// Entry adds no padding past its width, so a pair too long for the left cell pushes
            /// the separator right.
            /// </summary>
            public override node.Left Left( string left, string right ) =>
                new imp.Left( this, _Right, ( left, right ).Entry( _Left, '.' ) );
        }

        #endregion

        #region Left

        /// <summary>
        /// Carries the finished left cell and the right width into the last step of the row.
        /// </summary>
        private class Left: node.Left
        {
            private readonly int  _Width;

            private readonly string _Line;

            public Left( node.Node node, int width, string line ) : base( node )
            {
                _Width = width;
                _Line = line;
            }

            /// <summary>
            /// With no right text the row ends at the separator.
            /// </summary>
            public override node.Body Right() => WriteLine( new Body( this ), $"{_Line} |" );

            public override node.Body Right( string text ) => WriteLine( new Body( this ), $"{_Line} | {text}" );

            /// <summary>
            /// The pair is filled to the right cell's width, so together with the left cell the row
            /// spans LineWidth.
            /// </summary>
            public override node.Body Right( string left, string right ) => WriteLine( new Body( this ),
                $"{_Line} | {( left, right ).Entry( _Width, '.' )}" );
        }

        #endregion
    }
}
