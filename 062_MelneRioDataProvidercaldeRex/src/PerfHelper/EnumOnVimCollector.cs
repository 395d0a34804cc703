/*
 * Walks the results of a server-side collector one item at a time and fetches them a page at a
 * time. A subclass supplies readNext to pull the next page, and moveNext and _current expose a
 * cursor over that page. Each instance owns one collector, which is destroyed on the server when
 * the enumerator is disposed or finalized.
 */
using System;
using System.Runtime.InteropServices;

using Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    [ComVisible(false),
    ClassInterface(ClassInterfaceType.None)]
    public abstract class EnumOnVimCollector<T> : IDisposable
    {
        protected ServiceImpl m_Service;
        protected Connection m_Connection;
        protected ManagedObjectReference m_VimCollector;
        /// <summary>
        /// Last page returned by readNext. It is null before the first moveNext and after a failed
        /// read, and in both cases _current throws InvalidOperationException.
        /// </summary>
        private T[] m_CurrentPage;
        /// <summary>
        /// Index into m_CurrentPage, reset to 0 whenever a new page is read.
        /// </summary>
        private int m_CurrentPosition;
        //==============================================================================================
        protected abstract T[] readNext();
        //----------------------------------------------------------------------------------------------
        protected EnumOnVimCollector(ServiceImpl i_Service,
            Connection i_Connnection, ManagedObjectReference i_VimCollector)
        {
            this.m_Service = i_Service;
            this.m_Connection = i_Connnection;
            this.m_VimCollector = i_VimCollector;
        }
        //----------------------------------------------------------------------------------------------
        public void Dispose()
        {
            this.disposeImpl();
            GC.SuppressFinalize(this);
        }
        //----------------------------------------------------------------------------------------------
        private void disposeImpl()
        {
            // m_Service doubles as the disposed flag, so a second Dispose, or the finalizer after
            // Dispose, does nothing.
            if (this.m_Service == null)
                return;
            // Errors from destroying the collector are swallowed, so disposal, including from the
            // finalizer, never throws.
            try
            {
                this.m_Connection.SoapService.DestroyCollector(this.m_VimCollector);
            }
            catch { }
            this.m_Service = null;
            this.m_VimCollector = null;
        }
        //----------------------------------------------------------------------------------------------
        ~EnumOnVimCollector()
        {
            this.disposeImpl();
        }
        //----------------------------------------------------------------------------------------------
        protected T _current
        {
            get
            {
                if (m_CurrentPage == null)
                    throw new InvalidOperationException();
                return m_CurrentPage[m_CurrentPosition];
            }
        }
        //----------------------------------------------------------------------------------------------
        protected bool moveNext()
        {
            // Stays on the current page while items remain. With a page of 3, positions 0→1→2 need
            // no server call, and the fourth call reads a new page.
            if (this.m_CurrentPage != null &&
                this.m_CurrentPosition < this.m_CurrentPage.Length - 1)
            {
                this.m_CurrentPosition++;
                return true;
            }
            this.m_CurrentPosition = 0;
            try
            {
                this.m_CurrentPage = this.readNext();
            }
            catch
            {
                // The page is cleared before rethrowing, so a stale item cannot be read after a
                // failed fetch.
                m_CurrentPage = null;
                throw;
            }
            // A null or empty page ends enumeration with false. Otherwise position 0 already
            // points at the new page's first item.
            return (this.m_CurrentPage != null && this.m_CurrentPage.Length > 0);
        }
    }
}
