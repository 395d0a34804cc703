/*
 * Converts between LINQ to XML documents and DOM documents by streaming one through a reader into
 * the other. Each reader is disposed once loading ends.
 */
using System.Xml;
using System.Xml.Linq;

namespace DBReporter.RS.Microsoft;

public static class DocumentExtensions
{
    public static XmlDocument ToXmlDocument(this XDocument xDocument)
    {
        var xmlDocument = new XmlDocument();
        using (var xmlReader = xDocument.CreateReader())
        {
            xmlDocument.Load(xmlReader);
        }
        return xmlDocument;
    }

    public static XDocument ToXDocument(this XmlDocument xmlDocument)
    {
        using (var nodeReader = new XmlNodeReader(xmlDocument))
        {
            // Positions the reader on the first content node before XDocument.Load reads from it.
            nodeReader.MoveToContent();
            return XDocument.Load(nodeReader);
        }
    }
}
