/*
 * A single method that takes a URL and returns its content as a string.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("4BC357FF-26B3-402e-BFE0-252DDA535DD3")]
    public interface IHttpsHelper
    {
        #region Methods
        string LoadText(string i_Url);
        #endregion
    }
}
