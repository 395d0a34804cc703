// Stand-in for Visio (a host program these machines lack): the application with its documents, windows,
// add-ons and COM add-ins. It runs in the caller's process and has no window of its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Visio
{
    public delegate void EApplication_MarkerEventEventHandler(Application app, int SequenceNum, string ContextString);

    public class Application
    {
        private COMAddIns _comAddIns;
        private int _markerSequence;

        public Application()
        {
            Documents = new Documents(this);
            Windows = new Windows(this);
            Addons = new Addons(this);
        }

        public Documents Documents { get; }
        public Windows Windows { get; }
        public Addons Addons { get; }
        public Window ActiveWindow => Windows.Active;
        public Document ActiveDocument => ActiveWindow?.Document;
        public Page ActivePage => ActiveWindow?.Page as Page;
        public bool Visible { get; set; } = true;
        public short WindowHandle => 0;
        public int WindowHandle32 => 0;
        public string Version => "16.0";

        /// <summary>The COM add-ins, connected when they are first asked for (Visio loads them at start).</summary>
        public object COMAddIns => _comAddIns ?? (_comAddIns = new COMAddIns(this));

        /// <summary>Raised by the QueueMarkerEvent add-on with the context string it was run with.</summary>
        public event EApplication_MarkerEventEventHandler MarkerEvent;

        internal int QueueMarkerEvent(string contextString)
        {
            var sequence = ++_markerSequence;
            MarkerEvent?.Invoke(this, sequence, contextString);
            return sequence;
        }

        public void Quit()
        {
            _comAddIns?.Disconnect();
            foreach (Document document in Documents.ToList())
            {
                document.Close();
            }
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class InvisibleApp : Application
    {
        public InvisibleApp()
        {
            Visible = false;
        }
    }

    public class InvisibleAppClass : InvisibleApp
    {
    }

    /// <summary>The add-ons Visio runs by name; of the built-in ones, only QueueMarkerEvent.</summary>
    public class Addons
    {
        private readonly Application _application;

        internal Addons(Application application)
        {
            _application = application;
        }

        public Addon this[object index]
        {
            get
            {
                if (!string.Equals(index as string, "QueueMarkerEvent", StringComparison.OrdinalIgnoreCase))
                {
                    throw new COMException("Object name not found: add-on " + index + ".", unchecked((int)0x86DB0BB8));
                }
                return new Addon(_application, (string)index);
            }
        }
    }

    public class Addon
    {
        private readonly Application _application;

        internal Addon(Application application, string name)
        {
            _application = application;
            Name = name;
        }

        public string Name { get; }

        /// <summary>QueueMarkerEvent raises the application's MarkerEvent with the argument string; the handlers run before Run returns.</summary>
        public void Run(string ArgString) => _application.QueueMarkerEvent(ArgString);
    }

    public class Windows : IEnumerable
    {
        private readonly Application _application;
        private readonly List<Window> _windows = new List<Window>();

        internal Windows(Application application)
        {
            _application = application;
        }

        internal Window Active { get; private set; }
        public int Count => _windows.Count;

        internal void Open(Document document)
        {
            Active = new Window(document);
            _windows.Add(Active);
        }

        internal void Close(Document document)
        {
            _windows.RemoveAll(w => w.Document == document);
            Active = _windows.LastOrDefault();
        }

        /// <summary>Windows have no place on a screen here, so there is nothing to arrange.</summary>
        public void Arrange(object ArrangeFlags = null)
        {
        }

        public IEnumerator GetEnumerator() => _windows.GetEnumerator();
    }

    public class Window
    {
        private object _page;

        internal Window(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        /// <summary>The page the window shows, the document's first page unless another is set.</summary>
        public object Page
        {
            get => _page ?? (Document.Pages.Count > 0 ? Document.Pages[1] : null);
            set => _page = value;
        }
    }
}
