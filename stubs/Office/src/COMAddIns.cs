// Stand-in for the Office core type library (not served): the COM add-ins an Office host loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Extensibility;

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0, msoCTrue = 1, msoTriStateToggle = -3, msoTriStateMixed = -2 }

    public enum MsoAutoShapeType { msoShapeRectangle = 1 }

    /// <summary>One COM add-in of the host: its ProgID, the add-in object and whether it is connected.</summary>
    public class COMAddIn
    {
        internal COMAddIn(string progId, object addIn)
        {
            ProgId = progId;
            Object = addIn;
        }

        public string ProgId { get; }
        public string Description => ProgId;
        public object Object { get; }
        public bool Connect { get; internal set; }
    }

    /// <summary>
    /// The add-ins of a host. Where Office reads the registered add-ins from the registry and creates them
    /// through COM, this list holds the COM-visible classes with a ProgId that implement IDTExtensibility2
    /// in the assemblies loaded in the process (standing in for the COM registration), each connected to
    /// the host when the list is made.
    /// </summary>
    public class COMAddIns : IEnumerable
    {
        private readonly List<COMAddIn> _addIns = new List<COMAddIn>();

        public COMAddIns(object application)
        {
            foreach (var type in AppDomain.CurrentDomain.GetAssemblies().SelectMany(LoadableTypes))
            {
                var progId = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute));
                if (progId == null || type.IsAbstract || !typeof(IDTExtensibility2).IsAssignableFrom(type))
                {
                    continue;
                }
                var addIn = new COMAddIn(progId.Value, Activator.CreateInstance(type));
                Array custom = new object[0];
                ((IDTExtensibility2)addIn.Object).OnConnection(application, ext_ConnectMode.ext_cm_Startup, addIn, ref custom);
                addIn.Connect = true;
                _addIns.Add(addIn);
            }
        }

        public int Count => _addIns.Count;

        /// <summary>The add-in by its ProgID or 1-based position; an unknown one fails as in Office.</summary>
        public COMAddIn Item(ref object index)
        {
            var key = index;
            var addIn = key is int position
                ? (position >= 1 && position <= _addIns.Count ? _addIns[position - 1] : null)
                : _addIns.FirstOrDefault(a => string.Equals(a.ProgId, key as string, StringComparison.OrdinalIgnoreCase));
            if (addIn == null)
            {
                throw new COMException("The add-in " + key + " is not registered.", unchecked((int)0x80004005));
            }
            return addIn;
        }

        /// <summary>Disconnects every add-in, as the host does when it quits.</summary>
        public void Disconnect()
        {
            foreach (var addIn in _addIns.Where(a => a.Connect))
            {
                Array custom = new object[0];
                ((IDTExtensibility2)addIn.Object).OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
                addIn.Connect = false;
            }
        }

        public IEnumerator GetEnumerator() => _addIns.GetEnumerator();

        private static IEnumerable<Type> LoadableTypes(System.Reflection.Assembly assembly)
        {
            try
            {
                return assembly.IsDynamic ? Type.EmptyTypes : assembly.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }
}

namespace Extensibility
{
    public enum ext_ConnectMode { ext_cm_AfterStartup, ext_cm_Startup, ext_cm_External, ext_cm_CommandLine }

    public enum ext_DisconnectMode { ext_dm_HostShutdown, ext_dm_UserClosed }

    /// <summary>The contract of an Office COM add-in.</summary>
    public interface IDTExtensibility2
    {
        void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom);
        void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom);
        void OnAddInsUpdate(ref Array custom);
        void OnStartupComplete(ref Array custom);
        void OnBeginShutdown(ref Array custom);
    }
}
