/*
 * Assembles fifteen parameters for the routine named in the base constructor: an InputOutput Int32
 * @Id followed by fourteen Input values of string, Int32, Boolean and Byte types. The
 * parameterless constructor declares them, and the connection and transaction constructors chain
 * to it. The value constructor chains through the connection one, then sets every property in
 * declaration order. Every property except Id is write-only, so Id is the only value this object
 * exposes after execution.
 */
using System;
using Microsoft.Data.SqlClient;
using System.Data;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class SetExtensionItemWidget
        : PRBase
    {
        public SetExtensionItemWidget()
            : base("reporter.SetExtensionItemWidget")
        {
            // Declared InputOutput, so the database side can send a value back into it. Pass the
            // current id in and read Id afterwards.
            AddParameter("@Id", ParameterDirection.InputOutput, "Id", DbType.Int32, 10, 0, 0);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, -1);
            // @Description is the only string in this class with a fixed final argument, 2048;
            // Name and DisplayName use -1.
            AddParameter("@Description", ParameterDirection.Input, "Description", DbType.String, 0, 0, 2048);
            // SourceCode, CSS and PreviewImage are declared as Int32, so these properties take
            // integers rather than strings.
            AddParameter("@SourceCode", ParameterDirection.Input, "SourceCode", DbType.Int32, 10, 0, 0);
            AddParameter("@CSS", ParameterDirection.Input, "CSS", DbType.Int32, 10, 0, 0);
            AddParameter("@PreviewImage", ParameterDirection.Input, "PreviewImage", DbType.Int32, 10, 0, 0);
            AddParameter("@DisplayName", ParameterDirection.Input, "DisplayName", DbType.String, 0, 0, -1);
            AddParameter("@ExtensionItem", ParameterDirection.Input, "ExtensionItem", DbType.Int32, 10, 0, 0);
            AddParameter("@ReportBased", ParameterDirection.Input, "ReportBased", DbType.Boolean, 0, 0, 0);
            AddParameter("@ExtensionModule", ParameterDirection.Input, "ExtensionModule", DbType.Int32, 10, 0, 0);
            AddParameter("@IsCustom", ParameterDirection.Input, "IsCustom", DbType.Boolean, 0, 0, 0);
            AddParameter("@Infrastructure", ParameterDirection.Input, "Infrastructure", DbType.Int32, 10, 0, 0);
            AddParameter("@SIDVisibility", ParameterDirection.Input, "SIDVisibility", DbType.Boolean, 0, 0, 0);
            // @ObjectType is the only Byte parameter here, and the Byte property type limits
            // callers to values 0 through 255.
            AddParameter("@ObjectType", ParameterDirection.Input, "ObjectType", DbType.Byte, 3, 0, 0);
            AddParameter("@FreeVersion", ParameterDirection.Input, "FreeVersion", DbType.Boolean, 0, 0, 0);
        }

        public SetExtensionItemWidget(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SetExtensionItemWidget(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// This overload has fifteen positional arguments, including seven Int32 and four Boolean
        /// values, with _sourceCode, _css and _previewImage side by side. A swapped pair still
        /// compiles, so match the order of the assignments below.
        /// </summary>
        public SetExtensionItemWidget(SqlConnection connection, Int32 _id, String _name, String _description, Int32 _sourceCode, Int32 _css, Int32 _previewImage, String _displayName, Int32 _extensionItem, Boolean _reportBased, Int32 _extensionModule, Boolean _isCustom, Int32 _infrastructure, Boolean _sidVisibility, Byte _objectType, Boolean _freeVersion)
            : this( connection )
        {
            Id = _id;
            Name = _name;
            Description = _description;
            SourceCode = _sourceCode;
            CSS = _css;
            PreviewImage = _previewImage;
            DisplayName = _displayName;
            ExtensionItem = _extensionItem;
            ReportBased = _reportBased;
            ExtensionModule = _extensionModule;
            IsCustom = _isCustom;
            Infrastructure = _infrastructure;
            SIDVisibility = _sidVisibility;
            ObjectType = _objectType;
            FreeVersion = _freeVersion;
        }

        public Int32 Id
        {
            // The unboxing cast succeeds only if GetValue returns a boxed Int32, and it throws on
            // null or DBNull.
            get { return (Int32)GetValue("@Id"); }
            set { SetValue("@Id", value); }
        }

        public String Name
        {
            set { SetValue("@Name", value); }
        }

        public String Description
        {
            set { SetValue("@Description", value); }
        }

        public Int32 SourceCode
        {
            set { SetValue("@SourceCode", value); }
        }

        public Int32 CSS
        {
            set { SetValue("@CSS", value); }
        }

        public Int32 PreviewImage
        {
            set { SetValue("@PreviewImage", value); }
        }

        public String DisplayName
        {
            set { SetValue("@DisplayName", value); }
        }

        public Int32 ExtensionItem
        {
            set { SetValue("@ExtensionItem", value); }
        }

        public Boolean ReportBased
        {
            set { SetValue("@ReportBased", value); }
        }

        public Int32 ExtensionModule
        {
            set { SetValue("@ExtensionModule", value); }
        }

        public Boolean IsCustom
        {
            set { SetValue("@IsCustom", value); }
        }

        public Int32 Infrastructure
        {
            set { SetValue("@Infrastructure", value); }
        }

        public Boolean SIDVisibility
        {
            set { SetValue("@SIDVisibility", value); }
        }

        /// <summary>
        /// The property type matches DbType.Byte in the declaration, so a wider integer needs an
        /// explicit cast at the call site.
        /// </summary>
        public Byte ObjectType
        {
            set { SetValue("@ObjectType", value); }
        }

        public Boolean FreeVersion
        {
            set { SetValue("@FreeVersion", value); }
        }
    }
}
