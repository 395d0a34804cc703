/*
 * Describes one report parameter: many plain settings plus a few properties that turn null backing
 * fields into defaults. The parameter type is stored as a string and exposed as
 * SsrsReportParameterType through a name lookup that all instances share.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DBReporter.RS
{
    public class SsrsReportParameter
    {
        private string _postfixText;

        private string _emptyText;

        private string _group;

        private string _postBack;

        /// <summary>
        /// Built once, on first use, from every enum member's name and keyed by exact,
        /// case-sensitive name. Lazy's default mode lets only one thread build it.
        /// </summary>
        private static readonly Lazy<IDictionary<string, SsrsReportParameterType>> ReportParameterTypesLazy =
            new Lazy<IDictionary<string, SsrsReportParameterType>>(() => Enum.GetValues(typeof(SsrsReportParameterType))
                .Cast<SsrsReportParameterType>()
                .ToDictionary(k => k.ToString(), v => v));

        private IDictionary<string, SsrsReportParameterType> ReportParameterTypesDictionary => ReportParameterTypesLazy.Value;

        public int Id { get; set; }

        public byte Index { get; set; }

        public byte ColumnIndex { get; set; }

        public string SqlParamType { get; set; }

        public string InternalName { get; set; }

        public string DefaultValue { get; set; }

        public string ValueType { get; set; }

        public string ParameterTypeName { get; set; }

        public byte ParameterTypeId { get; set; }

        public string Name { get; set; }

        public string Validator { get; set; }

        public string Value { get; set; }

        public bool Visible { get; set; }

        public byte PageIndex { get; set; }

        public bool Required { get; set; }

        public int? MinValue { get; set; }

        public int? MaxValue { get; set; }

        public int? LabelWidth { get; set; }

        public int? ParameterWidth { get; set; }

        public int ExtensionItem { get; set; }

        public string SpParamName { get; set; }

        public string SqlSelectCommand { get; set; }

        public string OldName { get; set; }

        public string ParamName { get; set; }

        public string GroupType { get; set; }

        public string GroupName { get; set; }

        public string GroupValue { get; set; }

        public string GroupDirection { get; set; }

        public string DataSourceAlias { get; set; }

        public int Order { get; set; }

        public string Behavior { get; set; }

        public SsrsReportParameterType ParamTypeTyped
        {
            get
            {
                // A null or unmatched name, such as one differing only in letter case, yields
                // Unknown.
                if (ParameterTypeName != null && ReportParameterTypesDictionary.ContainsKey(ParameterTypeName))
                {
                    return ReportParameterTypesDictionary[ParameterTypeName];
                }

                return SsrsReportParameterType.Unknown;
            }
            // Stores the member's name, so reading back a defined member gives the same value.
            set { ParameterTypeName = value.ToString(); }
        }

        public string PostfixText
        {
            get
            {
                // Null and empty both yield an empty string.
                if (!string.IsNullOrEmpty(_postfixText))
                {
                    return _postfixText;
                }
                
                return string.Empty;
            }
            set { _postfixText = value; }
        }

        public string EmptyText
        {
            get
            {
                // Only null falls back to "Click to choose"; an explicitly set empty string is
                // returned as is.
                return _emptyText ?? "Click to choose";
            } 

            set { _emptyText = value; }
        }

        /// <summary>
        /// True whenever EmptyText was assigned a non-null value, even an empty one.
        /// </summary>
        public bool IsEmptyTextExists => _emptyText != null;

        public string Group
        {
            get { return _group ?? string.Empty; }
            set { _group = value; }
        }

        public string PostBack
        {
            get { return _postBack ?? string.Empty; }
            set { _postBack = value; }
        }

        public SsrsReportParameter()
        {
            // New parameters are visible and optional, and are treated as System.String until
            // configured.
            Required = false;
            PageIndex = 0;
            Visible = true;
            SqlParamType = "System.String";
            ColumnIndex = 0;
            Index = 0;
        }

        public override string ToString()
        {
            // Formats as "(type)name=value", showing a null value as NULL and cutting values over
            // 50 characters to 50 plus "..."; e.g. a 60-character value shows only its first 50.
            string valueString = Value ?? "NULL";
            if (valueString.Length > 50) 
                valueString = valueString.Substring(0, 50) + "...";
            return $"({ParameterTypeName}){Name}={valueString}";
        }
    }
}
