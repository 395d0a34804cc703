/*
 * Declares RTFPDFWriter, a class whose only member is an empty parameterless constructor.
 */
namespace ReportWriters
{
    using System;
    using Variant = System.Object;
    public class RTFPDFWriter
    {
       public RTFPDFWriter()
       {
           
       }
    }
}
