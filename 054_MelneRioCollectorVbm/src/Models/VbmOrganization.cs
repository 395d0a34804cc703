/*
 * Maps one organization object from a REST API response, given as a Json.NET token, into a flat
 * VbmOrganization record, with each settings block stored as a group of prefixed fields. Parse is
 * the entry point: it picks ParseV7 or ParseV8 by API version and wraps any failure in
 * ObjectParseException. Each versioned parser reads the "type" property first, deserializes the
 * whole object into that version's Office 365, on-premises or hybrid DTO, and copies only the
 * fields that kind carries, leaving the rest null. Local helper functions copy each settings
 * block, and only when the block is present. ParseV7 also rewrites DateTime.MinValue backup dates
 * to null inside the input object before deserializing, so it changes the caller's token in place.
 */
using Newtonsoft.Json.Linq;
using System.Text;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Enums;
using StringBuilder = System.Text.StringBuilder;

namespace MelneRio.Collector.Vbm.Models
{
   /// <summary>
   /// Record subclass for one organization: the base is built with the shared ClassInfo, properties
   /// marked RecordField hold the values, and Id is the record key. Nullable fields stay null when
   /// the source did not supply them or the organization kind has no such data, for example Region
   /// on an on-premises organization.
   /// </summary>
   public class VbmOrganization : Record
   {
      /// <summary>
      /// Fixed collection name exposed to other code; because it is const, its value is copied into
      /// any assembly that references it at compile time.
      /// </summary>
      public const string CollectionName = "CollectionOrganizations";
      /// <summary>
      /// Fixed class identifier, parsed once at type initialization and passed as the first
      /// ClassInfo argument.
      /// </summary>
      public static readonly Guid ClassId = Guid.Parse("84CD81FD-CB96-496C-AF0B-0D7302502EED");
      /// <summary>
      /// Builds the ClassInfo only on the first read of ClassInfo; Lazy&lt;T&gt; in its default
      /// mode runs the factory once even when first reads happen at the same time, so every
      /// instance shares one ClassInfo object.
      /// </summary>
      private static readonly Lazy<ClassInfo> LazyClassInfo = new Lazy<ClassInfo>(() => new ClassInfo(
          ClassId,
          "Organization",
          typeof(VbmOrganization)
      ));
      public static ClassInfo ClassInfo => LazyClassInfo.Value;

      /// <summary>
      /// Every instance passes the shared ClassInfo to the Record base, so constructing the first
      /// instance runs the lazy factory if nothing has read ClassInfo before.
      /// </summary>
      public VbmOrganization() : base(ClassInfo) { }

      /// <summary>
      /// Copied from the source object's id. The parsers throw when that id is null, so a parsed
      /// record's key never falls back to the default Guid because an id is missing.
      /// </summary>
      [RecordKey]
      public Guid Id { get; set; }

      [RecordField] public string? Name { get; set; }
      [RecordField] public string? OfficeName { get; set; }
      /// <summary>
      /// Set on every parsed record from the source "type" before any other field; together with Id
      /// it is one of only two non-nullable record fields.
      /// </summary>
      [RecordField] public VbmOrganizationType Type { get; set; }
      /// <summary>
      /// Only Office 365 and hybrid organizations fill this; on-premises ones leave it null.
      /// </summary>
      [RecordField] public VbmOrganizationRegion? Region { get; set; }
      [RecordField] public bool? IsBackedUp { get; set; }

      /// <summary>
      /// UTC time taken from the source's offset value; stays null when the source omitted it, and
      /// in API version 7 also when the source held DateTime.MinValue.
      /// </summary>
      [RecordField] public DateTime? FirstBackupTime { get; set; }

      [RecordField] public DateTime? LastBackupTime { get; set; }

      #region Office 365

      /// <summary>
      /// The three online flags come from Office 365 and hybrid sources, while IsSharePoint and
      /// IsExchange come from on-premises and hybrid sources, so each kind leaves the flags it
      /// lacks null.
      /// </summary>
      [RecordField] public bool? IsExchangeOnline { get; set; }
      [RecordField] public bool? IsSharePointOnline { get; set; }
      [RecordField] public bool? IsTeamsOnline { get; set; }
      [RecordField] public bool? IsSharePoint { get; set; }
      [RecordField] public bool? IsExchange { get; set; }

