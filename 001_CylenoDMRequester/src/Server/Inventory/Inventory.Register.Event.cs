/*
 * Base type for register notifications. Modified exposes the old and new values as object through
 * abstract getters that typed subclasses implement.
 */
namespace Cyleno.DM.Requester.Server.Inventory;

internal abstract class RegisterEvent
{
    #region Protected
    protected RegisterEvent()
    {
    }
    #endregion
    #region Nested
    public abstract class Modified
        :
        RegisterEvent
    {
        #region Protected
        protected Modified() { }
        #endregion
        #region Abstract
        /// <summary>
        /// Subclasses box their typed Old and New values here.
        /// </summary>
        protected abstract object GetOld();
        protected abstract object GetNew();
        #endregion
        #region Properties
        public object Old => GetOld();
        public object New => GetNew();
        #endregion
    }
    #endregion
}
