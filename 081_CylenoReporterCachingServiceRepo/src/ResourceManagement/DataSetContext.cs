using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement
{
   /// <summary>
   /// Immutable description of one data set within a report template: which entity to query and
   /// with which parameters.
   /// </summary>
   public class DataSetContext
   {
      /// <summary>
      ///    Creates a new instance of <see cref="DataSetContext"/>
      /// </summary>
      /// <param name="dataSetName">Name of the data set within a report template</param>
      /// <param name="entityName">Original entity/table name</param>
      /// <param name="entityType">CLR type of the entity</param>
      /// <param name="sourceType">Boosted data source type</param>
      /// <param name="parameters">Parameters of the data set</param>
      public DataSetContext(string dataSetName, string entityName, Type entityType, SourceType sourceType, IReadOnlyCollection<KeyValuePair<string, string>> parameters)
      {
         DataSetName = dataSetName;
         EntityName = entityName;
         EntityType = entityType;
         SourceType = sourceType;
         Parameters = parameters;
      }

      public string DataSetName { get; }

      public string EntityName { get; }

      public Type EntityType { get; }

      public SourceType SourceType { get; }

      public IReadOnlyCollection<KeyValuePair<string, string>> Parameters { get; }
   }
}
