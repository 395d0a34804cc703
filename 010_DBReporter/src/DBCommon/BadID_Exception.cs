/*
 * Exception whose message embeds the rejected integer ID, e.g. 42 gives "Bad ID: 42".
 */
using System;

namespace DBCommon
{
    public class BadID_Exception : Exception
    {
        private const string
            msgFormat = "Bad ID: {0}";

        public BadID_Exception(int id) :
            base(String.Format(msgFormat, id))
        { }
    }
}
