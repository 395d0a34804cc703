/*
 * Serializes audit value changes into an XML fragment with no declaration, rooted at
 * changes/object, with one property element per change. Named changes carry new and old values.
 * Array changes nest one object element per item and recurse into that item's own changes. Any
 * failure is logged and yields an empty string instead of throwing.
 */
using System.Text;
using System.Xml;
using Utilities;
using Audiit = MelneRio.Audit.Audit;

namespace MelneRio.SettingsTool;

/// <summary>
/// Formats Audit.IValueChange to an XML as expected by CylenoArchive
/// </summary>
public static class AuditChangeXmlFormater
{
    public static string ToXml(IEnumerable<Audiit.NamedValueChange>? changes)
    {
        try
        {
            var stringBuilder = new StringBuilder();
            var xmlWriterSettings = new XmlWriterSettings { OmitXmlDeclaration = true };
            using (var writer = XmlWriter.Create(stringBuilder, xmlWriterSettings))
            {
                writer.WriteStartElement("changes");
                writer.WriteStartElement("object");
                // A null collection still produces the empty wrapper, <changes><object
                // /></changes>.
                if (changes is not null)
                {
                    foreach (var change in changes)
                        AddValueChangesToXmlMessage(writer, change);
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return stringBuilder.ToString();
        }
        catch (Exception ex)
        {
            BaseLog.WriteError("Unable to serialize IValueChangeCollection to XML.", ex);
            return string.Empty;
        }
    }

    /// <summary>
    /// Change kinds other than named and array changes are skipped silently. Example: name Port,
    /// type int, new 80, old 8080 gives &lt;property internal="Port"
    /// type="int"&gt;&lt;new&gt;80&lt;/new&gt;&lt;old&gt;8080&lt;/old&gt;&lt;/property&gt;. When
    /// isPrivate is set, both values are written as ***.
    /// </summary>
    private static void AddValueChangesToXmlMessage(XmlWriter xml, Audiit.IValueChange itemChange)
    {
        if (itemChange is Audiit.NamedValueChange namedValueChange)
        {
            xml.WriteStartElement("property");
            xml.WriteAttributeString("internal", namedValueChange.name);
            xml.WriteAttributeString("type", namedValueChange.valueType);
            xml.WriteStartElement("new");
            xml.WriteValue(namedValueChange.isPrivate ? "***" : namedValueChange.newValue);
            xml.WriteEndElement();
            xml.WriteStartElement("old");
            xml.WriteValue(namedValueChange.isPrivate ? "***" : namedValueChange.oldValue);
            xml.WriteEndElement();
            xml.WriteEndElement();
        }
        else if (itemChange is Audiit.ArrayValueChange arrayValueChange)
        {
            xml.WriteStartElement("property");
            xml.WriteAttributeString("internal", arrayValueChange.name);
            xml.WriteAttributeString("type", "array");
            foreach (var item in arrayValueChange.items)
            {
                xml.WriteStartElement("object");
                foreach (var attribute in item.attributes)
                    xml.WriteAttributeString(attribute.Key, attribute.Value);
                // All attributes, changeType included, must be written before the nested property
                // elements, because an XmlWriter cannot add attributes after an element has
                // content.
                xml.WriteAttributeString("changeType", $"{item.changeType}");
                foreach (var itemChangeItem in item.changes)
                    AddValueChangesToXmlMessage(xml, itemChangeItem);
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }
    }
}
