using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using DataSets;

namespace DataSetLib.Vmr
{
    /// <summary>
    /// A report data file (.vmr): the VI data set written as XML (DataSet.WriteXml), as the reporter service
    /// writes offline reports. Custom report sections, when a file has any, follow the data set after the
    /// section mark (DataSetOptions.GetCustomReportSectionMark), one after another in the order and sizes of
    /// the DataTableExtends rows. The reader is shared by the tasks queued from one file: each takes a
    /// reference (AddRef) and gives it back (Release); the last one closes it.
    /// </summary>
    public class VmrReader
    {
        /// <summary>The file is no report data file.</summary>
        public class VmrCurruptedException : Exception
        {
            public VmrCurruptedException(string fileName, Exception inner)
                : base(fileName + " is not a correct report data file.", inner)
            {
            }
        }

        /// <summary>A custom report section: its name and its bytes.</summary>
        public class Extend
        {
            public Extend(string name, Stream stream)
            {
                Name = name;
                Stream = stream;
            }

            public string Name { get; }
            public Stream Stream { get; }
        }

        private readonly byte[] _sections;
        private int _references = 1;

        public VmrReader(string fileName)
        {
            Name = fileName;
            var bytes = File.ReadAllBytes(fileName);
            var mark = DataSetOptions.GetCustomReportSectionMark();
            var end = IndexOf(bytes, mark);
            var dataLength = end < 0 ? bytes.Length : end;
            _sections = end < 0 ? new byte[0] : bytes.Skip(end + mark.Length).ToArray();
            DataSet = new DataSetVi();
            try
            {
                using (var data = new MemoryStream(bytes, 0, dataLength))
                {
                    DataSet.ReadXml(data);
                }
            }
            catch (Exception e) when (e is XmlException || e is ArgumentException || e is InvalidOperationException || e is FormatException)
            {
                throw new VmrCurruptedException(fileName, e);
            }
            if (DataSet.DataTableObjects.Count == 0 && DataSet.DataTableCommonInformation.Rows.Count == 0)
            {
                throw new VmrCurruptedException(fileName, null);
            }
        }

        public string Name { get; }
        public DataSetVi DataSet { get; private set; }
        public bool Closed { get; private set; }

        /// <summary>A file of the current data format carries its format version; one of the previous format does not.</summary>
        public bool CheckVersion() => DataSetOptions.GetVersionFromDataSet(DataSet) != null;

        /// <summary>
        /// Adds the virtual infrastructure object under the key, as the parent of the report's root objects, when
        /// the file has none.
        /// </summary>
        public void AddVIObjectIfNecessary(string viObjectKey)
        {
            if (DataSet.DataTableObjects.FindByKey(viObjectKey) != null)
            {
                return;
            }
            var vi = DataSet.DataTableObjects.NewDataTableObjectsRow();
            vi.Key = viObjectKey;
            vi.Type = VIObjectType.VI.ToString();
            vi.Value = "Virtual Infrastructure";
            DataSet.DataTableObjects.Rows.Add(vi);
            foreach (var root in RootKeys().Select(DataSet.DataTableObjects.FindByKey).Where(r => r != null && r.Key != viObjectKey))
            {
                DataSet.DataTableConnectors.Rows.Add(viObjectKey, root.Key, vi.Type + root.Type, null);
            }
            DataSet.AcceptChanges();
        }

        /// <summary>
        /// Adds the chains (parent type, child type) that the file's connectors make, when the file has none.
        /// </summary>
        public void AddChainsIfNecessary()
        {
            if (DataSet.Chain.Rows.Count > 0)
            {
                return;
            }
            var chains = new HashSet<Tuple<int, int>>();
            foreach (var connector in DataSet.DataTableConnectors)
            {
                var parent = DataSet.DataTableObjects.FindByKey(connector.Key);
                var child = DataSet.DataTableObjects.FindByKey(connector.ChildKey);
                if (parent != null && child != null && Enum.TryParse(parent.Type, out VIObjectType parentType)
                    && Enum.TryParse(child.Type, out VIObjectType childType))
                {
                    chains.Add(Tuple.Create((int)parentType, (int)childType));
                }
            }
            var id = 0;
            foreach (var chain in chains)
            {
                DataSet.Chain.Rows.Add(++id, chain.Item1, chain.Item2);
            }
            DataSet.Chain.AcceptChanges();
        }

        /// <summary>The custom report sections of the report with this type.</summary>
        public IList<Extend> OpenExtends(string reportId, long type)
        {
            var result = new List<Extend>();
            long offset = 0;
            foreach (DataSetVi.DataTableExtendsRow row in DataSet.DataTableExtends.Rows)
            {
                if (row.ReportId == reportId && row.Type == type)
                {
                    var length = (int)Math.Min(row.Size, Math.Max(0, _sections.Length - offset));
                    result.Add(new Extend(row.Name, new MemoryStream(_sections, (int)Math.Min(offset, _sections.Length), length, false)));
                }
                offset += row.Size;
            }
            return result;
        }

        public VmrReader AddRef()
        {
            _references++;
            return this;
        }

        public void Release()
        {
            if (--_references <= 0)
            {
                Close();
            }
        }

        public void Close()
        {
            if (Closed)
            {
                return;
            }
            Closed = true;
            DataSet.Dispose();
        }

        private IEnumerable<string> RootKeys() =>
            DataSetOptions.IsMultipleRootObjectReport(DataSet)
                ? (DataSetOptions.GetMultipleRootObjectKeysFromDatatable(DataSet) ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                : new[] { DataSetOptions.GetRootObjectKeyFromDatatable(DataSet) };

        private static int IndexOf(byte[] bytes, byte[] mark)
        {
            for (var i = 0; i <= bytes.Length - mark.Length; i++)
            {
                var j = 0;
                while (j < mark.Length && bytes[i + j] == mark[j])
                {
                    j++;
                }
                if (j == mark.Length)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
