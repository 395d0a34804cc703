/*
 * Maps formatter type Guids to creators and builds a new formatter on request. The constructor
 * registers each formatter class under the Guid returned by its static GetFormatterType. Each
 * FormatterCreator checks its class once at registration and later calls that class's public
 * parameterless constructor by reflection. Callers use TryCreateFormatter, which gives null for an
 * unknown Guid.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ReportWriters
{
    public class ReportFormattersFactory
    {
        private class FormatterCreator<T> : IFormatterCreator
        {
            private readonly ConstructorInfo _constructorInfo;

            public FormatterCreator()
            {
                var type = typeof(T);
                // The interface is looked up by name. A missing interface, or a missing public
                // parameterless constructor, throws here, so one badly formed formatter class
                // makes the whole factory constructor fail.
                if (type.GetInterface("IReportFormatter") == null)
                {
                    throw new Exception("Formatter must implement the IReportFormatter interface");
                }
                _constructorInfo = type.GetConstructor(Type.EmptyTypes);
                if (_constructorInfo == null)
                {
                    throw new Exception("Default constructor was not found for specified type");
                }
            }

            IReportFormatter IFormatterCreator.Create()
            {
                // Each call returns a new instance, so callers of TryCreateFormatter never share a
                // formatter.
                return (IReportFormatter)_constructorInfo.Invoke(null);
            }
        }

        private interface IFormatterCreator
        {
            IReportFormatter Create();
        }

        private readonly IDictionary<Guid, IFormatterCreator> _formatterCreators;

        public ReportFormattersFactory()
        {
            _formatterCreators = new Dictionary<Guid, IFormatterCreator>();

            RegisterFormatter(ReportConfiguratorExcel.GetFormatterType(), new FormatterCreator<ReportConfiguratorExcel>());
            RegisterFormatter(ReportVisio.GetFormatterType(), new FormatterCreator<ReportVisio>());
            // inventory
            RegisterFormatter(ReportInventoryWord.GetFormatterType(), new FormatterCreator<ReportInventoryWord>());
            RegisterFormatter(ReportInventoryPDF.GetFormatterType(), new FormatterCreator<ReportInventoryPDF>());
            RegisterFormatter(ReportInventoryExcel.GetFormatterType(), new FormatterCreator<ReportInventoryExcel>());
            RegisterFormatter(ReportStorageCapacityExcel.GetFormatterType(), new FormatterCreator<ReportStorageCapacityExcel>());
            RegisterFormatter(ReportChangeManagementExcel.GetFormatterType(), new FormatterCreator<ReportChangeManagementExcel>());
            RegisterFormatter(ReportFormatters.Reporter.ReportRawData.ReportRawDataExcel.GetFormatterType(), new FormatterCreator<ReportFormatters.Reporter.ReportRawData.ReportRawDataExcel>());

            //multipath reports
            RegisterFormatter(ReportMultipathExcel.GetFormatterType(), new FormatterCreator<ReportMultipathExcel>());
            RegisterFormatter(ReportMultipathVisio.GetFormatterType(), new FormatterCreator<ReportMultipathVisio>());
        }

        private void RegisterFormatter(Guid type, IFormatterCreator formatterCreator)
        {
            // Uses indexer assignment, so registering a second creator under an existing Guid
            // replaces the first instead of throwing.
            _formatterCreators[type] = formatterCreator;
        }

        public IReportFormatter TryCreateFormatter(Guid type)
        {
            IFormatterCreator formatterCreator;
            if (!_formatterCreators.TryGetValue(type, out formatterCreator))
            {
                // Unknown Guids give null rather than an exception, so callers must check the
                // result.
                return null;
            }
            return formatterCreator.Create();
        }
    }
}
