/*
 * InvalidResponceException adds nothing to the base Exception and carries no message.
 */
using System;

namespace MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap
{
    public class InvalidResponceException : Exception
    {
        public InvalidResponceException()
        {
        }
    }
}
