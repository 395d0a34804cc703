/*
 * Reporting task that holds a report configuration, an output folder, a script command and a
 * send-only-non-empty flag, plus an email subject formatter. RepConfig starts as a fresh
 * ReportsConfig, so it stays non-null until a caller assigns null.
 */
using System;
using System.Text.RegularExpressions;
using MelneRio.Enums;

namespace DBCommon
{
    public class ReportingTask : TaskWithEmailMessageSettings
    {
        public ReportingTask()
        {
            this.taskType = ReporterTaskType.Reporting;
        }

        public override string TaskTypeString
        {
            get
            {
                return "Reporting";
            }
        }


        #region Properties

        public ReportsConfig RepConfig
        {
            get { return m_ReportsConfig; }
            set { m_ReportsConfig = value; }
        }

        public string ReportsFolderPath
        {
            get
            {
                return m_ReportsFolderPath;
            }
            set
            {
                m_ReportsFolderPath = value;
            }
        }

        public string ScriptCommand
        {
            get
            {
                return m_ScriptCommand;
            }
            set
            {
                m_ScriptCommand = value;
            }
        }

        public bool SendOnlyNonEmpty
        {
            get { return m_SendOnlyNonEmpty; }
            set { m_SendOnlyNonEmpty = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// replaceWhat is a case-insensitive regular expression, and replaceWith uses regex
        /// substitution syntax, so "." or "$1" behave specially. The second pass removes every run
        /// of CR, LF and comma characters, because the class [\n,\r] holds a literal comma; for
        /// example, "Daily, Report\r\n" becomes "Daily Report". A null subj or pattern throws
        /// ArgumentNullException.
        /// </summary>
        public String FormatSubjectMessage(String subj, String replaceWhat, String replaceWith)
        {
            return Regex.Replace(Regex.Replace(subj, replaceWhat, replaceWith, RegexOptions.IgnoreCase), @"[\n,\r]+", "", RegexOptions.IgnoreCase);
        }

        #endregion Methods
        

        private ReportsConfig m_ReportsConfig = new ReportsConfig();

        private String m_ReportsFolderPath;

        private String m_ScriptCommand;

        private bool m_SendOnlyNonEmpty;
    }
}