      /// <summary>
      /// Flattened Exchange Online connection settings; all of them stay null when the source has
      /// no such block.
      /// </summary>
      [RecordField] public bool? ExchangeOnlineSettings_UseApplicationOnlyAuth { get; set; }
      [RecordField] public string? ExchangeOnlineSettings_OfficeOrganizationName { get; set; }
      [RecordField] public string? ExchangeOnlineSettings_Account { get; set; }
      [RecordField] public bool? ExchangeOnlineSettings_GrantAdminAccess { get; set; }
      [RecordField] public bool? ExchangeOnlineSettings_UseMfa { get; set; }
      [RecordField] public bool? ExchangeOnlineSettings_UseCustomCylenoAadApplication { get; set; }
      [RecordField] public Guid? ExchangeOnlineSettings_ApplicationId { get; set; }
      [RecordField] public string? ExchangeOnlineSettings_ApplicationCertificate { get; set; }
      [RecordField] public string? ExchangeOnlineSettings_ApplicationCertificateThumbprint { get; set; }

      /// <summary>
      /// Same shape as the Exchange Online group and filled from the same DTO type, but from the
      /// source's separate SharePoint Online settings object.
      /// </summary>
      [RecordField] public bool? SharePointOnlineSettings_UseApplicationOnlyAuth { get; set; }
      [RecordField] public string? SharePointOnlineSettings_OfficeOrganizationName { get; set; }
      [RecordField] public bool? SharePointOnlineSettings_SharePointSaveAllWebParts { get; set; }
      [RecordField] public string? SharePointOnlineSettings_Account { get; set; }
      [RecordField] public bool? SharePointOnlineSettings_GrantAdminAccess { get; set; }
      [RecordField] public bool? SharePointOnlineSettings_UseMfa { get; set; }
      [RecordField] public bool? SharePointOnlineSettings_UseCustomCylenoAadApplication { get; set; }
      [RecordField] public Guid? SharePointOnlineSettings_ApplicationId { get; set; }
      [RecordField] public string? SharePointOnlineSettings_ApplicationCertificate { get; set; }
      [RecordField] public string? SharePointOnlineSettings_ApplicationCertificateThumbprint { get; set; }

      #endregion

      #region On-Premises

      /// <summary>
      /// Flattened on-premises Exchange settings, all null when the source has no Exchange settings
      /// block.
      /// </summary>
      [RecordField] public string? ExchangeSettings_ServerName { get; set; }
      [RecordField] public string? ExchangeSettings_Username { get; set; }
      [RecordField] public bool? ExchangeSettings_UseSsl { get; set; }
      [RecordField] public bool? ExchangeSettings_SkipCaVerification { get; set; }
      [RecordField] public bool? ExchangeSettings_SkipCommonNameVerification { get; set; }
      [RecordField] public bool? ExchangeSettings_SkipRevocationCheck { get; set; }
      [RecordField] public bool? ExchangeSettings_GrantImpersonation { get; set; }
      [RecordField] public bool? ExchangeSettings_ConfigureThrottlingPolicy { get; set; }

      /// <summary>
      /// Flattened on-premises SharePoint settings; unlike the Exchange group it has a server port
      /// and no impersonation or throttling flags.
      /// </summary>
      [RecordField] public string? SharePointSettings_ServerName { get; set; }
      [RecordField] public string? SharePointSettings_Username { get; set; }
      [RecordField] public bool? SharePointSettings_UseSsl { get; set; }
      [RecordField] public bool? SharePointSettings_SkipCaVerification { get; set; }
      [RecordField] public bool? SharePointSettings_SkipCommonNameVerification { get; set; }
      [RecordField] public bool? SharePointSettings_SkipRevocationCheck { get; set; }
      [RecordField] public int? SharePointSettings_ServerPort { get; set; }
      [RecordField] public bool? SharePointSettings_GrantAccessToSiteCollections { get; set; }

      #endregion

      /// <summary>
      /// Passes the organization id straight to Key.CreateUid and returns its result; no other
      /// input is involved.
      /// </summary>
      internal static Guid CreateKeyUid(Guid organizationId) => Key.CreateUid(organizationId);

