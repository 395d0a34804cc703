/*
 * Exposes a collection to index-based sorting: elements are compared and swapped by position,
 * within the LowerBound and UpperBound indexes.
 */
namespace Utilities
{
    public interface ISortByIndex
    {
        #region methods
        int CompareByIndex(int idx1, int idx2);
        void SwapByIndex(int idx1, int idx2);
        #endregion

        #region properties
        int LowerBound
        {
            get;
        }
        int UpperBound
        {
            get;
        }
        #endregion
    }
}
