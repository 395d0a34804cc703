/*
 * Carries everything tied to one report resource: its template, the external and internal table
 * managers, the observer told about temp table changes, the data set contexts, and the sections
 * already marked ready.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.CachingService.Common.Models.Reports;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement
{
   public class ReportResourceContext : IManagedResourceContext
   {
      private readonly Guid _templateId;
      private readonly IReadOnlyDictionary<string, DataSetContext> _dataSetContexts;
      private readonly IReadOnlyCollection<int> _sectionsReady;

      /// <summary>
      /// The dictionary and collection are stored as passed in, so later changes the caller makes
      /// to them are visible through this context.
      /// </summary>
      public ReportResourceContext(Guid resourceId, Guid templateId, ExternalTableManager externalTableManager, InternalTableManager internalTableManager, 
         ITempTableNotificationAcceptor tempTableCreationNotificationAcceptor, IReadOnlyDictionary<string, DataSetContext> dataSetContexts, IReadOnlyCollection<int> sectionsReady)
      {
         _templateId = templateId;
         _dataSetContexts = dataSetContexts;
         _sectionsReady = sectionsReady;
         ResourceId = resourceId;
         ExternalTableManager = externalTableManager;
         InternalTableManager = internalTableManager;
         TempTableCreationNotificationAcceptor = tempTableCreationNotificationAcceptor;
      }

      public Guid ResourceId { get; }
      public Guid TemplateId => _templateId;

      public ExternalTableManager ExternalTableManager { get; }
      public InternalTableManager InternalTableManager { get; }
      /// <summary>
      ///    Observer to be notified about changes in data in initial external table
      /// </summary>
      public ITempTableNotificationAcceptor TempTableCreationNotificationAcceptor { get; }
      /// <summary>
      /// DataSetContexts are keyed by string, and each value describes one data set of the report
      /// template.
      /// </summary>
      public IReadOnlyDictionary<string, DataSetContext> DataSetContexts => _dataSetContexts;
      public IReadOnlyCollection<int> SectionsReady => _sectionsReady;
   }
}
