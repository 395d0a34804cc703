using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Cyleno.Reporter.ReportProcessing.Extensions;

/// <summary>
/// Lookup and serialization helpers for report definitions. The tag and attribute lookups below
/// compare the local name only, so an element matches whatever namespace it is in.
/// </summary>
public static class XmlCustomExtensions
{
    /// <summary>
    ///     Select all instances of <see cref="XAttribute"/> for <see cref="XContainer"/>.
    /// </summary>
    /// <param name="source">An instance of <see cref="XContainer"/>.</param>
    /// <returns>A <see cref="IEnumerable{T}"/>.</returns>
    public static IEnumerable<XAttribute> AllAttributes(this XContainer source)
    {
        // An element contributes its own attributes as well as those below it. Any other
        // container, such as a document, yields the attributes of every element beneath it, and
        // for a document that includes the root.
        return (source as XElement)?.DescendantsAndSelf().SelectMany(e => e.Attributes()) ?? source.Descendants().SelectMany(e => e.Attributes());
    }

    /// <summary>
    ///     Select all namespace declarations for <see cref="XContainer"/>.
    /// </summary>
    /// <param name="source">An instance of <see cref="XContainer"/>.</param>
    /// <returns>A <see cref="IEnumerable{T}"/>.</returns>
    public static IEnumerable<(string Prefix, XNamespace Namespace)> AllNamespaces(this XContainer source)
    {
        // For xmlns="urn:a" the attribute's local name is "xmlns". For xmlns:p="urn:a" it is "p".
        // A prefix declared on several elements appears once per declaration.
        return source.AllAttributes().Where(a => a.IsNamespaceDeclaration).Select(a => (a.Name.LocalName, (XNamespace)a.Value));
    }

    /// <summary>
    ///     Get an instance of <see cref="XmlNamespaceManager"/> for <see cref="XContainer"/>.
    /// </summary>
    /// <param name="source">An instance of <see cref="XContainer"/>.</param>
    /// <returns>An instance of <see cref="XmlNamespaceManager"/>.</returns>
    public static XmlNamespaceManager GetXmlNamespaceManager(this XContainer source)
    {
        // A fresh name table on each call, so managers from different documents share no state.
        // The xml and xmlns prefixes are predeclared by the manager itself.
        var nsm = new XmlNamespaceManager(new NameTable());

        foreach (var (attributePrefix, attributeNamespace) in source.AllNamespaces())
        {
            // XmlNamespaceManager rejects "xmlns" as a prefix, and XPath has no default namespace.
            // So the default namespace is registered as "ns": with xmlns="urn:a" on the root, the
            // root is queried as "//ns:Report".
            var prefix = string.Equals(attributePrefix, "xmlns", StringComparison.OrdinalIgnoreCase) ? "ns" :
                string.Equals(attributePrefix, "xml", StringComparison.OrdinalIgnoreCase) ? string.Empty : attributePrefix;
            nsm.AddNamespace(prefix, attributeNamespace.ToString());
        }

        return nsm;
    }

    /// <summary>
    /// Returns null for a null value, and LINQ to XML skips null content. So the result can be
    /// passed straight into an XElement constructor to leave the element out.
    /// </summary>
    public static XElement CreateOptionalXElement(XName name, object value)
    {
        return value == null ? null : new XElement(name, value);
    }

    /// <summary>
    /// A null predicate counts as false and yields no element. The value is used as given and may
    /// itself be null.
    /// </summary>
    public static XElement CreateOptionalXElement(XName name, Func<bool> predicate, object value)
    {
        return predicate == null || !predicate() ? null : new XElement(name, value);
    }
        
    /// <summary>
    ///     Create dictionary from <see cref="XElement"/> collection.
    /// </summary>
    /// <param name="elements">An instance of <see cref="IEnumerable{T}"/>.</param>
    /// <param name="attribute">An attribute name.</param>
    /// <returns>A <see cref="IDictionary{TKey,TValue}"/>.</returns>
    public static IDictionary<string, XElement> ToDictionaryByAttribute(this IEnumerable<XElement> elements, string attribute, StringComparer comparer = null) =>
        elements.ToDictionary(k => k.Attribute(attribute)?.Value, v => v, comparer ?? StringComparer.Ordinal);

    /// <summary>
    ///     Select all attribute values from XElement collection.
    /// </summary>
    /// <param name="elements">An instance of <see cref="IEnumerable{T}"/>.</param>
    /// <param name="attribute">An attribute name.</param>
    /// <returns>An <see cref="IEnumerable{T}"/> of <see cref="string"/> values.</returns>
    public static IEnumerable<string> SelectAttributeValues(this IEnumerable<XElement> elements, string attribute) =>
        elements.Select(e => e.Attribute(attribute)?.Value).Where(a => !string.IsNullOrEmpty(a));

