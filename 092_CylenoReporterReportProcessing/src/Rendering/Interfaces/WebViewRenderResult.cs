/*
 * Reports the outcome of a web view render: the produced file name and export format plus an array
 * of section errors. Each error ties a section's type and id to an exception. Both classes are set
 * only through their constructors and expose read-only properties.
 */
#nullable enable

using System;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Interfaces.WebView;

namespace Cyleno.Reporter.ReportProcessing.Rendering.Interfaces
{
    public class WebViewRenderResult
    {
        private string _filename;
        private WebViewExportFormats _format;
        private WebViewSectionError[] _errors;

        public WebViewRenderResult(string filename, WebViewExportFormats format, WebViewSectionError[] errors)
        {
            _filename = filename;
            _format = format;
            _errors = errors;
        }

        public string Filename
        {
            get
            {
                return _filename;
            }
        }

        public WebViewExportFormats Format
        {
            get
            {
                return _format;
            }
        }

        /// <summary>
        /// Returns the constructor's array itself, not a copy.
        /// </summary>
        public WebViewSectionError[] Errors
        {
            get
            {
                return _errors;
            }
        }
    }

    public class WebViewSectionError
    {
        /// <summary>
        /// Keeps the exception object itself, so its type and stack trace stay available alongside
        /// the section identity.
        /// </summary>
        public WebViewSectionError(WebViewSectionType sectionType, string sectionId, Exception exception)
        {
            SectionType = sectionType;
            SectionId = sectionId;
            Exception = exception;
        }

        public WebViewSectionType SectionType { get; }

        public string SectionId { get; }

        public Exception Exception { get; }
    }
}
