using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace Utilities
{
    public static class MsiNative
    {
        /// <summary>
        /// Zero is the value MSI functions return on success.
        /// </summary>
        public const int Success = 0; // ERROR_SUCCESS

        [DllImport(@"msi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern int MsiEnumRelatedProducts(
            string lpUpgradeCode, int dwReserved, int iProductIndex, StringBuilder lpProductBuf);

        /// <summary>
        /// This function can be used to iterate through related products that are installed.
        /// </summary>
        /// <param name="lpUpgradeCode">The upgrade code of the product.</param>
        /// <param name="iProductIndex">
        /// Zero based index specifying the related product instance to return. Related products are
        /// all products that have the specified upgrade code in their related products table.
        /// There is no required order to this index. 
        /// </param>
        /// <returns>
        /// Product code of the related product with the specifed upgrade code at the specified index.
        /// </returns>
        public static string EnumRelatedProducts(string lpUpgradeCode, int iProductIndex)
        {
            // A product code is a braced GUID of 38 characters. One more is needed for the
            // terminating null.
            StringBuilder lpProductBuf = new StringBuilder(39);
            int retval = MsiEnumRelatedProducts(lpUpgradeCode, 0, iProductIndex, lpProductBuf);
            if (retval != Success)
            {
                // Every non-success code throws, including the one that ends enumeration. Callers
                // stepping the index up from 0 must catch Win32Exception to stop.
                throw new Win32Exception(retval);
            }

            return lpProductBuf.ToString();
        }
    }
}
