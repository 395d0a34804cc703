/*
 * Reads and writes four report properties (name, description, template id and author) directly in
 * a report definition tree supplied by the caller. Each property finds its XElement on first use
 * and keeps it in a field, so later reads and writes reuse that node without searching again.
 * Getters return an empty string when the element is absent. Setters overwrite the cached element
 * or add a new one, changing the caller's document in place.
 */
using System.Xml.Linq;
using Cyleno.Reporter.ReportProcessing.Extensions;

namespace Cyleno.Reporter.ReportProcessing.XmlReportProcessing;

internal class XmlReportInfo
{
    /// <summary>
    /// Root of the report definition; every lookup dereferences it, so a null root makes the first
    /// property access throw.
    /// </summary>
    private readonly XElement? _root;
    private readonly XNamespace? _ns;
    /// <summary>
    /// Used only for the ReportID element; every other element is looked up in _ns.
    /// </summary>
    private readonly XNamespace? _rd;
    /// <summary>
    /// Cached elements, filled lazily by the matching getter or setter; null means not looked up
    /// yet or not present.
    /// </summary>
    private XElement? _name;
    private XElement? _description;
    /// <summary>
    /// Value element inside the lbReportDescription textbox, kept in step with _description by
    /// SetReportDescription.
    /// </summary>
    private XElement? _reportDescription;
    private XElement? _templateUid;
    private XElement? _author;

    public string? ReportName
    {
        get => GetReportName();
        set => SetReportName(value);
    }

    public string? ReportDescription
    {
        get => GetReportDescription();
        set => SetReportDescription(value);
    }

    public string? ReportTemplateUid
    {
        get => GetReportTemplateUid();
        set => SetReportTemplateUid(value);
    }

    public string? ReportAuthor
    {
        get => GetReportAuthor();
        set => SetReportAuthor(value);
    }

    public XmlReportInfo(XNamespace? ns, XNamespace? rd, XElement? root)
    {
        _root = root;
        _ns = ns;
        _rd = rd;
    }

    private string? GetReportName()
    {
        if (_name is null)
        {
            // Walks from the lbReportName textbox to its first Paragraph, first TextRun and then
            // Value; any missing step leaves _name null.
            _name = _root!.Descendants(_ns + "Textbox")
                .FirstOrDefaultByAttributeName("lbReportName")?
                .Element(_ns + "Paragraphs")?
                .Elements(_ns + "Paragraph")
                .FirstOrDefault()?
                .Element(_ns + "TextRuns")?
                .Elements(_ns + "TextRun")
                .FirstOrDefault()?
                .Element(_ns + "Value");

        }

        return _name?.Value is null ? string.Empty : _name.Value;
    }

    private void SetReportName(string? value)
    {
        // Runs the lookup first so an existing Value element is reused instead of a second textbox
        // being added.
        if (_name is null)
        {
            GetReportName();
        }

        if (_name is not null)
        {
            // Setting Value replaces all of the element's child content; a null value makes
            // XElement throw ArgumentNullException.
            _name!.Value = value!;
        }
        else
        {
            // The textbox exists but its Paragraph, TextRun and Value chain is incomplete, so
            // there is nothing to update, and a second textbox with the same name is refused.
            if (_root!.Descendants(_ns + "Textbox").FirstOrDefaultByAttributeName("lbReportName") is not null)
            {
                throw new InvalidOperationException("Invalid \"lbReportName\" textbox child elements");
            }

            // Builds a 20pt label and appends it to the first Body's ReportItems found below the
            // root, falling back to a direct Body/ReportItems child of the root.
            _name = XmlReportServerElementsBuilder.MakeLabelTextbox(_ns, "lbReportName", value!, "20pt", "#337caa", true, "1.2cm", "8.5in", string.Empty, string.Empty, "Default");
            _root.Descendants(_ns + "Body").Elements(_ns + "ReportItems").FirstOrDefault()?.Add(_name);
            if (_name.Parent is null)
            {
                _root.Element(_ns + "Body")?.Element(_ns + "ReportItems")?.Add(_name);
            }
        }
    }

    private string? GetReportDescription()
    {
        _description = _description ?? _root!.Element(_ns + "Description");
        return _description?.Value is null ? string.Empty : _description.Value;
    }

    private void SetReportDescription(string? value)
    {
        if (_description is null)
        {
            _description = _root!.Element(_ns + "Description");
        }

        if (_description is not null)
        {
            _description.Value = value!;
        }
        else
        {
            // A missing Description is appended as the root's last child and is not cached, so the
            // next access searches for it again; a null value gives an empty element.
            _root!.Add(new XElement(_ns + "Description", value));
        }

        // The description is mirrored into the lbReportDescription textbox only when that textbox
        // has the full path; unlike the name, no textbox is created when it is missing.
        if (_reportDescription is null)
        {
            _reportDescription = _root!.Descendants(_ns + "Textbox")
                .FirstOrDefaultByAttributeName("lbReportDescription")?
                .Element(_ns + "Paragraphs")?
                .Elements(_ns + "Paragraph")
                .FirstOrDefault()?
                .Elements(_ns + "TextRuns")
                .FirstOrDefault()?
                .Element(_ns + "TextRun")?
                .Element(_ns + "Value");
        }

        if (_reportDescription is not null)
        {
            _reportDescription.Value = value!;
        }
    }

    private string? GetReportTemplateUid()
    {
        // ReportID lives in the rd namespace, not in the report's main namespace.
        _templateUid = _templateUid ?? _root!.Element(_rd + "ReportID");
        return _templateUid?.Value is null ? string.Empty : _templateUid.Value;
    }

    private void SetReportTemplateUid(string? value)
    {
        _templateUid = _templateUid ?? _root!.Element(_rd + "ReportID");
        if (_templateUid is not null)
        {
            _templateUid.Value = value!;
        }
        else
        {
            _root!.Add(new XElement(_rd + "ReportID", value));
        }
    }

    private string? GetReportAuthor()
    {
        _author = _author ?? _root!.Element(_ns + "Author");
        return _author?.Value is null ? string.Empty : _author.Value;
    }

    private void SetReportAuthor(string? value)
    {
        _author = _author ?? _root!.Element(_ns + "Author");
        if (_author is not null)
        {
            _author.Value = value!;
        }
        else
        {
            _root!.Add(new XElement(_ns + "Author", value));
        }
    }
}
