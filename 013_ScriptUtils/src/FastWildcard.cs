/*
 * Matches text against a wildcard mask ignoring case: '?' takes one character, '*' any run
 * including none, and '\' makes the next mask character literal. A star is handled by recursion on
 * cloned enumerators, retrying the rest of the mask from each input position.
 */
using System;

namespace ScriptUtils
{
    public static class FastWildcard
    {
        public static bool CompareWildcard(string input, string mask)
        {
            mask = mask.ToLower();
            input = input.ToLower();
            CharEnumerator ie = input.GetEnumerator(), me = mask.GetEnumerator();
            return CompareWildcardInternal(ie, me);
        }

        private static bool CompareWildcardInternal(CharEnumerator ie, CharEnumerator me)
        {
            //
            while (me.MoveNext())
            {
                switch (me.Current)
                {
                    case '?':
                        if (!ie.MoveNext()) return false;
                        break;
                    case '*':
                        do
                        {
                            // Clones keep both positions, so the first try lets the star match
                            // nothing; "a*c" against "abc" then succeeds after consuming "b".
                            CharEnumerator ies = (CharEnumerator)ie.Clone();
                            CharEnumerator mes = (CharEnumerator)me.Clone();
                            if (CompareWildcardInternal(ies, mes)) return true;
                        } while (ie.MoveNext());
                        return false;
                    case '\\':
                        // A mask ending in a lone backslash never matches.
                        if (!me.MoveNext()) return false;
                        if (!ie.MoveNext() || ie.Current != me.Current) return false;
                        break;
                    default:
                        if (!ie.MoveNext() || ie.Current != me.Current) return false;
                        break;
                }
            }
            // A match also requires the input to be used up.
            return !ie.MoveNext();
        }
    }
}
