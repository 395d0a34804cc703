/*
 * Reads the license data gathered in the context's collectedData and writes it into the dataset
 * through mDSProxy as License objects, links, host license properties and per-feature
 * sub-properties. Export parses first and fills four private lists, then writes the licenses and
 * the aggregated feature availability. ExportLicenseProperties writes per-host usage from those
 * same lists, so it has data only after Export has run. Parsing takes one of two paths:
 * license-manager records plus assignments when LicenseInfo is non-empty, otherwise feature
 * availability plus per-host usage keyed by managed object value. Each item is handled in its own
 * try block, so one failing item is logged and skipped.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using Cyleno.Helpers;
using System.Threading;
using Evteto.Calderex.Vim;

namespace VIDatasetCreator
{
   /// <summary>
   /// Turns collected license data into dataset objects for the entity described by the context's
   /// Info (its ObjectKey and ObjectType are the link source for every license written here).
   /// </summary>
   public class VILicenseExporter
   {
      /// <summary>
      /// Property keys matched against KeyAnyValue.key with string.Equals, so matching is exact and
      /// case-sensitive.
      /// </summary>
      const string IN_USE_FEATURES = "inUseFeatures";
      const string FEATURE = "feature";
      const string ENTITY_COST = "entityCost";
      const string SOURCE_ID = "sourceId";
      const string PRODUCT_NAME = "ProductName";
      const string PRODUCT_VERSION = "ProductVersion";
      const string MAX_HOST = "maxHOST";
      const string EVALUATION = "Evaluation";
      const string EXPIRATION_DATE = "expirationDate";
      const string EXPIRATION_HOURS = "expirationHours";
      const string EXPIRATION_MINUTES = "expirationMinutes";

      /// <summary>
      /// Generated once in the constructor; it keys the single License object that holds the
      /// feature-availability rows and that hosts link to on the feature-based path.
      /// </summary>
      private readonly string                          _legacyLicenseKey;
      private          VIContext                       _context;
      /// <summary>
      /// Read through on every access, so it always reflects the context's current Info.
      /// </summary>
      private Cyleno.Visoap.VIInfo _info { get { return _context.Info; } }
      /// <summary>
      /// Filled by ParseLicenseInfo. The first, second and fourth lists are replaced there, while
      /// the host feature usage list is appended to; until parsing runs, all of them stay empty and
      /// the export methods write nothing.
      /// </summary>
      private List<ParsedLicenseInfo> _parsedLicenseInfoList = new List<ParsedLicenseInfo>();
      private List<ParsedHostLicenseUsageInfo> _parsedHostLicenseUsageList = new List<ParsedHostLicenseUsageInfo>();
      private List<ParsedHostFeatureUsageInfo> _parsedHostFeatureUsageInfoList = new List<ParsedHostFeatureUsageInfo>();
      private List<ParsedLicenseFeaturesAvailability> _parsedLicenseFeaturesAvailableInfoList = new List<ParsedLicenseFeaturesAvailability>();

      /// <summary>
      /// The context must already carry an ObjectKeyGenerator, because the legacy key is generated
      /// here rather than at export time.
      /// </summary>
      public VILicenseExporter( VIContext context )
      {
         _context = context;
         _legacyLicenseKey = _context.ObjectKeyGenerator.GenerateLegacyLicenseKey();
      }

      /// <summary>
      /// Parses the collected data and then writes license objects and feature availability; call
      /// it before ExportLicenseProperties, which reads the lists filled here.
      /// </summary>
      public void Export()
      {
         // A non-fatal parse failure is only logged, so the export steps below still run on
         // whatever the lists held when the exception occurred.
         try
         {
            ParseLicenseInfo();
         }
         catch ( Exception exception )
         {
            Utilities.BaseLog.WriteError( exception );
            // SQL, thread-abort and cancellation exceptions are rethrown so they stop the whole
            // export; every other exception is logged and processing continues. The same rule is
            // applied around each item below.
            if ( exception is SqlException || exception is ThreadAbortException || exception is OperationCanceledException )
               throw;
         }
         ExportParsedLicenseInfo();
         ExportHostLicenseFeaturesAvailabilityInfo();
      }

      /// <summary>
      /// Writes per-host license data; it relies on Export having filled the parsed lists and on
      /// host objects already existing in the dataset, because hosts not found by key are skipped.
      /// </summary>
      public void ExportLicenseProperties()
      {
         ExportHostLicenseUsageInfo();
         ExportHostFeaturesUsageInfo();
      }

      /// <summary>
      /// Writes the feature-based view: one License object keyed by the legacy key, with one
      /// sub-property group per feature name.
      /// </summary>
      private void ExportHostLicenseFeaturesAvailabilityInfo()
      {
         // The License object and its link from the Info object are created only when at least one
         // feature exists, so an empty list adds nothing to the dataset.
         if ( _parsedLicenseFeaturesAvailableInfoList.Count != 0 )
         {
            _context.mDSProxy.AddObject( _legacyLicenseKey, DataSets.VIObjectType.License, _legacyLicenseKey );
            _context.mDSProxy.AddProperty( _legacyLicenseKey, DataSets.VIPropType.vipName, _legacyLicenseKey );
            _context.mDSProxy.AddLinkProperty( _info.ObjectKey, _legacyLicenseKey, _info.ObjectType, DataSets.VIObjectType.License );
         }

         foreach ( ParsedLicenseFeaturesAvailability each in _parsedLicenseFeaturesAvailableInfoList )
         {
            try
            {
               if ( each == null )
                  continue;
               // The feature name is the sub-key for every row of this feature, so two entries
               // with the same name write into the same group.
               string featureName = StringHelper.GetNotSetString( each.FeatureName );

               _context.mDSProxy.AddPropertyEx( _legacyLicenseKey, featureName, DataSets.VIPropType.vipFeatureName, featureName, false );
               _context.mDSProxy.AddPropertyEx( _legacyLicenseKey, featureName, DataSets.VIPropType.vipFeatureCostUnit, StringHelper.GetNotSetString( each.CostUnit ), false );

               // Counts are written only when the Info object is a VirtualCenter; otherwise each
               // feature gets just its name and cost unit.
               if ( _info.IsVirtualCenter )
               {
                  string total = StringHelper.GetNotSetString( each.Total );
                  string available = StringHelper.GetNotSetString( each.Available );
                  string used = StringHelper.GetNotSetString( each.Used );

                  // When the total formats as "0", all three counts become "N/A". Entries built
                  // from LicenseFeatureInfo carry total 0, so they always show N/A here.
                  if ( total == "0" )//Some software did not report this attribute as was expected. Also Vendor asked to show this as Unkown.
                  {
                     total = available = used = "N/A";
                  }

                  _context.mDSProxy.AddPropertyEx( _legacyLicenseKey, featureName, DataSets.VIPropType.vipFeatureTotal, total, false );
                  _context.mDSProxy.AddPropertyEx( _legacyLicenseKey, featureName, DataSets.VIPropType.vipFeatureAvailable, available, false );
                  _context.mDSProxy.AddPropertyEx( _legacyLicenseKey, featureName, DataSets.VIPropType.vipFeatureUsed, used, false );
               }
            }
            catch ( Exception exception )
            {
               Utilities.BaseLog.WriteError( $"VILicenseExporter.ExportHostLicenseFeaturesAvailabilityInfo: export license features availability info error for license {_legacyLicenseKey}" );
               Utilities.BaseLog.WriteError( exception );
               if ( exception is SqlException || exception is ThreadAbortException || exception is OperationCanceledException )
                  throw;
            }
         }
      }

      private void ExportHostFeaturesUsageInfo()
      {
         foreach ( ParsedHostFeatureUsageInfo each in _parsedHostFeatureUsageInfoList )
         {
            try
            {
               if ( each == null )
                  continue;
               // By default the usage is written onto the Info object itself; this is kept when
               // EntityId parses as a GUID.
               string hostSystemKey = _info.ObjectKey;
               Guid   entityId;
               // A non-GUID EntityId is treated as a HostSystem managed object value: the host key
               // is generated from it, and the host is linked to the legacy License object.
               if ( !Guid.TryParse( each.EntityId, out entityId ) )
               {
                  ManagedObjectReference hostMoref = new ManagedObjectReference { type = _context.ObjectTypeConverter.ConvertFromVIObjectTypeToMobType( DataSets.VIObjectType.HostSystem ), Value = each.EntityId };
                  hostSystemKey = _context.ObjectKeyGenerator.GenerateHostSystemKey( hostMoref );
                  _context.mDSProxy.AddLinkProperty( hostSystemKey, _legacyLicenseKey, DataSets.VIPropType.vipLicense );
               }

               // Writing is limited to objects already in the dataset; a host with no object yet
               // is skipped without error.
               if ( _context.mDSProxy.GetObjectByKey( hostSystemKey ) == null )
                  continue;

               _context.mDSProxy.AddProperty( hostSystemKey, DataSets.VIPropType.vipLicenseLicenseSource, StringHelper.GetNotSetString( each.LicenseSource ) );
               // An expiration whose year equals DateTime.MinValue's year counts as no expiry and
               // is written as "Never".
               if ( each.Expiration.Year == DateTime.MinValue.Year )
                  _context.mDSProxy.AddProperty( hostSystemKey, DataSets.VIPropType.vipLicenseExpirationDate, "Never" );
               else
                  _context.mDSProxy.AddProperty( hostSystemKey, DataSets.VIPropType.vipLicenseExpirationDate, StringHelper.GetNotSetString( each.Expiration ) );
               _context.mDSProxy.AddProperty( hostSystemKey, DataSets.VIPropType.vipLicenseUsageUnits, StringHelper.GetNotSetString( each.TotalUsage ) );

               // FeatureUsageDic and FeatureCostUnitDic are filled together in ParseLicenseUsage
               // with the same keys, so the cost-unit lookup finds each feature name.
               foreach ( string featureName in each.FeatureUsageDic.Keys )
               {
                  _context.mDSProxy.AddPropertyEx( hostSystemKey, featureName, DataSets.VIPropType.vipFeatureName, StringHelper.GetNotSetString( featureName ), false );
                  _context.mDSProxy.AddPropertyEx( hostSystemKey, featureName, DataSets.VIPropType.vipFeatureUsed, StringHelper.GetNotSetString( each.FeatureUsageDic[featureName] ), false );
                  _context.mDSProxy.AddPropertyEx( hostSystemKey, featureName, DataSets.VIPropType.vipFeatureCostUnit, StringHelper.GetNotSetString( each.FeatureCostUnitDic[featureName] ), false );
               }
            }
            catch ( Exception exception )
            {
               Utilities.BaseLog.WriteError( $"VILicenseExporter.ExportHostFeaturesUsageInfo: export host features usage info error occurred for {_info.ObjectKey}" );
               Utilities.BaseLog.WriteError( exception );
               if ( exception is SqlException || exception is ThreadAbortException || exception is OperationCanceledException )
                  throw;
            }
         }
      }

      /// <summary>
      /// Writes one License object per parsed license, named by its edition and linked from the
      /// Info object through vipLicenses.
      /// </summary>
      private void ExportParsedLicenseInfo()
      {
         foreach ( ParsedLicenseInfo each in _parsedLicenseInfoList )
         {
            try
            {
               if ( each == null )
                  continue;
               // The object key comes from the parsed license, and ExportHostLicenseUsageInfo
               // regenerates it from the same ParsedLicenseInfo; both places must yield the same
               // key for host links and assignments to reach this object.
               string objectKey = _context.ObjectKeyGenerator.GenerateLicenseKey( each );
               Utilities.BaseLog.WriteInfo( "Adding license with Object Key: {0}", objectKey );
               _context.mDSProxy.AddObject( objectKey, DataSets.VIObjectType.License, StringHelper.GetNotSetString( each.Edition ) );
               _context.mDSProxy.AddProperty( objectKey, DataSets.VIPropType.vipName, StringHelper.GetNotSetString( each.Edition ) );
               _context.mDSProxy.AddLinkProperty( _info.ObjectKey, objectKey, DataSets.VIPropType.vipLicenses );
               _context.mDSProxy.AddProperty( objectKey, DataSets.VIPropType.vipLicenseAvailableUnits, StringHelper.GetNotSetString( each.Available ) );
               _context.mDSProxy.AddProperty( objectKey, DataSets.VIPropType.vipLicenseEdition, StringHelper.GetNotSetString( each.Edition ) );
               _context.mDSProxy.AddProperty( objectKey, DataSets.VIPropType.vipLicenseCostUnit, StringHelper.GetNotSetString( each.CostUnit ) );
               // Parsed licenses without an expirationDate property keep default(DateTime), whose
               // year matches MinValue, so they show "Never".
               if ( each.ExpirationDate.Year == DateTime.MinValue.Year )
                  _context.mDSProxy.AddProperty( objectKey, DataSets.VIPropType.vipLicenseExpirationDate, "Never" );
               else
                  _context.mDSProxy.AddProperty( objectKey, DataSets.VIPropType.vipLicenseExpirationDate, StringHelper.GetNotSetString( each.ExpirationDate ) );

               _context.mDSProxy.AddProperty( objectKey, DataSets.VIPropType.vipLicenseHostNumberLimit, StringHelper.GetNotSetString( each.HostNumberLimit ) );
               _context.mDSProxy.AddProperty( objectKey, DataSets.VIPropType.vipLicenseKey, StringHelper.GetNotSetString( each.LicenseKey ) );
               _context.mDSProxy.AddProperty( objectKey, DataSets.VIPropType.vipLicenseLicenseSource, StringHelper.GetNotSetString( each.LicenseSource ) );
               _context.mDSProxy.AddProperty( objectKey, DataSets.VIPropType.vipLicenseProductName, StringHelper.GetNotSetString( each.ProductName ) );
               _context.mDSProxy.AddProperty( objectKey, DataSets.VIPropType.vipLicenseProductVersion, StringHelper.GetNotSetString( each.ProductVersion ) );
               _context.mDSProxy.AddProperty( objectKey, DataSets.VIPropType.vipLicenseTotalUnits, StringHelper.GetNotSetString( each.TotalUnits ) );
               _context.mDSProxy.AddProperty( objectKey, DataSets.VIPropType.vipLicenseUsageUnits, StringHelper.GetNotSetString( each.UsedUnits ) );

               // Each feature key becomes a sub-key holding the feature's display name taken from
               // the license's feature property.
               foreach ( string keyFeature in each.FeatureKeyNameDic.Keys )
               {
                  _context.mDSProxy.AddPropertyEx( objectKey, keyFeature, DataSets.VIPropType.vipFeatureName, StringHelper.GetNotSetString( each.FeatureKeyNameDic[keyFeature] ), false );
               }
            }
            catch ( Exception exception )
            {
               // This message reads each.LicenseKey, so an exception here is only expected from an
               // entry that is not null.
               Utilities.BaseLog.WriteError( $"VILicenseExporter.ExportParsedLicenseInfo: export parsed license info error occurred for {each.LicenseKey}" );
               Utilities.BaseLog.WriteError( exception );
               if ( exception is SqlException || exception is ThreadAbortException || exception is OperationCanceledException )
                  throw;
            }
         }
      }

      /// <summary>
      /// Records that hostName uses licenseKey, creating the list on first use; a repeated host
      /// name for the same license is kept only once, and a null dictionary throws.
      /// </summary>
      static void AddToAssignments( Dictionary<string, List<string>> assignments, string licenseKey, string hostName )
      {
         if ( assignments == null )
            throw new ArgumentNullException( "[License] assignments" );

         if ( !assignments.TryGetValue( licenseKey, out var list ) )
         {
            list = new List<string>();
            assignments.Add( licenseKey, list );
         }

         if ( !list.Contains( hostName ) )
            list.Add( hostName );
      }

      /// <summary>
      /// Writes the collected host names onto each license object as one assigned-entities value,
      /// only for license keys that already exist in the dataset.
      /// </summary>
      private void AddAssignToProperties( Dictionary<string, List<string>> assignments )
      {
         if ( assignments == null )
            throw new ArgumentNullException( "[License] assignments" );

         foreach ( KeyValuePair<string, List<string>> assign in assignments )
         {
            if ( _context.mDSProxy.GetObjectByKey( assign.Key ) != null )
            {
               // Names are joined with a semicolon and a line break, so a list of hostA and hostB
               // becomes "hostA;" followed by a new line and "hostB".
               string newValue = string.Join( "; " + Environment.NewLine, assign.Value );
               _context.mDSProxy.AddProperty( assign.Key, DataSets.VIPropType.vipLicenseAssignedEntities, newValue );
            }
         }
      }

      /// <summary>
      /// Writes per-host usage from the assignment list, matching each assignment to a parsed
      /// license by license key, then stores the assigned host names on the licenses.
      /// </summary>
      private void ExportHostLicenseUsageInfo()
      {
         var assignments = new Dictionary<string, List<string>>();
         // An InstanceUuid that is missing or not a GUID leaves Guid.Empty, so only host
         // managed-object references are matched.
         Guid vcInstanceUuid;
         Guid.TryParse( _context.collectedData.AboutInfo.InstanceUuid, out vcInstanceUuid );

         foreach ( ParsedHostLicenseUsageInfo each in _parsedHostLicenseUsageList )
         {
            try
            {
               if ( each == null )
                  continue;
               // An assignment whose license key matches no parsed license is logged below and
               // produces no host data or assignment entry.
               var licenseInfo = GetLicenseInfoByLicenseKey( each.LicenseKey, _parsedLicenseInfoList );
               if ( licenseInfo != null )
               {
                  string licenseKey = _context.ObjectKeyGenerator.GenerateLicenseKey( licenseInfo );

                  // The host name is recorded before the host checks below, so it appears in the
                  // license's assigned entities even when the host's own properties are then
                  // skipped.
                  AddToAssignments( assignments, licenseKey, each.EntityName );

                  string hostSystemKey = _info.ObjectKey;
                  Guid hostId;
                  // A non-GUID EntityId is a host managed object value and gets a host key and a
                  // link to the license; a GUID is accepted only when it equals the vCenter
                  // instance UUID, and in that case the data is written on the Info object.
                  if ( !Guid.TryParse( each.EntityId, out hostId ) )
                  {
                     ManagedObjectReference hostMoref = new ManagedObjectReference { type = _context.ObjectTypeConverter.ConvertFromVIObjectTypeToMobType( DataSets.VIObjectType.HostSystem ), Value = each.EntityId };
                     hostSystemKey = _context.ObjectKeyGenerator.GenerateHostSystemKey( hostMoref );
                     _context.mDSProxy.AddLinkProperty( hostSystemKey, licenseKey, DataSets.VIPropType.vipLicense );
                  }
                  else if ( !vcInstanceUuid.Equals( hostId ) )
                  {
                     // A GUID entity that is not this vCenter has no object to write to here, so
                     // the assignment is skipped.
                     continue;
                  }

                  // Like the other host writers, only objects already in the dataset receive
                  // properties.
                  if ( _context.mDSProxy.GetObjectByKey( hostSystemKey ) == null )
                     continue;
                  _context.mDSProxy.AddProperty( hostSystemKey, DataSets.VIPropType.vipLicenseUsageUnits, StringHelper.GetNotSetString( each.TotalUsage ) );
                  // A missing expiration, or one whose year equals DateTime.MinValue's, is written
                  // as "Never".
                  if ( each.Expiration != null && ( each.Expiration.Value.Year != DateTime.MinValue.Year ) )
                     _context.mDSProxy.AddProperty( hostSystemKey, DataSets.VIPropType.vipLicenseExpirationDate, StringHelper.GetNotSetString( each.Expiration.Value ) );
                  else
                     _context.mDSProxy.AddProperty( hostSystemKey, DataSets.VIPropType.vipLicenseExpirationDate, "Never" );

                  foreach ( string featureKey in each.FeatureKeyList )
                  {
                     string featureName = featureKey;
                     // Feature keys are shown by name when the license's feature map knows them;
                     // otherwise the raw key is used as the name.
                     if ( licenseInfo.FeatureKeyNameDic.ContainsKey( featureKey ) )
                     {
                        featureName = licenseInfo.FeatureKeyNameDic[featureKey];
                     }
                     _context.mDSProxy.AddPropertyEx( hostSystemKey, featureKey, DataSets.VIPropType.vipFeatureName, StringHelper.GetNotSetString( featureName ), false );
                  }
               }
               else
               {
                  // Logged as an error so unmatched assignments are visible, while the loop moves
                  // on to the next one.
                  Utilities.BaseLog.WriteError( $"VILicenseExporter.ExportHostLicenseUsageInfo: GetLicenseInfoByLicenseKey return null for license {each.LicenseKey}" );
               }
            }
            catch ( Exception exception )
            {
               Utilities.BaseLog.WriteError( $"VILicenseExporter.ExportHostLicenseUsageInfo: export license usage info error occurred (EntityName: {each.EntityName}, LicenseKey: {each.LicenseKey})" );
               Utilities.BaseLog.WriteError( exception );
               if ( exception is SqlException || exception is ThreadAbortException || exception is OperationCanceledException )
                  throw;
            }
         }

         // Runs after the loop so every host of a license is collected before the joined value is
         // written once per license.
         AddAssignToProperties( assignments );
      }

      /// <summary>
      /// Returns the first license whose key equals the given one exactly, or null when none
      /// matches; with duplicate keys only the first is ever used.
      /// </summary>
      private ParsedLicenseInfo GetLicenseInfoByLicenseKey( string licenseKey, List<ParsedLicenseInfo> parsedLicenseInfoList )
      {
         return parsedLicenseInfoList.Find( info => info.LicenseKey == licenseKey );
      }

      /// <summary>
      /// Chooses one parsing path: license-manager data wins when LicenseInfo has entries, and the
      /// feature-based path is used only when it is empty and LicenseFeatureInfos has entries.
      /// </summary>
      private void ParseLicenseInfo()
      {
         if ( _context.collectedData.LicenseInfo.Length != 0 )
         {
            _parsedLicenseInfoList = ParseLicenseList( _context.collectedData.LicenseInfo );
            _parsedHostLicenseUsageList = ParseLicenseAssignmentList( _context.collectedData.LicAssignment );
         }
         else if ( _context.collectedData.LicenseFeatureInfos.Length != 0 )
         {
            // Availability entries with real totals are loaded first, so the zero-count entries
            // built from LicenseFeatureInfos are added only for feature names not already present.
            if ( _context.collectedData.LicAvailability != null )
               _parsedLicenseFeaturesAvailableInfoList = ParseLicenseAvailability( _context.collectedData.LicAvailability );
            foreach ( var licAvail in ParseLicenseAvailability( _context.collectedData.LicenseFeatureInfos ) )
            {
               if ( _parsedLicenseFeaturesAvailableInfoList.Find(each => each.FeatureName == licAvail.FeatureName) == null)
                     _parsedLicenseFeaturesAvailableInfoList.Add( licAvail );
            }
            // Each key of MorValueToLicenseUsageDic is passed as the entity id, which the host
            // feature export later turns into a host key when it is not a GUID.
            foreach ( string key in _context.collectedData.MorValueToLicenseUsageDic.Keys )
            {
               _parsedHostFeatureUsageInfoList.Add( ParseLicenseUsage( _context.collectedData.MorValueToLicenseUsageDic[key], key ) );
            }

         }
      }

      /// <summary>
      /// Keeps total and available from each availability record, skipping null records and records
      /// without a feature; a null array yields an empty list.
      /// </summary>
      private List<ParsedLicenseFeaturesAvailability> ParseLicenseAvailability( LicenseAvailabilityInfo[] licenseAvailabilityInfo )
      {
         List<ParsedLicenseFeaturesAvailability> licenseFeaturesAvailability = new List<ParsedLicenseFeaturesAvailability>();
         if ( licenseAvailabilityInfo != null )
         {
            foreach ( LicenseAvailabilityInfo info in licenseAvailabilityInfo )
            {
               if ( info != null && info.feature != null )
                  licenseFeaturesAvailability.Add( new ParsedLicenseFeaturesAvailability( info.total, info.available, info.feature.costUnit, info.feature.featureName ) );
            }
         }
         return licenseFeaturesAvailability;
      }

      /// <summary>
      /// Builds availability entries with total and available set to 0, so Used is 0 and, on a
      /// VirtualCenter, the counts export as N/A.
      /// </summary>
      private List<ParsedLicenseFeaturesAvailability> ParseLicenseAvailability( LicenseFeatureInfo[] licenseFeatureInfo )
      {
         List<ParsedLicenseFeaturesAvailability> licenseFeaturesAvailability = new List<ParsedLicenseFeaturesAvailability>();
         if ( licenseFeatureInfo != null )
         {
            foreach ( LicenseFeatureInfo info in licenseFeatureInfo )
            {
               licenseFeaturesAvailability.Add( new ParsedLicenseFeaturesAvailability( 0, 0, info.costUnit, info.featureName ) );
            }
         }
         return licenseFeaturesAvailability;
      }

      /// <summary>
      /// Sums the required units of licensed reservations per feature and describes the license
      /// source for one host entity.
      /// </summary>
      private ParsedHostFeatureUsageInfo ParseLicenseUsage( LicenseUsageInfo licenseUsageInfo, string entityId )
      {
         Dictionary<string, int>    featureUsage     = new Dictionary<string, int>();
         Dictionary<string, string> costUnitFeatures = new Dictionary<string, string>();
         int                        totalUsage       = 0;

         if ( licenseUsageInfo.reservationInfo != null )
         {
            foreach ( var reservation in licenseUsageInfo.reservationInfo )
            {
               // Only reservations in the licensed state that require more than zero units count;
               // for example, two such reservations needing 2 and 4 units give a total usage of 6.
               if ( ( reservation.state == LicenseReservationInfoState.licensed ) && ( reservation.required > 0 ) )
               {
                  var featureInfo = GetFeatureByKey( licenseUsageInfo.featureInfo, reservation.key );
                  if ( featureInfo != null )
                  {
                     // Dictionary.Add throws when a second reservation resolves to the same
                     // feature name; that exception leaves ParseLicenseInfo and is handled in
                     // Export.
                     featureUsage.Add( featureInfo.featureName, reservation.required );
                     costUnitFeatures.Add( featureInfo.featureName, featureInfo.costUnit );
                     totalUsage += reservation.required;
                  }
               }
            }
         }

         // Stays empty when the source is null or of a type not tested below.
         string licenseSource = string.Empty;

         if ( licenseUsageInfo.source != null )
         {
            if ( licenseUsageInfo.source is EvaluationLicenseSource )
               licenseSource = "evaluation hours left: " + ( licenseUsageInfo.source as EvaluationLicenseSource ).remainingHours;
            else if ( licenseUsageInfo.source is LicenseServerSource )
               licenseSource = "license server: " + ( licenseUsageInfo.source as LicenseServerSource ).licenseServer;
            else if ( licenseUsageInfo.source is LocalLicenseSource )
               licenseSource = "license keys: " + ( licenseUsageInfo.source as LocalLicenseSource ).licenseKeys;
         }

         // The two dictionaries are passed on as they are and later read together by
         // ExportHostFeaturesUsageInfo.
         return new ParsedHostFeatureUsageInfo( licenseSource, entityId, totalUsage, featureUsage, costUnitFeatures );
      }

      /// <summary>
      /// Converts license-manager records into ParsedLicenseInfo values; a null or empty array
      /// gives an empty list.
      /// </summary>
      private List<ParsedLicenseInfo> ParseLicenseList( LicenseManagerLicenseInfo[] licenseInfos )
      {
         List<ParsedLicenseInfo> parsedLicenseInfoList = new List<ParsedLicenseInfo>();

         if ( licenseInfos == null || licenseInfos.Length == 0 )
            return parsedLicenseInfoList;

         foreach ( LicenseManagerLicenseInfo licInfo in licenseInfos )
         {
            try
            {
               // A missing or non-DateTime expirationDate leaves default(DateTime), which the
               // exporter shows as "Never".
               var expirationInfo = GetValueByKey( licInfo.properties, EXPIRATION_DATE );
               DateTime expirationDate = default( DateTime );
               if ( ( expirationInfo != null ) && ( expirationInfo is DateTime ) )
                  expirationDate = (DateTime)expirationInfo;

               // The maxHOST value is kept only when it is boxed as an int; otherwise the host
               // limit is 0.
               int maxHostLimit = 0;
               expirationInfo   = GetValueByKey( licInfo.properties, MAX_HOST );
               if ( ( expirationInfo != null ) && ( expirationInfo is int ) )
                  maxHostLimit = (int)expirationInfo;

               // The name is passed as the edition, the sourceId property becomes the license
               // source, and feature key/name pairs come from the feature properties.
               parsedLicenseInfoList.Add( new ParsedLicenseInfo(
                  licInfo.costUnit,
                  licInfo.used,
                  licInfo.total,
                  licInfo.name,
                  licInfo.licenseKey,
                  GetValueStringByKey( licInfo.properties, PRODUCT_NAME ),
                  GetValueStringByKey( licInfo.properties, PRODUCT_VERSION ),
                  expirationDate,
                  GetFeaturesKeyNameDictionary( licInfo.properties, FEATURE ),
                  GetValueStringByKey( licInfo.properties, SOURCE_ID ),
                  maxHostLimit ) );
            }
            catch ( Exception exception )
            {
               // A license that fails to parse is logged by key and left out of the list, while
               // the others are still parsed.
               Utilities.BaseLog.WriteError( $"VILicenseExporter.ParseLicenseList: License parsing error (licenseKey: {licInfo.licenseKey})" );
               Utilities.BaseLog.WriteError( exception );
               if ( exception is SqlException || exception is ThreadAbortException || exception is OperationCanceledException )
                  throw;
            }
         }

         return parsedLicenseInfoList;
      }

      /// <summary>
      /// Converts license assignments into per-host usage records; a null or empty array gives an
      /// empty list, and null entries are skipped.
      /// </summary>
      private List<ParsedHostLicenseUsageInfo> ParseLicenseAssignmentList( LicenseAssignmentManagerLicenseAssignment[] assignList )
      {
         List<ParsedHostLicenseUsageInfo> parsedHostLicenseUsageList = new List<ParsedHostLicenseUsageInfo>();

         if ( assignList == null || assignList.Length == 0 )
            return parsedHostLicenseUsageList;

         foreach ( LicenseAssignmentManagerLicenseAssignment assign in assignList )
         {
            try
            {
               if ( assign == null )
                  continue;
               // The as cast gives null when there is no assigned license, no expirationDate
               // property, or a value that is not a DateTime.
               DateTime? expiration = GetValueByKey( assign.assignedLicense?.properties, EXPIRATION_DATE ) as DateTime?;

               // The (int) cast requires entityCost to be present and boxed as an int; otherwise
               // it throws and this assignment is logged and left out.
               parsedHostLicenseUsageList.Add( new ParsedHostLicenseUsageInfo(
                  assign.entityId,
                  assign.entityDisplayName,
                  (int)GetValueByKey( assign.properties, ENTITY_COST ),
                  assign.assignedLicense == null ? string.Empty : assign.assignedLicense.licenseKey,
                  expiration,
                  GetValueStringListByKey( assign.properties, IN_USE_FEATURES ) ) );
            }
            catch ( Exception exception )
            {
               Utilities.BaseLog.WriteError( $"Parsing license error: {assign.entityDisplayName}" );
               Utilities.BaseLog.WriteError( exception );
               if ( exception is SqlException || exception is ThreadAbortException || exception is OperationCanceledException )
                  throw;
            }
         }

         return parsedHostLicenseUsageList;
      }

      /// <summary>
      /// Immutable snapshot of one license-manager record; null strings become empty strings in the
      /// constructor.
      /// </summary>
      public class ParsedLicenseInfo
      {
         private readonly int      _usedUnits;
         private readonly int      _totalUnits;
         private readonly DateTime _expirationDate;
         private readonly int      _hostNumberLimit;

         private readonly string                    _costUnit       = string.Empty;
         private readonly string                    _edition        = string.Empty;
         private readonly string                    _licenseKey     = string.Empty;
         private readonly string                    _productName    = string.Empty;
         private readonly string                    _productVersion = string.Empty;
         private readonly string                    _licenseSource  = string.Empty;
         private readonly Dictionary<string,string> _featureKeyNameDic = new Dictionary<string,string>();

         public string CostUnit
         {
            get { return _costUnit; }
         }

         public int UsedUnits
         {
            get { return _usedUnits; }
         }

         public int TotalUnits
         {
            get { return _totalUnits; }
         }

         /// <summary>
         /// Units still free, clamped at zero: total 10 with 4 used gives 6, and total 10 with 12
         /// used gives 0.
         /// </summary>
         public int Available
         {
            get
            {
               int available = _totalUnits - _usedUnits;
               if ( available <= 0 )
                  return 0;
               return available;
            }
         }

         public string Edition
         {
            get { return _edition; }
         }

         public string LicenseKey
         {
            get { return _licenseKey; }
         }

         public string ProductName
         {
            get { return _productName; }
         }

         public string ProductVersion
         {
            get { return _productVersion; }
         }

         public string LicenseSource
         {
            get { return _licenseSource; }
         }

         public DateTime ExpirationDate
         {
            get { return _expirationDate; }
         }

         public int HostNumberLimit
         {
            get { return _hostNumberLimit; }
         }

         public Dictionary<string,string> FeatureKeyNameDic
         {
            get { return _featureKeyNameDic; }
         }

         /// <summary>
         /// Takes featureKeyNameDic by reference without copying it, so changes to the passed
         /// dictionary show through FeatureKeyNameDic.
         /// </summary>
         public ParsedLicenseInfo( string     costUnit,
                                   int        used,
                                   int        total,
                                   string     edition,
                                   string     licenseKey,
                                   string     productName,
                                   string     productVersion,
                                   DateTime   expirationDate,
                                   Dictionary<string,string> featureKeyNameDic,
                                   string     sourceId,
                                   int        hostNumberLimit
                                   )
         {
            _costUnit       = costUnit ?? string.Empty;
            _usedUnits      = used;
            _totalUnits     = total;
            _licenseKey     = licenseKey ?? string.Empty;
            _productName    = productName ?? string.Empty;
            _productVersion = productVersion ?? string.Empty;
            _edition        = edition ?? string.Empty;

            _expirationDate = expirationDate;
            _featureKeyNameDic = featureKeyNameDic;
            _licenseSource  = sourceId ?? string.Empty;
            _hostNumberLimit = hostNumberLimit;
         }
      }

      /// <summary>
      /// One license assignment for one entity: its id and display name, the units it costs, the
      /// license key, an optional expiration and the in-use feature keys.
      /// </summary>
      private class ParsedHostLicenseUsageInfo 
      {
         private readonly string         _entityId            = string.Empty;
         private readonly string         _entityName          = string.Empty;
         private readonly string         _licenseKey          = string.Empty;
         private readonly int            _totalUsage;
         private          DateTime?      _expiration          = null;
         private readonly List<string>   _featureKeyList      = new List<string>();

         public string EntityId
         {
            get { return _entityId; }
         }

         public string EntityName
         {
            get { return _entityName; }
         }

         public int TotalUsage
         {
            get { return _totalUsage; }
         }

         public string LicenseKey
         {
            get { return _licenseKey; }
         }

         public DateTime? Expiration
         {
            get { return _expiration; }
         }

         public List<string> FeatureKeyList
         {
            get { return _featureKeyList; }
         }

         public ParsedHostLicenseUsageInfo( string entityId,
                                            string entityName,
                                            int    totalUsage,
                                            string licenseKey,
                                            DateTime? expiration,
                                            List<string> featureKeyList )
         {
            _entityId       = entityId ?? string.Empty;
            _entityName     = entityName ?? string.Empty;
            _totalUsage     = totalUsage;
            _licenseKey     = licenseKey ?? string.Empty;
            _expiration     = expiration;
            // The list is stored as passed; GetValueStringListByKey always supplies a list,
            // possibly empty.
            _featureKeyList = featureKeyList;
         }
      }

      /// <summary>
      /// Per-feature availability counts used by the legacy License object export.
      /// </summary>
      private class ParsedLicenseFeaturesAvailability 
      {
         private readonly string _costUnit    = string.Empty;
         private readonly string _featureName = string.Empty;
         private readonly int    _total;
         private readonly int    _available;
         private          int    _used;

         public int Total
         {
            get { return _total; }
         }

         public int Available
         {
            get { return _available; }
         }

         /// <summary>
         /// Recomputed on each read as total minus available, clamped at zero; total 8 with 3
         /// available gives 5, and total 0 with 0 available gives 0.
         /// </summary>
         public int Used
         {
            get
            {
               _used = _total - _available;
               _used = _used > 0 ? _used : 0;
               return _used;
            }
         }

         public string CostUnit
         {
            get { return _costUnit; }
         }

         public string FeatureName
         {
            get { return _featureName; }
         }

         public ParsedLicenseFeaturesAvailability( int total, int available, string costUnit, string featureName )
         {
            _total       = total;
            _available   = available;
            _costUnit    = costUnit ?? string.Empty;
            _featureName = featureName ?? string.Empty;
         }
      }

      /// <summary>
      /// Per-host feature usage built by ParseLicenseUsage: source text, entity id, summed units
      /// and per-feature used units and cost units keyed by feature name.
      /// </summary>
      private class ParsedHostFeatureUsageInfo
      {
         private readonly string _licenseSource = string.Empty;
         private readonly string _entityId      = string.Empty;
         private readonly int    _totalUsage;
         private readonly DateTime _expiration  = default( DateTime );

         private readonly Dictionary<string, int>    _featureUsageDic    = new Dictionary<string, int>();
         private readonly Dictionary<string, string> _featureCostUnitDic = new Dictionary<string, string>();

         public string LicenseSource
         {
            get { return _licenseSource; }
         }

         public string EntityId
         {
            get { return _entityId; }
         }

         public int TotalUsage
         {
            get { return _totalUsage; }
         }

         public DateTime Expiration
         {
            get { return _expiration; }
         }

         public Dictionary<string, int> FeatureUsageDic
         {
            get { return _featureUsageDic; }
         }

         public Dictionary<string, string> FeatureCostUnitDic
         {
            get { return _featureCostUnitDic; }
         }

         /// <summary>
         /// Both dictionaries are stored by reference and are expected to share the same
         /// feature-name keys.
         /// </summary>
         public ParsedHostFeatureUsageInfo( string source,
            string entityId,
            int totalUsage,
            Dictionary<string, int> featureUsageDic,
            Dictionary<string, string> featureCostUnitDic )
         {
            _licenseSource     = source ?? string.Empty;
            _entityId          = entityId ?? string.Empty;
            _totalUsage        = totalUsage;
            _featureUsageDic   = featureUsageDic;
            _featureCostUnitDic  = featureCostUnitDic;
         }
      }

      #region Dictionary extraction

      /// <summary>
      /// Builds a key-to-value map from every KeyValue stored under the given property key,
      /// skipping nulls, other types and entries with a null key or value; a repeated key makes Add
      /// throw.
      /// </summary>
      private Dictionary<string, string> GetFeaturesKeyNameDictionary( KeyAnyValue[] keyValues, string key )
      {
         var prodDic = new Dictionary<string, string>();

         foreach ( var value in GetValueListByKey( keyValues, key ) )
         {
            if ( value != null && value is KeyValue && ( ( KeyValue )value ).value != null && ( ( KeyValue )value ).key != null )
               prodDic.Add( ( ( KeyValue )value ).key, ( ( KeyValue )value ).value );
         }
         return prodDic;
      }

      /// <summary>
      /// Returns every value stored under the key, in array order, including null values; a null
      /// array gives an empty list.
      /// </summary>
      private List<object> GetValueListByKey( KeyAnyValue[] keyValues, string key )
      {
         var valueList = new List<object>();
         if ( keyValues != null )
         {
            foreach ( KeyAnyValue keyValue in keyValues )
            {
               if ( keyValue.key.Equals( key ) )
                  valueList.Add( keyValue.value );
            }
         }
         return valueList;
      }

      /// <summary>
      /// Like GetValueListByKey but casts each match to string, so a non-string value throws
      /// InvalidCastException, while null values are added as null.
      /// </summary>
      private List<string> GetValueStringListByKey( KeyAnyValue[] keyValues, string key )
      {
         var valueList = new List<string>();
         if ( keyValues != null )
         {
            foreach ( KeyAnyValue keyValue in keyValues )
            {
               if ( keyValue.key.Equals( key ) )
                  valueList.Add( (string)keyValue.value );
            }
         }
         return valueList;
      }

      /// <summary>
      /// Returns the first value whose key matches, or null when the array is null or has no match;
      /// later duplicates are ignored.
      /// </summary>
      private object GetValueByKey( KeyAnyValue[] keyValues, string key )
      {
         if ( keyValues != null )
         {
            foreach ( KeyAnyValue keyValue in keyValues )
            {
               if ( keyValue.key.Equals( key ) )
                  return keyValue.value;
            }
         }
         return null;
      }

      /// <summary>
      /// Gives the matched value only when it is a string; a missing or differently typed value
      /// yields an empty string.
      /// </summary>
      private string GetValueStringByKey( KeyAnyValue[] keyValues, string key )
      {
         object value = GetValueByKey( keyValues, key );

         if ( ( value != null ) && ( value is string ) )
            return (string)value;

         return string.Empty;
      }

      /// <summary>
      /// Looks up a feature by key and returns its name, or an empty string when none matches.
      /// </summary>
      private string GetFeatureNameByKey( LicenseFeatureInfo[] featureInfo, string featureKey )
      {
         var f = GetFeatureByKey( featureInfo, featureKey );
         if ( f != null )
            return f.featureName;

         return string.Empty;
      }

      /// <summary>
      /// Linear search returning the first feature whose key equals featureKey exactly, or null
      /// when the array is null or nothing matches.
      /// </summary>
      private LicenseFeatureInfo GetFeatureByKey( LicenseFeatureInfo[] featureInfo, string featureKey )
      {
         if ( featureInfo != null )
         {
            foreach ( var f in featureInfo )
            {
               if ( f.key.Equals( featureKey ) )
                  return f;
            }
         }
         return null;
      }

      #endregion
   }
}
