// Stand-in for Visio (a host program these machines lack): documents (drawings and stencils) kept in memory
// and saved to, or opened from, a plain XML file:
//   <VisioDocument Company=".." AlternateNames=".." PaperSize="9">
//     <Masters><Master Name="VM"><Shape Width="0.75 in" Height="0.75 in" OneD="0"><Row S="243" R="0" N="CaptionField"/></Shape></Master></Masters>
//     <Pages><Page Name="Page-1"><PageSheet>cells</PageSheet><Shape ID="1" NameU=".." Master="VM" Text=".."><Cell S="1" R="1" C="0" F="2 in"/>..</Shape>
//       <Connect From="3" Cell="Begin" To="1" ToCell="1"/></Page></Pages>
//   </VisioDocument>
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Visio
{
    public class Documents : IEnumerable
    {
        private readonly List<Document> _documents = new List<Document>();

        internal Documents(Application application)
        {
            Application = application;
        }

        public Application Application { get; }
        public int Count => _documents.Count;

        /// <summary>
        /// An unknown name throws InvalidOperationException and a bad number
        /// ArgumentOutOfRangeException here, where Visio raises a COMException.
        /// </summary>
        public Document this[object index] =>
            index is int i ? _documents[i - 1] : _documents.First(d => string.Equals(d.Name, index as string, StringComparison.OrdinalIgnoreCase));

        /// <summary>A new drawing with one page (the template is not used: Visio's own templates are absent).</summary>
        public Document Add(string FileName)
        {
            var document = new Document(this, null);
            document.Pages.Add();
            Opened(document);
            return document;
        }

        public Document Open(string FileName) => OpenEx(FileName, 0);

        /// <summary>
        /// Flags are ignored, so visOpenRO and visOpenHidden change nothing here, unlike in Visio.
        /// </summary>
        public Document OpenEx(string FileName, short Flags)
        {
            if (!File.Exists(FileName))
            {
                throw new COMException("File not found: " + FileName, unchecked((int)0x86DB03F8));
            }
            XDocument xml;
            try
            {
                xml = XDocument.Load(FileName);
            }
            catch (XmlException e)
            {
                throw new COMException("'" + FileName + "' is not a Visio file this stand-in wrote.", e);
            }
            if (xml.Root?.Name != "VisioDocument")
            {
                throw new COMException("'" + FileName + "' is not a Visio file this stand-in wrote.", unchecked((int)0x86DB03F9));
            }
            var document = new Document(this, FileName);
            document.Load(xml.Root);
            Opened(document);
            return document;
        }

        private void Opened(Document document)
        {
            _documents.Add(document);
            Application.Windows.Open(document);
        }

        internal void Closed(Document document)
        {
            _documents.Remove(document);
            Application.Windows.Close(document);
        }

        internal List<Document> ToList() => new List<Document>(_documents);

        public IEnumerator GetEnumerator() => ToList().GetEnumerator();
    }

    public class Document
    {
        private readonly Documents _documents;

        internal Document(Documents documents, string fullName)
        {
            _documents = documents;
            FullName = fullName;
            Pages = new Pages(this);
        }

        public Application Application => _documents.Application;
        public string FullName { get; private set; }
        public string Name => FullName == null ? "Drawing" : Path.GetFileName(FullName);
        public Pages Pages { get; }
        public Masters Masters { get; } = new Masters();
        public string Company { get; set; } = string.Empty;
        public string AlternateNames { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public bool PrintFitOnPages { get; set; }
        public VisPaperSizes PaperSize { get; set; } = VisPaperSizes.visPaperSizeA4;
        public bool Saved { get; set; } = true;

        public void SaveAs(string FileName)
        {
            var root = new XElement("VisioDocument",
                new XAttribute("Company", Company ?? string.Empty),
                new XAttribute("AlternateNames", AlternateNames ?? string.Empty),
                new XAttribute("Description", Description ?? string.Empty),
                new XAttribute("PaperSize", (int)PaperSize),
                new XElement("Masters", Masters.Cast<Master>().Select(m => new XElement("Master", new XAttribute("Name", m.NameU), m.Shape.ToXml()))),
                new XElement("Pages", Pages.Cast<Page>().Select(p => p.ToXml())));
            // The file is always this XML whatever its extension, while Visio picks the file
            // format from the extension.
            new XDocument(root).Save(FileName);
            FullName = FileName;
            Saved = true;
        }

        public void Close() => _documents.Closed(this);

        internal void Load(XElement root)
        {
            Company = (string)root.Attribute("Company") ?? string.Empty;
            AlternateNames = (string)root.Attribute("AlternateNames") ?? string.Empty;
            Description = (string)root.Attribute("Description") ?? string.Empty;
            PaperSize = (VisPaperSizes)((int?)root.Attribute("PaperSize") ?? (int)VisPaperSizes.visPaperSizeA4);
            foreach (var master in root.Element("Masters")?.Elements("Master") ?? Enumerable.Empty<XElement>())
            {
                var shape = Shape.FromXml(null, master.Element("Shape") ?? new XElement("Shape"), null);
                Masters.Add(new Master((string)master.Attribute("Name"), shape));
            }
            foreach (var page in root.Element("Pages")?.Elements("Page") ?? Enumerable.Empty<XElement>())
            {
                Pages.Load(page, Masters);
            }
        }
    }

    public class Masters : IEnumerable
    {
        private readonly List<Master> _masters = new List<Master>();

        public int Count => _masters.Count;

        /// <summary>A master by name or 1-based position; an unknown one fails as in Visio.</summary>
        public Master this[object index]
        {
            get
            {
                var master = index is int i
                    ? (i >= 1 && i <= _masters.Count ? _masters[i - 1] : null)
                    : _masters.FirstOrDefault(m => string.Equals(m.NameU, index as string, StringComparison.OrdinalIgnoreCase));
                return master ?? throw new COMException("Object name not found: master " + index + ".", unchecked((int)0x86DB0BB8));
            }
        }

        internal void Add(Master master) => _masters.Add(master);

        public IEnumerator GetEnumerator() => _masters.GetEnumerator();
    }

    /// <summary>A master of a stencil: the shape that each drop of it copies.</summary>
    public class Master
    {
        internal Master(string name, Shape shape)
        {
            NameU = name;
            Shape = shape;
        }

        public string Name => NameU;
        public string NameU { get; }
        internal Shape Shape { get; }
    }

    public class Pages : IEnumerable
    {
        private readonly Document _document;
        private readonly List<Page> _pages = new List<Page>();

        internal Pages(Document document)
        {
            _document = document;
        }

        public int Count => _pages.Count;

        public Page this[object index]
        {
            get
            {
                var page = index is int i
                    ? (i >= 1 && i <= _pages.Count ? _pages[i - 1] : null)
                    : _pages.FirstOrDefault(p => string.Equals(p.NameU, index as string, StringComparison.OrdinalIgnoreCase));
                return page ?? throw new COMException("Object name not found: page " + index + ".", unchecked((int)0x86DB0BB8));
            }
        }

        public Page Add()
        {
            var page = new Page(_document, "Page-" + (_pages.Count + 1));
            _pages.Add(page);
            _document.Saved = false;
            return page;
        }

        internal void Load(XElement xml, Masters masters)
        {
            var page = new Page(_document, (string)xml.Attribute("Name"));
            page.Load(xml, masters);
            _pages.Add(page);
        }

        internal void Remove(Page page) => _pages.Remove(page);

        internal int IndexOf(Page page) => _pages.IndexOf(page) + 1;

        public IEnumerator GetEnumerator() => new List<Page>(_pages).GetEnumerator();
    }
}
