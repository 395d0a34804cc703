namespace Utilities.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml;

    public static class XmlHelper
    {
        /// <summary>
        /// Function return xml structures with viObjectNames from VI object ids
        /// </summary>
        /// <param name="ids">Array of object IDs</param>
        /// <returns>Xml Structure {root/id}</returns>
        public static string IDs2Xml(int[] ids)
        {
            // Null or empty input yields an empty string rather than an empty "<root></root>".
            var sb = new StringBuilder();
            if (ids != null && ids.Length > 0)
            {
                sb.Append("<root>");
                foreach (int id in ids)
                {
                    sb.Append(string.Format("<id>{0}</id>", id));
                }
                sb.Append("</root>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Function return array of viObjectNames from Xml structures
        /// </summary>
        /// <param name="xml">Xml Structure</param>
        /// <returns>Array of object IDs</returns>
        public static List<int> Xml2IDs(string xml)
        {
            var ids = new List<int>();
            // The literal "undefined" is treated the same as no input.
            if (!string.IsNullOrEmpty(xml) && xml != "undefined")
            {
                int id;
                // A bare number with no markup is accepted as a single ID, so "42" yields [42].
                if (int.TryParse(xml, out id))
                {
                    ids.Add(id);
                }
                else
                {
                    var textReader = new XmlTextReader(new StringReader(xml));
                    // DTDs are ignored and no resolver is set, so external entities in the input
                    // are never fetched.
                    textReader.DtdProcessing = DtdProcessing.Ignore;
                    textReader.XmlResolver = null;
                    XmlReader r = textReader;
                    while (!r.EOF)
                    {
                        // ReadElementContentAsString already moves the reader past the element;
                        // calling Read here as well would skip the next sibling id.
                        if (r.NodeType == XmlNodeType.Element && r.Name.Equals("id", StringComparison.InvariantCultureIgnoreCase))
                        {  //ReadElement.. moves to next element
                            string objectId = r.ReadElementContentAsString();
                            int intId = 0;
                            // An id whose text is not an integer is skipped without an error.
                            if (int.TryParse(objectId, out intId))
                            {
                                ids.Add(intId);
                            }
                        }
                        else
                        {
                            r.Read();
                        }
                    }
                }
            }

            return ids;
        }

        /// <summary>
        /// Append child text node to xml
        /// </summary>
        /// <param name="name">Name of child</param>
        /// <param name="value">Value of child</param>
        /// <param name="parentNode">Parent XmlNode</param>
        public static XmlNode AppendTextNode(string name, string value, XmlNode parentNode)
        {
            // parentNode must belong to a document; OwnerDocument is null for an XmlDocument
            // itself.
            XmlNode child = parentNode.AppendChild(parentNode.OwnerDocument.CreateElement(name));
            child.AppendChild(parentNode.OwnerDocument.CreateTextNode(value));
            return child;
        }

        public static XmlDocument CreateReporterXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("ReporterXml"));
            return doc;
        }
    }
}
