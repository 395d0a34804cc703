/*
 * Compares two arrays element by element with Equals; a length difference or any unequal pair
 * gives false.
 */
using System;

namespace Utilities
{
	public class ObjectComparer<T>
	{
		public static bool CompareArray( T[] A, T[] B )
		{
			if( A.Length != B.Length )
				return false;

			for( int i=0; i<A.Length; i++ )
			{
				if( !(A[i].Equals( B[i] )) )
					return false;
			}

			return true;
		}
	}
}
