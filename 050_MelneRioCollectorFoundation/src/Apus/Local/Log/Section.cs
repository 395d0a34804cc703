/*
 * Declares, as generic interfaces, what each stage of the entry chain offers. The type argument is
 * the stage a call returns, which is how one stage leads to the next.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Local.Log;

internal partial class Log
{
    public static class section  // Interfaces implemented by the node classes
    {
        /// <summary>
        /// Info, Warn and Error implement the three header interfaces with Body as the returned
        /// stage.
        /// </summary>
        public interface Info<Node>
            where
                Node: Log.node.Node
        {
            Node Header( string header );

            Node Header( string left, string right );

            Node Header( string action, TimeSpan span );
        }

        public interface Warn<Node>
            where
                Node: Log.node.Node
        {
            Node Header( string header );

            Node Header( string left, string right );
        }

        public interface Error<Node>
            where
                Node: Log.node.Node
        {
            Node Header( string header );

            Node Header( string left, string right );
        }


        /// <summary>
        /// Implemented by Body with Body itself as the type argument, so these calls can repeat.
        /// </summary>
        public interface Body<Node>
            where
                Node: Log.node.Node
        {
            Node Indent();

            Node Indent( ushort count );

            Node Outdent();

            Node Outdent( ushort count );

            Node Line( string line );

            Node Line( string left, string right );
        }

        public interface Columns<Node>
            where
                Node: Log.node.Node
        {
            Node Columns();

            Node Columns( float ratio );
        }

        /// <summary>
        /// Implemented by Columns: its members fill the left cell and return the stage that takes
        /// the right one.
        /// </summary>
        public interface Right<Node>
            where
                Node: Log.node.Node
        {
            Node Left();

            Node Left( string text );

            Node Left( string left, string right );
        }

        /// <summary>
        /// Implemented by Left: its members fill the right cell and return to Body.
        /// </summary>
        public interface Left<Node>
            where
                Node: Log.node.Node
        {
            Node Right();

            Node Right( string text );

            Node Right( string left, string right );
        }

        /// <summary>
        /// Ends a chain synchronously, while AsyncCommit returns a Task for the write.
        /// </summary>
        public interface Commit
        {
            void Commit();
        }

        public interface Async<Node>
            where
                Node: Log.node.Node
        {
            Node Async();

            Node Async( TaskScheduler scheduler );
        }

        public interface AsyncCommit
        {
            Task Commit();

            Task Commit( CancellationToken cancellation );
        }
    }
}
