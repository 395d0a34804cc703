/*
 * Network is a MoRef whose snapshot keeps only the name read from retrieved content, plus the API
 * version it was built with. Its path list depends on the version: 4.0-compatible versions get
 * MoRef's base paths merged with the network's own, while older versions get only name, host and
 * summary.
 */
using Utilities;

using _PerfHelperAPI;

using Exception = System.Exception;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
    public class Network : MoRef
    {
        public const string Type = "Network";

        /// <summary>
        /// Redeclares MoRef.prop_name with the same value, hiding the inherited constant.
        /// </summary>
        internal const string prop_name = "name";
        private const string prop_host = "host";
        private const string prop_summary = "summary";

        protected string m_Name;
        public CApiVersion _version;

        internal Network( ObjectContentAccessor i_Content, CApiVersion version )
            : base( i_Content )
        {
            _version = version;
            m_Name = i_Content.Find<string>(prop_name);
        }

        protected static string[] UniquePropertyNames
        {
            get
            {
                return new string[]{
                                        prop_name ,
                                        prop_host,
                                        prop_summary
                                  };
            }
        }

        /// <summary>
        /// For versions that are not 4.0-compatible, parent and the other base paths are left out,
        /// so the base constructor's parent lookup has no requested path behind it.
        /// </summary>
        public static string [] GetVIPropertyNames( CApiVersion version )
        {
            if ( version.Is40Compatible() )
            {
                return VIPropertyNames;
            }

            return UniquePropertyNames;
        }

        public static string [] VIPropertyNames
        {
            get
            {
                return ListHelper.ConcatenateArraysWithDeduplication( MoRef.UniquePropertyNames,
                                                                    UniquePropertyNames);
            }
        }

        public static bool IsThisType( string moRefType )
        {
            return Type == moRefType;
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }
    }
}
