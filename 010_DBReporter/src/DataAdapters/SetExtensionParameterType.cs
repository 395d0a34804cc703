/*
 * Binds six inputs for the routine named in the base constructor: a string @ParameterName, the
 * Int32 values @SourceCode and @CSS, two Boolean flags, and a string @Behavior. None is
 * InputOutput, so every property is write-only and nothing is read back through them. The
 * constructors chain so the parameters are declared before SetConnection, SetTransaction or any
 * SetValue call.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class SetExtensionParameterType
        : PRBase
    {
        public SetExtensionParameterType()
            : base("reporter.SetExtensionParameterType")
        {
            // Unlike SetExtensionItemWidget, this class declares no Id parameter; the string
            // @ParameterName is its first input.
            AddParameter("@ParameterName", ParameterDirection.Input, "ParameterName", DbType.String, 0, 0, 300);
            AddParameter("@SourceCode", ParameterDirection.Input, "SourceCode", DbType.Int32, 10, 0, 0);
            AddParameter("@CSS", ParameterDirection.Input, "CSS", DbType.Int32, 10, 0, 0);
            AddParameter("@HasExternalStore", ParameterDirection.Input, "HasExternalStore", DbType.Boolean, 0, 0, 0);
            AddParameter("@HasSaveProcedure", ParameterDirection.Input, "HasSaveProcedure", DbType.Boolean, 0, 0, 0);
            // @Behavior has the smallest string argument in this class, 32, against 300 for
            // @ParameterName. The setter forwards any string regardless of that argument.
            AddParameter("@Behavior", ParameterDirection.Input, "Behavior", DbType.String, 0, 0, 32);
        }

        public SetExtensionParameterType(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SetExtensionParameterType(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// HasExternalStore and HasSaveProcedure are adjacent Booleans, and SourceCode and CSS are
        /// adjacent Int32 values. Swapped arguments in either pair compile without warning.
        /// </summary>
        public SetExtensionParameterType(SqlConnection connection, String _parameterName, Int32 _sourceCode, Int32 _css, Boolean _hasExternalStore, Boolean _hasSaveProcedure, String _behavior)
            : this( connection )
        {
            ParameterName = _parameterName;
            SourceCode = _sourceCode;
            CSS = _css;
            HasExternalStore = _hasExternalStore;
            HasSaveProcedure = _hasSaveProcedure;
            Behavior = _behavior;
        }

        public String ParameterName
        {
            set { SetValue("@ParameterName", value); }
        }

        public Int32 SourceCode
        {
            set { SetValue("@SourceCode", value); }
        }

        public Int32 CSS
        {
            set { SetValue("@CSS", value); }
        }

        public Boolean HasExternalStore
        {
            set { SetValue("@HasExternalStore", value); }
        }

        public Boolean HasSaveProcedure
        {
            set { SetValue("@HasSaveProcedure", value); }
        }

        public String Behavior
        {
            set { SetValue("@Behavior", value); }
        }
    }
}
