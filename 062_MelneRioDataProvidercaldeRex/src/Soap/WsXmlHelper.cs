using System;
using System.Xml;

namespace MelneRio.DataProvider.caldeRex.Soap
{
    /// <summary>
    /// Values in the forms of the WS-* schemas.
    /// </summary>
    public static class WsXmlHelper
    {
        /// <summary>
        /// An xsd:dateTime in UTC with milliseconds, e.g. 2024-05-01T10:00:00.000Z.
        /// </summary>
        public static string ToXmlDateTime(DateTime i_Time) =>
            XmlConvert.ToString(i_Time.ToUniversalTime(), "yyyy-MM-ddTHH:mm:ss.fffZ");
    }
}
