/*
 * Declares part of the EF Core context for the reporter database, with one DbSet per mapped
 * entity: extension items and their widgets, data sources and parameter types, the object and
 * property model, resources, report caches and billing factors. Each set is a queryable,
 * change-tracked entry point. Queries against a set are translated to SQL, and adds or removes on
 * it are written only when the context saves.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.Reporter.Billing;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.NotSorted;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Resources;

namespace Cyleno.Reporter.Entities;

public partial class ReporterDbContext : DbContext, IPriorityContext
{
    /// <summary>
    /// Under EF Core conventions, a table name that is not configured otherwise comes from the
    /// DbSet property name, so renaming any property here can change the table it maps to. Marking
    /// the sets virtual lets derived contexts or test doubles replace them.
    /// </summary>
    public virtual DbSet<BusinessviewTaskContainer> BusinessviewTaskContainers { get; set; }

    public virtual DbSet<CacheProcedure> CacheProcedures { get; set; }

    public virtual DbSet<Chain> Chains { get; set; }

    public virtual DbSet<DatabaseVersion> DatabaseVersions { get; set; }

    public virtual DbSet<DatastoresToIgnore> DatastoresToIgnores { get; set; }

    public virtual DbSet<EventPropagationMap> EventPropagationMaps { get; set; }

    public virtual DbSet<ExtensionItem> ExtensionItems { get; set; }
    
    public virtual DbSet<ExtensionItemParameter> ExtensionItemParameters { get; set; }

    public virtual DbSet<ExtensionItemWidget> ExtensionItemWidgets { get; set; }

    public virtual DbSet<ExtensionItemWidgetDataSource> ExtensionItemWidgetDataSources { get; set; }

    public virtual DbSet<ExtensionItemWidgetDataSourceParameter> ExtensionItemWidgetDataSourceParameters { get; set; }

    public virtual DbSet<ExtensionItemWidgetDataSourceFields> ExtensionItemWidgetDataSourceFields { get; set; }
    
    public virtual DbSet<ExtensionItemWidgetLink> ExtensionItemWidgetLinks { get; set; }

    public virtual DbSet<ExtensionItemWidgetLinkParametersMap> ExtensionItemWidgetLinkParametersMaps { get; set; }

    public virtual DbSet<ParameterTypeDataSource> ParameterTypeDataSources { get; set; }

    public virtual DbSet<ParameterTypeDataSourceParameter> ParameterTypeDataSourceParameters { get; set; }

    public virtual DbSet<ExtensionModule> ExtensionModules { get; set; }

    /// <summary>
    /// The property name differs from the entity type name, so callers query through
    /// ExtensionModuleTypes even though the entity is ExtensionModuleTypeTab.
    /// </summary>
    public virtual DbSet<ExtensionModuleTypeTab> ExtensionModuleTypes { get; set; }

    public virtual DbSet<ExtensionParameterType> ExtensionParameterTypes { get; set; }

    public virtual DbSet<LatestObjectProperty> LatestObjectProperties { get; set; }

    /// <summary>
    /// The namespace qualification makes the name resolve to the entity type and not to another
    /// type named Object in scope, such as System.Object when System is imported.
    /// </summary>
    public virtual DbSet<Entities.Reporter.NotSorted.Object> Objects { get; set; }

    public virtual DbSet<ObjectAuditPropertyMap> ObjectAuditPropertyMaps { get; set; }

    public virtual DbSet<ObjectProperty> ObjectProperties { get; set; }

    public virtual DbSet<ObjectType> ObjectTypes { get; set; }

    /// <summary>
    /// Qualified for the same reason, so Property binds to the entity in the NotSorted namespace
    /// rather than any other Property type in scope.
    /// </summary>
    public virtual DbSet<Entities.Reporter.NotSorted.Property> Properties { get; set; }

    public virtual DbSet<PropertyGroup> PropertyGroups { get; set; }

    public virtual DbSet<PropertyObjectType> PropertyObjectTypes { get; set; }

    public virtual DbSet<PropertyPropertyGroup> PropertyPropertyGroups { get; set; }

    public virtual DbSet<ReportCacheAuditUser> ReportCacheAuditUsers { get; set; }

    public virtual DbSet<ReportCacheBackupJobChangeTrackingUser> ReportCacheBackupJobChangeTrackingUsers { get; set; }

    public virtual DbSet<ReportCacheBackupRestoreSessionUser> ReportCacheBackupRestoreSessionUsers { get; set; }

    public virtual DbSet<ReporterMonitorMapping> ReporterMonitorMappings { get; set; }

    public virtual DbSet<ResourceLibrary> ResourceLibraries { get; set; }

    public virtual DbSet<DefinitionResource> DefinitionResources { get; set; }

    public virtual DbSet<ResourceType> ResourceTypes { get; set; }

    public virtual DbSet<RootObjectVisibility> RootObjectVisibilities { get; set; }

    public virtual DbSet<UitreeCache> UitreeCaches { get; set; }

    public virtual DbSet<ViSessionTree> VisessionTrees { get; set; }

    public virtual DbSet<ChargebackCosts> ChargebackCosts { get; set; }

    public virtual DbSet<RepositoryFactors> RepositoryFactors { get; set; }

    /// <summary>
    /// Unlike most sets here, this property name is singular, and callers must use
    /// RepositoryFactorsReplica exactly as written.
    /// </summary>
    public virtual DbSet<RepositoryFactorsReplica> RepositoryFactorsReplica { get; set; }
}