    /// <summary>
    ///     Filter <see cref="XElement"/> collection by element name.
    /// </summary>
    /// <param name="source">An <see cref="IEnumerable{T}"/> of <see cref="XElement"/>.</param>
    /// <param name="tagName">An element name.</param>
    /// <param name="comparison">String comparing rule. Allowed element name comparing rules: <see cref="StringComparison.Ordinal"/> (default) or <see cref="StringComparison.OrdinalIgnoreCase"/>.</param>
    /// <returns>An <see cref="IEnumerable{T}"/> of <see cref="XElement"/>.</returns>
    public static IEnumerable<XElement> FilterByTagName(this IEnumerable<XElement> source, string tagName, StringComparison comparison = StringComparison.Ordinal) =>
        source.Where(e => string.Equals(e.Name.LocalName, tagName, comparison));

    /// <summary>
    ///     Retrieve child elements by specific name using <see cref="XElement.Elements()"/> as source collection.
    /// </summary>
    /// <param name="source">A <see cref="XElement"/> instance as source collection node.</param>
    /// <param name="tagName">An element name.</param>
    /// <param name="comparison">String comparing rule. Allowed element name comparing rules: <see cref="StringComparison.Ordinal"/> (default) or <see cref="StringComparison.OrdinalIgnoreCase"/>.</param>
    /// <returns>An <see cref="IEnumerable{T}"/> of <see cref="XElement"/>.</returns>
    public static IEnumerable<XElement> ElementsByTagName(this XElement source, string tagName, StringComparison comparison = StringComparison.Ordinal) =>
        source.Elements().FilterByTagName(tagName, comparison);

    /// <summary>
    ///     Retrieve child elements by specific name using <see cref="XElement.Descendants()"/> as source collection.
    /// </summary>
    /// <param name="source">A <see cref="XElement"/> instance as source collection node.</param>
    /// <param name="tagName">An element name.</param>
    /// <param name="comparison">String comparing rule. Allowed element name comparing rules: <see cref="StringComparison.Ordinal"/> (default) or <see cref="StringComparison.OrdinalIgnoreCase"/>.</param>
    /// <returns>An <see cref="IEnumerable{T}"/> of <see cref="XElement"/>.</returns>
    public static IEnumerable<XElement> DescendantsByTagName(this XElement source, string tagName, StringComparison comparison = StringComparison.Ordinal) =>
        source.Descendants().FilterByTagName(tagName, comparison);

    /// <summary>
    ///     Filter <see cref="XElement"/> collection by element attribute name.
    /// </summary>
    /// <param name="source">An <see cref="IEnumerable{T}"/> of <see cref="XElement"/>.</param>
    /// <param name="attributeName">An attribute name.</param>
    /// <param name="comparison">String comparing rule. Allowed attribute name comparing rules: <see cref="StringComparison.Ordinal"/> (default) or <see cref="StringComparison.OrdinalIgnoreCase"/>.</param>
    /// <returns>An <see cref="IEnumerable{T}"/> of <see cref="XElement"/>.</returns>
    public static IEnumerable<XElement> FilterByAttributeName(this IEnumerable<XElement> source, string attributeName, StringComparison comparison = StringComparison.Ordinal) =>
        source.Where(e => string.Equals(e.Attribute("Name")?.Value, attributeName, comparison));

    /// <summary>
    ///     Retrieve child elements by specific attribute name using <see cref="XElement.Elements()"/> as source collection.
    /// </summary>
    /// <param name="source">A <see cref="XElement"/> instance as source collection node.</param>
    /// <param name="attributeName">An attribute name.</param>
    /// <param name="comparison">String comparing rule. Allowed attribute name comparing rules: <see cref="StringComparison.Ordinal"/> (default) or <see cref="StringComparison.OrdinalIgnoreCase"/>.</param>
    /// <returns>An <see cref="IEnumerable{T}"/> of <see cref="XElement"/>.</returns>
    public static IEnumerable<XElement> ElementsByAttributeName(this XElement source, string attributeName, StringComparison comparison = StringComparison.Ordinal) =>
        source.Elements().FilterByAttributeName(attributeName, comparison);

    /// <summary>
    ///     Retrieve child elements by specific attribute name using <see cref="XElement.Descendants()"/> as source collection.
    /// </summary>
    /// <param name="source">A <see cref="XElement"/> instance as source collection node.</param>
    /// <param name="attributeName">An attribute name.</param>
    /// <param name="comparison">String comparing rule. Allowed attribute name comparing rules: <see cref="StringComparison.Ordinal"/> (default) or <see cref="StringComparison.OrdinalIgnoreCase"/>.</param>
    /// <returns>An <see cref="IEnumerable{T}"/> of <see cref="XElement"/>.</returns>
    public static IEnumerable<XElement> DescendantsByAttributeName(this XElement source, string attributeName, StringComparison comparison = StringComparison.Ordinal) =>
        source.Descendants().FilterByAttributeName(attributeName, comparison);

    /// <summary>
    ///     Retrieve child element by specific name.
    /// </summary>
    /// <param name="source">A <see cref="IEnumerable{T}"/> of <see cref="XElement"/> instance as source collection node.</param>
    /// <param name="tagName">An XML element name.</param>
    /// <param name="comparison">String comparing rule. Allowed attribute name comparing rules: <see cref="StringComparison.Ordinal"/> (default) or <see cref="StringComparison.OrdinalIgnoreCase"/>.</param>
    /// <returns>An <see cref="XElement"/>.</returns>
    public static XElement FirstOrDefaultByTagName(this IEnumerable<XElement> source, string tagName, StringComparison comparison = StringComparison.Ordinal) =>
        source.FirstOrDefault(e => string.Equals(e.Name.LocalName, tagName, comparison));

