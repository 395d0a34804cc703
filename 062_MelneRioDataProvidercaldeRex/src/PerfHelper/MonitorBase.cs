/*
 * Runs a subclass's collectImpl on a System.Timers.Timer, allows one collection at a time, and
 * logs failures and slow runs. Dispose and the finalizer share disposeImpl, which unhooks and
 * stops the timer, waits for a running collection to end, and then releases the timer.
 */
using System.Diagnostics;
using System.Threading;
using System.Timers;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public abstract class MonitorBase : IDisposable
    {
        private readonly string m_Name;
        private System.Timers.Timer? m_CollectTimer;
        /// <summary>
        /// 1 while a collection runs and 0 otherwise; CompareExchange sets it and the finally block
        /// clears it.
        /// </summary>
        private volatile int m_Collecting;

        protected abstract void collectImpl();

        public MonitorBase( string i_Name, int i_UpdateIntervalMs, bool i_Enable )
        {
            m_Name = i_Name;
            m_CollectTimer = new System.Timers.Timer( i_UpdateIntervalMs );
            m_CollectTimer.Elapsed += onCollectTimer;
            // With i_Enable false the timer exists but does not fire until Enabled is set to true.
            m_CollectTimer.Enabled = i_Enable;
        } // end ctor

        ~MonitorBase()
        {
            disposeImpl();
        } // end dtor

        private void disposeImpl()
        {
            try
            {
                if( m_CollectTimer != null )
                {
                    m_CollectTimer.Elapsed -= onCollectTimer;
                    m_CollectTimer.Enabled = false;

                    // Waits for an in-progress collection to end, so the timer is not disposed
                    // while its callback is still running.
                    while( m_Collecting > 0 )
                    {
                        Thread.Sleep( 1 );
                    } // end while

                    m_CollectTimer.Dispose();
                    m_CollectTimer = null;
                } // end if
            }
            catch( Exception )
            {
            } // end catch
        } // end method disposeImpl

        /// <summary>
        /// Suppressing the finalizer means the same cleanup does not run a second time.
        /// </summary>
        public virtual void Dispose()
        {
            disposeImpl();
            GC.SuppressFinalize( this );
        } // end method Dispose

        public bool Enabled
        {
            get
            {
                return m_CollectTimer!.Enabled;
            } // end get
            set
            {
                m_CollectTimer!.Enabled = value;
            } // end set
        } // end prop Enabled

        private void onCollectTimer( object? i_Sender, ElapsedEventArgs i_Args )
        {
            // Overlapping ticks are dropped: if a previous collection still holds the flag, this
            // tick returns at once instead of queuing.
            if( Interlocked.CompareExchange( ref m_Collecting, 1, 0 ) == 1 )
            {
                return;
            } // end if

            try
            {
                Stopwatch cWatch = Stopwatch.StartNew();
                collectImpl();
                cWatch.Stop();

                // Runs longer than 10 000 ms are reported in whole seconds, so 12 700 ms is logged
                // as 12 sec.
                if( cWatch.ElapsedMilliseconds > 10000 )
                {
                    Log.Instance.Warning( $"[Monitor:{m_Name}] collection was too long - {cWatch.ElapsedMilliseconds / 1000} sec" );
                } // end if
            }
            catch( Exception cException )
            {
                Log.Instance.Error( cException, "[Monitor:" + m_Name + "] Failed to update" );
            }
            finally
            {
                // Only reached after this tick took the flag, so the counter returns to 0.
                Interlocked.Decrement( ref m_Collecting );
            } // end try-finally
        } // end method onCollectTimer
    } // end class MonitorBase
} // end namespace
