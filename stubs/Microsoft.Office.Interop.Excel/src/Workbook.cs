// Stand-in for Excel (a host program these machines lack): a workbook kept in memory as its SpreadsheetML
// document, saved back as SpreadsheetML whatever the file extension or format asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        internal static readonly XNamespace Ss = "urn:schemas-microsoft-com:office:spreadsheet";
        internal static readonly XNamespace X = "urn:schemas-microsoft-com:office:excel";

        private readonly Workbooks _owner;
        private readonly XDocument _document;

        private Workbook(Workbooks owner, string fileName, XDocument document)
        {
            _owner = owner;
            _document = document;
            FullName = fileName;
            Worksheets = new Sheets(document.Root.Elements(Ss + "Worksheet").Select(e => new Worksheet(this, e)));
        }

        internal static Workbook Load(Workbooks owner, string fileName)
        {
            XDocument document;
            try
            {
                document = XDocument.Load(fileName);
            }
            catch (XmlException e)
            {
                throw new COMException("The file format or extension of '" + fileName + "' is not valid.", e);
            }
            if (document.Root == null || document.Root.Name != Ss + "Workbook")
            {
                throw new COMException("The file format or extension of '" + fileName + "' is not valid.", unchecked((int)0x800A03EC));
            }
            return new Workbook(owner, fileName, document);
        }

        public string FullName { get; private set; }
        public bool Saved { get; set; } = true;
        public Sheets Worksheets { get; }
        public Sheets Sheets => Worksheets;
        public Connections Connections { get; } = new Connections();

        /// <summary>A SpreadsheetML workbook holds no pivot table, so it has no pivot cache.</summary>
        public PivotCaches PivotCaches() => new PivotCaches();

        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null)
        {
            FullName = (string)Filename;
            Save();
        }

        public void Save()
        {
            foreach (Worksheet sheet in Worksheets)
            {
                sheet.WriteOptions();
            }
            _document.Save(FullName);
            Saved = true;
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // With SaveChanges omitted, Excel asks the user about unsaved changes; this stub
            // closes without saving.
            if (SaveChanges is bool save && save)
            {
                if (Filename is string name)
                {
                    FullName = name;
                }
                Save();
            }
            _owner.Closed(this);
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly List<Worksheet> _sheets;

        internal Sheets(IEnumerable<Worksheet> sheets)
        {
            _sheets = sheets.ToList();
        }

        public int Count => _sheets.Count;

        /// <summary>A sheet by name or 1-based position; an unknown one fails as in Excel.</summary>
        public object this[object index]
        {
            get
            {
                var sheet = index is int position
                    ? (position >= 1 && position <= _sheets.Count ? _sheets[position - 1] : null)
                    : _sheets.FirstOrDefault(s => string.Equals(s.Name, index as string, StringComparison.OrdinalIgnoreCase));
                return sheet ?? throw new COMException("Subscript out of range (" + index + ").", unchecked((int)0x8002000B));
            }
        }

        public IEnumerator GetEnumerator() => _sheets.GetEnumerator();
    }

    public class Connections : IEnumerable
    {
        private readonly List<WorkbookConnection> _connections = new List<WorkbookConnection>();

        public int Count => _connections.Count;

        public WorkbookConnection Add(string Name, string Description, object ConnectionString, object CommandText, object lCmdtype = null)
        {
            // CommandText and lCmdtype are ignored, whereas Excel keeps them on the connection.
            var connection = new WorkbookConnection(Name, Description, (string)ConnectionString);
            _connections.Add(connection);
            return connection;
        }

        public IEnumerator GetEnumerator() => _connections.GetEnumerator();
    }

    /// <summary>A data connection of the workbook to an OLE DB source file.</summary>
    public class WorkbookConnection
    {
        internal WorkbookConnection(string name, string description, string connection)
        {
            Name = name;
            Description = description;
            OLEDBConnection = new OLEDBConnection { Connection = connection };
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public OLEDBConnection OLEDBConnection { get; }

        /// <summary>Reading the source needs it to be there; a missing file fails as in Excel.</summary>
        public void Refresh()
        {
            var source = OLEDBConnection.SourceDataFile;
            if (!string.IsNullOrEmpty(source) && !File.Exists(source))
            {
                throw new COMException("The connection's source '" + source + "' could not be found.", unchecked((int)0x800A03EC));
            }
        }
    }

    public class OLEDBConnection
    {
        public object Connection { get; set; }
        public string SourceDataFile { get; set; }
    }

    public class PivotCaches : IEnumerable
    {
        private readonly List<PivotCache> _caches = new List<PivotCache>();

        public IEnumerator GetEnumerator() => _caches.GetEnumerator();
    }

    public class PivotCache
    {
        public void Refresh()
        {
        }
    }
}