      /// <summary>
      /// Example: apiVersion 9 reaches the switch default, and the ArgumentOutOfRangeException it
      /// throws is caught below and rethrown as ObjectParseException, as is any error raised inside
      /// the versioned parsers.
      /// </summary>
      internal static VbmOrganization Parse(int apiVersion, JToken src)
      {

         try
         {
            // The null check sits inside the try, so a null src reaches callers as
            // ObjectParseException built from ArgumentNullException, not as the bare exception.
            ArgumentNullException.ThrowIfNull(src, nameof(src));

            // The casts to JObject throw InvalidCastException for an array or plain value token;
            // that exception is wrapped below as well.
            return apiVersion switch
            {
               7 => ParseV7((JObject)src),
               8 => ParseV8((JObject)src),
               _ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty)
            };
         }
         catch (Exception e)
         {
            // Catching every exception type means callers see one exception type; the original
            // exception is handed to its constructor.
            throw new ObjectParseException(e);
         }
      }

      /// <summary>
      /// Parses an API version 7 object. It modifies src before deserializing, so a caller that
      /// reads the token again afterwards finds null where MinValue dates were.
      /// </summary>
      internal static VbmOrganization ParseV7(JObject src)
      {
         // restore previous null value
         {
            // The key is matched ignoring case. Only a token already typed as Date and equal to
            // DateTime.MinValue matches; a date still held as a string token, or any other date,
            // is left alone. Example: a Date token of 0001-01-01T00:00:00 becomes a null JValue,
            // so FirstBackupTime below ends up null rather than a year-one time.
            if (src.TryGetValue(
               "FirstBackupTime",
               StringComparison.OrdinalIgnoreCase,
               out var firstBackupTimeToken) && firstBackupTimeToken.Type == JTokenType.Date &&
               firstBackupTimeToken.Value<DateTime>() == DateTime.MinValue)
            {
               // Replacing the token inside src before the ToObject calls below is what makes the
               // DTO deserialize a null here.
               firstBackupTimeToken.Replace(new JValue(default(DateTime?)));
            }

            // Same rule as for the first backup time, applied on its own, so either date can be
            // nulled without the other.
            if (src.TryGetValue(
               "LastBackupTime",
               StringComparison.OrdinalIgnoreCase,
               out var lastBackupTimeToken) && lastBackupTimeToken.Type == JTokenType.Date &&
               lastBackupTimeToken.Value<DateTime>() == DateTime.MinValue)
            {
               lastBackupTimeToken.Replace(new JValue(default(DateTime?)));
            }
         }

         // Reads "type" with the exact-case indexer, unlike the case-insensitive lookups above. A
         // missing property gives null and the ToObject call then throws, which Parse wraps; the
         // null-forgiving operator only silences the compiler.
         var organizationType = src["type"]!.ToObject<OpenApiV7.RestOrganizationType>();
         // Type is set before branching; each branch then deserializes all of src again into its
         // own DTO.
         var result = new VbmOrganization
         {
            Type = OpenApiV7.EnumConverter.Convert(organizationType)
         };

         switch (organizationType)
         {
            // Office 365 kind: copies region, the online service flags and the two online settings
            // blocks; the on-premises fields stay null.
            case OpenApiV7.RestOrganizationType.Office365:
               {
                  // ReSharper disable once StringLiteralTypo
                  var office365org = src.ToObject<OpenApiV7.RestOffice365Organization>() ??
                                     throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

                  // A null id in the DTO stops parsing instead of producing a record without a
                  // key.
                  result.Id = office365org.Id ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
                  result.Name = office365org.Name;
                  result.OfficeName = office365org.OfficeName;
                  // Region is converted only when present, so an absent region stays null instead
                  // of mapping to some enum value.
                  result.Region = office365org.Region.HasValue ? OpenApiV7.EnumConverter.Convert(office365org.Region.Value) : default(VbmOrganizationRegion?);
                  result.IsBackedUp = office365org.IsBackedup;
                  // UtcDateTime turns the offset value into UTC; a null source stays null through
                  // the conditional access.
                  result.FirstBackupTime = office365org.FirstBackuptime?.UtcDateTime;
                  result.LastBackupTime = office365org.LastBackuptime?.UtcDateTime;
                  result.IsTeamsOnline = office365org.IsTeamsOnline;
                  result.IsExchangeOnline = office365org.IsExchangeOnline;
                  result.IsSharePointOnline = office365org.IsSharePointOnline;

                  // The property pattern both tests for null and binds the block; without the
                  // block every ExchangeOnlineSettings_ field stays null.
                  if (office365org.ExchangeOnlineSettings is { } exchangeOnlineSettings)
                  {
                     CopyExchangeOnlineSettings(exchangeOnlineSettings, result);
                  }

                  if (office365org.SharePointOnlineSettings is { } sharePointOnlineSettings)
                  {
                     CopySharePointOnlineSettings(sharePointOnlineSettings, result);
                  }

                  break;
               }
            // On-premises kind: no region and no online flags; only the Exchange and SharePoint
            // server blocks are copied.
            case OpenApiV7.RestOrganizationType.OnPremises:
               {
                  var onPremOrg = src.ToObject<OpenApiV7.RestOnPremisesOrganization>() ??
                                  throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

                  result.Id = onPremOrg.Id ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
                  result.Name = onPremOrg.Name;
                  result.OfficeName = onPremOrg.OfficeName;
                  result.IsBackedUp = onPremOrg.IsBackedup;
                  result.FirstBackupTime = onPremOrg.FirstBackuptime?.UtcDateTime;
                  result.LastBackupTime = onPremOrg.LastBackuptime?.UtcDateTime;
                  result.IsExchange = onPremOrg.IsExchange;
                  result.IsSharePoint = onPremOrg.IsSharepoint;

                  if (onPremOrg.ExchangeSettings is { } exchangeSettings)
                  {
                     CopyExchangeSettings(exchangeSettings, result);
                  }

                  if (onPremOrg.SharepointSettings is { } sharePointSettings)
                  {
                     CopySharePointSettings(sharePointSettings, result);
                  }

                  break;
               }
            // Hybrid kind: the union of the other two, copying region, all five service flags and
            // all four settings blocks, each block only when present.
            case OpenApiV7.RestOrganizationType.Hybrid:
               {
                  // ReSharper disable once StringLiteralTypo
                  var hybridOrg = src.ToObject<OpenApiV7.RestHybridOrganization>() ??
                                  throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

                  result.Id = hybridOrg.Id ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
                  result.Name = hybridOrg.Name;
                  result.OfficeName = hybridOrg.OfficeName;
                  result.Region = hybridOrg.Region.HasValue ? OpenApiV7.EnumConverter.Convert(hybridOrg.Region.Value) : default(VbmOrganizationRegion?);
                  result.IsBackedUp = hybridOrg.IsBackedup;
                  result.FirstBackupTime = hybridOrg.FirstBackuptime?.UtcDateTime;
                  result.LastBackupTime = hybridOrg.LastBackuptime?.UtcDateTime;
                  result.IsTeamsOnline = hybridOrg.IsTeamsOnline;
                  result.IsExchangeOnline = hybridOrg.IsExchangeOnline;
                  result.IsSharePointOnline = hybridOrg.IsSharePointOnline;
                  result.IsExchange = hybridOrg.IsExchange;
                  result.IsSharePoint = hybridOrg.IsSharepoint;

                  if (hybridOrg.ExchangeOnlineSettings is { } exchangeOnlineSettings)
                  {
                     CopyExchangeOnlineSettings(exchangeOnlineSettings, result);
                  }

                  if (hybridOrg.SharePointOnlineSettings is { } sharePointOnlineSettings)
                  {
                     CopySharePointOnlineSettings(sharePointOnlineSettings, result);
                  }

                  if (hybridOrg.ExchangeSettings is { } exchangeSettings)
                  {
                     CopyExchangeSettings(exchangeSettings, result);
                  }

                  if (hybridOrg.SharepointSettings is { } sharePointSettings)
                  {
                     CopySharePointSettings(sharePointSettings, result);
                  }

                  break;
               }
            // Any type value other than the three handled kinds ends here; called through Parse,
            // this exception is wrapped in ObjectParseException.
            default:
               throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid organization type");
         }

         return result;

         // Local functions
         void CopyExchangeOnlineSettings(
            OpenApiV7.RESTOffice365ConnectionSettings from,
            VbmOrganization to)
         {
            // Copies the connection settings one to one into the ExchangeOnlineSettings_ fields,
            // assigning values as they come with no checks.
            to.ExchangeOnlineSettings_UseApplicationOnlyAuth = from.UseApplicationOnlyAuth;
            to.ExchangeOnlineSettings_OfficeOrganizationName = from.OfficeOrganizationName;
            to.ExchangeOnlineSettings_Account = from.Account;
            to.ExchangeOnlineSettings_GrantAdminAccess = from.GrantAdminAccess;
            to.ExchangeOnlineSettings_UseMfa = from.UseMfa;
            to.ExchangeOnlineSettings_UseCustomCylenoAadApplication = from.UseCustomCylenoAADApplication;
            to.ExchangeOnlineSettings_ApplicationId = from.ApplicationId;
            to.ExchangeOnlineSettings_ApplicationCertificate = from.ApplicationCertificate;
            to.ExchangeOnlineSettings_ApplicationCertificateThumbprint = from.ApplicationCertificateThumbprint;
         }

         // Takes the same DTO type as the Exchange Online helper but writes only the
         // SharePointOnlineSettings_ fields, so a hybrid organization keeps both blocks apart.
         void CopySharePointOnlineSettings(
            OpenApiV7.RESTOffice365ConnectionSettings from,
            VbmOrganization to)
         {
            to.SharePointOnlineSettings_UseApplicationOnlyAuth = from.UseApplicationOnlyAuth;
            to.SharePointOnlineSettings_OfficeOrganizationName = from.OfficeOrganizationName;
            to.SharePointOnlineSettings_Account = from.Account;
            to.SharePointOnlineSettings_GrantAdminAccess = from.GrantAdminAccess;
            to.SharePointOnlineSettings_UseMfa = from.UseMfa;
            to.SharePointOnlineSettings_UseCustomCylenoAadApplication = from.UseCustomCylenoAADApplication;
            to.SharePointOnlineSettings_ApplicationId = from.ApplicationId;
            to.SharePointOnlineSettings_ApplicationCertificate = from.ApplicationCertificate;
            to.SharePointOnlineSettings_ApplicationCertificateThumbprint = from.ApplicationCertificateThumbprint;
         }

         // Copies the on-premises Exchange block field by field, mapping the source's irregularly
         // capitalized names onto the record's names.
         void CopyExchangeSettings(
            OpenApiV7.RESTExchangeSettings from,
            VbmOrganization to)
         {
            to.ExchangeSettings_ServerName = from.ServerName;
            to.ExchangeSettings_Username = from.Username;
            to.ExchangeSettings_UseSsl = from.UseSSL;
            to.ExchangeSettings_SkipCaVerification = from.SkipCAverification;
            to.ExchangeSettings_SkipCommonNameVerification = from.SkipCommonnameverification;
            to.ExchangeSettings_SkipRevocationCheck = from.SkipRevocationcheck;
            to.ExchangeSettings_GrantImpersonation = from.GrantImpersonation;
            to.ExchangeSettings_ConfigureThrottlingPolicy = from.ConfigureThrottlingpolicy;
         }

         // Copies the on-premises SharePoint block, including the server port exactly as given,
         // with no range check.
         void CopySharePointSettings(
            OpenApiV7.RESTSharepointSettings from,
            VbmOrganization to)
         {
            to.SharePointSettings_ServerName = from.ServerName;
            to.SharePointSettings_Username = from.Username;
            to.SharePointSettings_UseSsl = from.UseSSL;
            to.SharePointSettings_SkipCaVerification = from.SkipCAverification;
            to.SharePointSettings_SkipCommonNameVerification = from.SkipCommonnameverification;
            to.SharePointSettings_SkipRevocationCheck = from.SkipRevocationcheck;
            to.SharePointSettings_ServerPort = from.ServerPort;
            to.SharePointSettings_GrantAccessToSiteCollections = from.GrantAccesstositecollections;
         }
      }

