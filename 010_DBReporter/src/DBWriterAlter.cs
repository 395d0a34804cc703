/*
 * Declares a class whose only constructor does nothing.
 */
using Cyleno.StructuredLogging;
using DBReporter.DataObjects;


namespace DBReporter
{
    public class DBWriterAlter
    {
        public DBWriterAlter()
        {

        }
    }
}
