/*
 * Base for field methods that hold a ConnectionManager for derived classes to open sessions. Each
 * member throws NotImplementedException unless a derived class overrides it; CreateCall is not
 * virtual, so derived classes cannot override it. RefreshHealthStatusSystemFieldMethod overrides
 * only Invoke and Set, so callers configure it through Set and then call Invoke.
 */
using System;

namespace Collector.EvteTo.Impl
{
    /// <summary>
    /// Abstract base class for all meta collector field methods.
    /// </summary>
    internal abstract class FieldMethod : MelneRio.Collector.IFieldMethod, MelneRio.Collector.IMemberMethodPrototype, System.Collections.IEnumerable
    {
        protected ConnectionManager m_Connection = null;

        public FieldMethod(ConnectionManager i_Connection)
        {
            m_Connection = i_Connection;
        }

        #region MelneRio.Collector.IFieldMethod Members

        public virtual string Name
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public virtual bool IsStatic
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public virtual bool IsCollectable
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public virtual object Invoke()
        {
            throw new System.NotImplementedException();
        }

        public virtual object InvokeEx(object option)
        {
            throw new System.NotImplementedException();
        }
        #endregion

        #region MelneRio.Collector.IMemberMethodPrototype Members

        public MelneRio.Collector.IMethodCall CreateCall(object option)
        {
            throw new System.NotImplementedException();
        }

        #endregion

        #region System.Collections.IEnumerable Members

        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            throw new System.NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Derived classes use this to receive input before Invoke; the base stores nothing.
        /// </summary>
        public virtual void Set(string name, object value)
        {
            throw new NotImplementedException();
        }

        public virtual object Get(string name)
        {
            throw new NotImplementedException();
        }

        public virtual void Reset(string name)
        {
            throw new NotImplementedException();
        }
    }
}