      /// <summary>
      /// Parses an API version 8 object with the same order and per-kind field mapping as ParseV7,
      /// against the version 8 DTOs and enum converter. It has no MinValue-to-null step, so src is
      /// left unmodified and dates are taken as the DTO deserializes them.
      /// </summary>
      internal static VbmOrganization ParseV8(JObject src)
      {
         // Same exact-case "type" read as in ParseV7; a missing property throws here too.
         var organizationType = src["type"]!.ToObject<OpenApiV8.RestOrganizationType>();
         var result = new VbmOrganization
         {
            Type = OpenApiV8.EnumConverter.Convert(organizationType)
         };

         switch (organizationType)
         {
            // Office 365 kind, as in version 7: region, online flags and the two online settings
            // blocks.
            case OpenApiV8.RestOrganizationType.Office365:
               {
                  // ReSharper disable once StringLiteralTypo
                  var office365org = src.ToObject<OpenApiV8.RestOffice365Organization>() ??
                                     throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

                  // A null id throws, as in version 7, so no record leaves here without a key.
                  result.Id = office365org.Id ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
                  result.Name = office365org.Name;
                  result.OfficeName = office365org.OfficeName;
                  result.Region = office365org.Region.HasValue ? OpenApiV8.EnumConverter.Convert(office365org.Region.Value) : default(VbmOrganizationRegion?);
                  result.IsBackedUp = office365org.IsBackedup;
                  // Converted to UTC as in version 7, but nothing in this method turns a MinValue
                  // date into null first.
                  result.FirstBackupTime = office365org.FirstBackuptime?.UtcDateTime;
                  result.LastBackupTime = office365org.LastBackuptime?.UtcDateTime;
                  result.IsTeamsOnline = office365org.IsTeamsOnline;
                  result.IsExchangeOnline = office365org.IsExchangeOnline;
                  result.IsSharePointOnline = office365org.IsSharePointOnline;

                  if (office365org.ExchangeOnlineSettings is { } exchangeOnlineSettings)
                  {
                     CopyExchangeOnlineSettings(exchangeOnlineSettings, result);
                  }

                  if (office365org.SharePointOnlineSettings is { } sharePointOnlineSettings)
                  {
                     CopySharePointOnlineSettings(sharePointOnlineSettings, result);
                  }

                  break;
               }
            // On-premises kind: server flags and the Exchange and SharePoint server blocks only;
            // Region and the online fields stay null.
            case OpenApiV8.RestOrganizationType.OnPremises:
               {
                  var onPremOrg = src.ToObject<OpenApiV8.RestOnPremisesOrganization>() ??
                                  throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

                  result.Id = onPremOrg.Id ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
                  result.Name = onPremOrg.Name;
                  result.OfficeName = onPremOrg.OfficeName;
                  result.IsBackedUp = onPremOrg.IsBackedup;
                  result.FirstBackupTime = onPremOrg.FirstBackuptime?.UtcDateTime;
                  result.LastBackupTime = onPremOrg.LastBackuptime?.UtcDateTime;
                  result.IsExchange = onPremOrg.IsExchange;
                  result.IsSharePoint = onPremOrg.IsSharepoint;

                  if (onPremOrg.ExchangeSettings is { } exchangeSettings)
                  {
                     CopyExchangeSettings(exchangeSettings, result);
                  }

                  if (onPremOrg.SharepointSettings is { } sharePointSettings)
                  {
                     CopySharePointSettings(sharePointSettings, result);
                  }

                  break;
               }
            // Hybrid kind copies everything the other two kinds copy, each settings block only
            // when present.
            case OpenApiV8.RestOrganizationType.Hybrid:
               {
                  // ReSharper disable once StringLiteralTypo
                  var hybridOrg = src.ToObject<OpenApiV8.RestHybridOrganization>() ??
                                  throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

                  result.Id = hybridOrg.Id ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
                  result.Name = hybridOrg.Name;
                  result.OfficeName = hybridOrg.OfficeName;
                  result.Region = hybridOrg.Region.HasValue ? OpenApiV8.EnumConverter.Convert(hybridOrg.Region.Value) : default(VbmOrganizationRegion?);
                  result.IsBackedUp = hybridOrg.IsBackedup;
                  result.FirstBackupTime = hybridOrg.FirstBackuptime?.UtcDateTime;
                  result.LastBackupTime = hybridOrg.LastBackuptime?.UtcDateTime;
                  result.IsTeamsOnline = hybridOrg.IsTeamsOnline;
                  result.IsExchangeOnline = hybridOrg.IsExchangeOnline;
                  result.IsSharePointOnline = hybridOrg.IsSharePointOnline;
                  result.IsExchange = hybridOrg.IsExchange;
                  result.IsSharePoint = hybridOrg.IsSharepoint;

                  if (hybridOrg.ExchangeOnlineSettings is { } exchangeOnlineSettings)
                  {
                     CopyExchangeOnlineSettings(exchangeOnlineSettings, result);
                  }

                  if (hybridOrg.SharePointOnlineSettings is { } sharePointOnlineSettings)
                  {
                     CopySharePointOnlineSettings(sharePointOnlineSettings, result);
                  }

                  if (hybridOrg.ExchangeSettings is { } exchangeSettings)
                  {
                     CopyExchangeSettings(exchangeSettings, result);
                  }

                  if (hybridOrg.SharepointSettings is { } sharePointSettings)
                  {
                     CopySharePointSettings(sharePointSettings, result);
                  }

                  break;
               }
            // Any other type value throws, and Parse wraps it when it is the caller.
            default:
               throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid organization type");
         }

         return result;

         // Local functions
         void CopyExchangeOnlineSettings(
            OpenApiV8.RESTOffice365ConnectionSettings from,
            VbmOrganization to)
         {
            // The version 8 helpers match the version 7 ones field for field and differ only in
            // their parameter types, so a field added to the record needs an assignment in both
            // versions.
            to.ExchangeOnlineSettings_UseApplicationOnlyAuth = from.UseApplicationOnlyAuth;
            to.ExchangeOnlineSettings_OfficeOrganizationName = from.OfficeOrganizationName;
            to.ExchangeOnlineSettings_Account = from.Account;
            to.ExchangeOnlineSettings_GrantAdminAccess = from.GrantAdminAccess;
            to.ExchangeOnlineSettings_UseMfa = from.UseMfa;
            to.ExchangeOnlineSettings_UseCustomCylenoAadApplication = from.UseCustomCylenoAADApplication;
            to.ExchangeOnlineSettings_ApplicationId = from.ApplicationId;
            to.ExchangeOnlineSettings_ApplicationCertificate = from.ApplicationCertificate;
            to.ExchangeOnlineSettings_ApplicationCertificateThumbprint = from.ApplicationCertificateThumbprint;
         }

         void CopySharePointOnlineSettings(
            OpenApiV8.RESTOffice365ConnectionSettings from,
            VbmOrganization to)
         {
            // Writes only SharePointOnlineSettings_ fields, even though the DTO type is the one
            // the Exchange Online helper also reads.
            to.SharePointOnlineSettings_UseApplicationOnlyAuth = from.UseApplicationOnlyAuth;
            to.SharePointOnlineSettings_OfficeOrganizationName = from.OfficeOrganizationName;
            to.SharePointOnlineSettings_Account = from.Account;
            to.SharePointOnlineSettings_GrantAdminAccess = from.GrantAdminAccess;
            to.SharePointOnlineSettings_UseMfa = from.UseMfa;
            to.SharePointOnlineSettings_UseCustomCylenoAadApplication = from.UseCustomCylenoAADApplication;
            to.SharePointOnlineSettings_ApplicationId = from.ApplicationId;
            to.SharePointOnlineSettings_ApplicationCertificate = from.ApplicationCertificate;
            to.SharePointOnlineSettings_ApplicationCertificateThumbprint = from.ApplicationCertificateThumbprint;
         }

         void CopyExchangeSettings(
            OpenApiV8.RESTExchangeSettings from,
            VbmOrganization to)
         {
            // Same Exchange server mapping as in version 7, including the capitalization
            // differences between the DTO and record names.
            to.ExchangeSettings_ServerName = from.ServerName;
            to.ExchangeSettings_Username = from.Username;
            to.ExchangeSettings_UseSsl = from.UseSSL;
            to.ExchangeSettings_SkipCaVerification = from.SkipCAverification;
            to.ExchangeSettings_SkipCommonNameVerification = from.SkipCommonnameverification;
            to.ExchangeSettings_SkipRevocationCheck = from.SkipRevocationcheck;
            to.ExchangeSettings_GrantImpersonation = from.GrantImpersonation;
            to.ExchangeSettings_ConfigureThrottlingPolicy = from.ConfigureThrottlingpolicy;
         }

         void CopySharePointSettings(
            OpenApiV8.RESTSharepointSettings from,
            VbmOrganization to)
         {
            // SharePoint server block for version 8; the port is copied without a range check, as
            // in version 7.
            to.SharePointSettings_ServerName = from.ServerName;
            to.SharePointSettings_Username = from.Username;
            to.SharePointSettings_UseSsl = from.UseSSL;
            to.SharePointSettings_SkipCaVerification = from.SkipCAverification;
            to.SharePointSettings_SkipCommonNameVerification = from.SkipCommonnameverification;
            to.SharePointSettings_SkipRevocationCheck = from.SkipRevocationcheck;
            to.SharePointSettings_ServerPort = from.ServerPort;
            to.SharePointSettings_GrantAccessToSiteCollections = from.GrantAccesstositecollections;
         }
      }

   }
}