    /// <summary>
    ///     Retrieve child element by specific attribute name.
    /// </summary>
    /// <param name="source">A <see cref="IEnumerable{T}"/> of <see cref="XElement"/> instance as source collection node.</param>
    /// <param name="attributeName">An attribute name.</param>
    /// <param name="comparison">String comparing rule. Allowed attribute name comparing rules: <see cref="StringComparison.Ordinal"/> (default) or <see cref="StringComparison.OrdinalIgnoreCase"/>.</param>
    /// <returns>An <see cref="XElement"/>.</returns>
    public static XElement FirstOrDefaultByAttributeName(this IEnumerable<XElement> source, string attributeName, StringComparison comparison = StringComparison.Ordinal) =>
        source.FirstOrDefault(s => string.Equals(s.Attribute("Name")?.Value, attributeName, comparison));

    /// <summary>
    ///     Deserialize XML <see cref="Stream"/> to an object.
    /// </summary>
    /// <param name="stream">An instance of <see cref="Stream"/>.</param>
    /// <returns>
    ///     An object instance of type <typeparamref name="TModel"/>.
    /// </returns>
    /// <exception cref="ArgumentNullException">When <paramref name="stream"/> equals to <see langword="null"/></exception>
    /// <exception cref="InvalidOperationException">When stream is not readable</exception>
    public static TModel Deserialize<TModel>(Stream stream)
    {
        if (stream == null)
            throw new ArgumentNullException($"Argument '{nameof(stream)}' cannot be null");

        // Checked up front, so a write-only stream fails here rather than inside the serializer.
        if(!stream.CanRead)
            throw new InvalidOperationException("Stream not support read operation");

        // The stream is neither closed nor rewound here, so the caller keeps ownership. A root
        // element that does not match TModel makes XmlSerializer throw InvalidOperationException.
        return (TModel) new XmlSerializer(typeof(TModel)).Deserialize(stream);
    }
    
    /// <summary>
    ///     Serialize object to XML.
    /// </summary>
    /// <param name="model">An object for serialization.</param>
    /// <returns>
    ///     Serialized XML as operation result.
    /// </returns>
    /// <exception cref="ArgumentNullException">When <paramref name="model"/> equals to <see langword="null"/></exception>
    public static string Serialize<TModel>(TModel model) where TModel: class
    {
        if(model == null)
            throw new ArgumentNullException($"Argument '{nameof(model)}' cannot be null");

        // An XmlWriter over a TextWriter takes its encoding from the TextWriter, so this writer
        // decides which encoding the XML declaration names.
        using var owner = new Utf8StringWriter();

        // Indented output with an XML declaration at the top.
        var settings = new XmlWriterSettings
        {
            Indent = true,
            Encoding = System.Text.Encoding.UTF8,
            OmitXmlDeclaration = false
        };
        using var writer = System.Xml.XmlWriter.Create(owner, settings);     
        
        // With no namespaces argument, XmlSerializer adds the xsi and xsd namespace declarations
        // to the root.
        new XmlSerializer(typeof(TModel)).Serialize(writer, model);
                       
        // The text is read before either writer is disposed, because using declarations release
        // them only when the method exits.
        return owner.ToString();
    }
    /// <summary>
    ///     Replaces the default XML namespace if the old one is found in a list of Web View report namespaces.
    /// </summary>
    /// <param name="source">A source element.</param>
    /// <param name="xmlns">A namespace to replace.</param>
    /// <returns>A <see cref="XElement"/> instance with replaced namespace.</returns>
    public static XElement CopyWithReplaceDefaultNamespace(this XElement source, XNamespace xmlns)
    {
        // The target namespace is taken out of the set, so elements already in it are left as they
        // are. Elements in namespaces outside ReportConstants.ReportDefinitionNamespaces keep
        // theirs.
        var namespaces = new HashSet<string>(ReportConstants.ReportDefinitionNamespaces.Except(new[] { xmlns.NamespaceName }));
        // A deep copy: the source element is never modified.
        var copy = new XElement(source);
        // Renaming elements and dropping attributes leave the tree's shape unchanged, so this live
        // traversal still reaches every element.
        foreach (var node in copy.DescendantsAndSelf())
        {
            // A leftover xmlns="old" attribute would clash with the new element namespace when the
            // element is written. Prefixed xmlns:p declarations are kept.
            node.Attribute("xmlns")?.Remove();
            // Only element names change, and attributes keep their namespaces. For example,
            // <Report xmlns="old"><Body/></Report> with old in the set becomes {xmlns}Report
            // containing {xmlns}Body.
            if (namespaces.Contains(node.Name.Namespace.NamespaceName))
                node.Name = xmlns.GetName(node.Name.LocalName);
        }
        return copy;
    }
}
