// Stand-in for Excel (a host program these machines lack): the application and its open workbooks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal = -4143, xlXMLSpreadsheet = 46, xlOpenXMLWorkbook = 51 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }
    public enum XlSaveConflictResolution { xlUserResolution = 1, xlLocalSessionChanges = 2, xlOtherSessionChanges = 3 }
    public enum XlCalculationState { xlDone = 0, xlCalculating = 1, xlPending = 2 }
    public enum XlSheetVisibility { xlSheetVisible = -1, xlSheetHidden = 0, xlSheetVeryHidden = 2 }
    public enum XlPivotFieldOrientation { xlHidden = 0, xlRowField = 1, xlColumnField = 2, xlPageField = 3, xlDataField = 4 }
    public enum XlDeleteShiftDirection { xlShiftToLeft = -4159, xlShiftUp = -4162 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlVAlign { xlVAlignCenter = -4108, xlVAlignTop = -4160, xlVAlignBottom = -4107 }
    public enum XlPlacement { xlMoveAndSize = 1, xlMove = 2, xlFreeFloating = 3 }

    /// <summary>Excel: the workbooks it has open. It has no window; its version is that of Excel 2010.</summary>
    public class Application
    {
        public Workbooks Workbooks { get; }
        public bool Visible { get; set; }
        public string Version => "14.0";
        public int Hwnd => 0;
        public XlCalculationState CalculationState => XlCalculationState.xlDone;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        /// <summary>Queries run synchronously here, so none is ever left to wait for.</summary>
        public void CalculateUntilAsyncQueriesDone()
        {
        }

        public void Quit()
        {
            // Every workbook is closed unsaved, with no prompt, whereas Excel asks about unsaved
            // changes unless alerts are turned off.
            foreach (Workbook book in new List<Workbook>(Workbooks.Open_))
            {
                book.Close(false);
            }
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks : IEnumerable
    {
        private readonly Application _application;
        internal readonly List<Workbook> Open_ = new List<Workbook>();

        internal Workbooks(Application application)
        {
            _application = application;
        }

        public int Count => Open_.Count;

        /// <summary>Opens a SpreadsheetML file (whatever its extension, as Excel does); other files fail.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            if (!File.Exists(Filename))
            {
                throw new COMException("'" + Filename + "' could not be found.", unchecked((int)0x800A03EC));
            }
            var book = Workbook.Load(this, Filename);
            Open_.Add(book);
            return book;
        }

        internal void Closed(Workbook book) => Open_.Remove(book);

        public IEnumerator GetEnumerator() => new List<Workbook>(Open_).GetEnumerator();
    }
}
