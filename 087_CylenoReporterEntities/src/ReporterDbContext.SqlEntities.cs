/*
 * Configures the Entity Framework Core model for a group of reporting entities: composite and
 * single-column keys, named indexes, clustered-index placement, database-side default values and
 * the foreign-key relationships between them. All of it goes through one private method that takes
 * the ModelBuilder and registers one configuration block per entity type. Relationships are
 * declared from the dependent side, each naming its inverse collection or reference on the
 * principal. These mappings decide how deletes propagate, which keys the application must supply
 * itself, and which names migrations give to constraints and indexes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Cyleno.Reporter.Entities.Reporter.Billing;
using Cyleno.Reporter.Entities.Reporter.NotSorted;

namespace Cyleno.Reporter.Entities
{
    public partial class ReporterDbContext : DbContext, IPriorityContext
    {
        /// <summary>
        /// Only adds configuration to the supplied ModelBuilder and returns nothing. It affects the
        /// model only if it runs before the model is finalized, because EF Core builds the model
        /// once per context type and caches it.
        /// </summary>
        private void OtherEntitiesConfigure(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<CacheProcedure>(entity =>
            {
                // ClientSetNull: when a tracked ExtensionModule is deleted, EF Core sets
                // ExtensionModuleId to null on CacheProcedure entities loaded in the context. The
                // database constraint takes no action itself, so a module still referenced by rows
                // that were not loaded cannot be deleted.
                entity.HasOne(d => d.ExtensionModule)
                    .WithMany(p => p.CacheProcedures)
                    .HasForeignKey(d => d.ExtensionModuleId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_CacheProcedures_ExtensionModule");
            });

            modelBuilder.Entity<Chain>(entity =>
            {
                // A Chain row is identified by the three columns together, so one ChainId can
                // appear many times with different child and parent type pairs. Only an exact
                // repeat of the whole triple conflicts.
                entity.HasKey(e => new { e.ChainId, e.ChildTypeId, e.ParentTypeId });

                entity.HasIndex(e => e.ChainId)
                    .HasDatabaseName("IDX_ChainID");

                // Each key column also gets its own index. Lookups on ChildTypeId or ParentTypeId
                // alone cannot seek on the composite key, whose leading column is ChainId.
                entity.HasIndex(e => e.ChildTypeId)
                    .HasDatabaseName("IDX_ChildType");

                entity.HasIndex(e => e.ParentTypeId)
                    .HasDatabaseName("IDX_ParentType");

                // Chain references object types twice, as child and as parent. Each navigation is
                // paired with its own inverse collection, so EF Core keeps two separate
                // relationships instead of trying to merge them.
                entity.HasOne(d => d.ChildType)
                    .WithMany(p => p.ChainChildTypes)
                    .HasForeignKey(d => d.ChildTypeId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_Chains_ObjectTypes1");

                entity.HasOne(d => d.ParentType)
                    .WithMany(p => p.ChainParentTypes)
                    .HasForeignKey(d => d.ParentTypeId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_Chains_ObjectTypes");
            });

            modelBuilder.Entity<Entities.Reporter.Extensions.ExtensionItemWidgetLink>(entity =>
            {
                // Cascade: deleting an ExtensionItemWidget also deletes its links, both in the
                // database and among tracked entities. No constraint name is given, so migrations
                // use an EF Core generated name.
                entity.HasOne(e => e.ExtensionItemWidget)
                    .WithMany(w => w.ExtensionItemWidgetLinks)
                    .HasForeignKey(w => w.ExtensionItemId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<Entities.Reporter.Extensions.ExtensionItemWidgetLinkParametersMap>(entity =>
            {
                // Combined with the widget-link cascade, deleting a widget removes its links and
                // then each link's parameter maps. The cascade runs two levels deep.
                entity.HasOne(e => e.WidgetLink)
                    .WithMany(w => w.WidgetLinkParametersMaps)
                    .HasForeignKey(w => w.WidgetLinkId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<DatastoresToIgnore>(entity =>
            {
                // With ClientSetNull, deleting a task container does not remove its
                // DatastoresToIgnore rows in the database. The delete is refused while such rows
                // exist and are not first detached through the context.
                entity.HasOne(d => d.TaskContainerEvteTo)
                    .WithMany(p => p.DatastoresToIgnores)
                    .HasForeignKey(d => d.TaskContainerId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_DatastoresToIgnore_TaskContainer");
            });

            modelBuilder.Entity<EventPropagationMap>(entity =>
            {
                // Same two-relationship pattern as Chain. No key is configured in this block, so
                // the EventPropagationMap key comes from EF Core conventions on the entity class.
                entity.HasOne(d => d.ChildType)
                    .WithMany(p => p.EventPropagationMapChildTypeIds)
                    .HasForeignKey(d => d.ChildTypeId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_EventPropagationMap_ChildTypeID");

                entity.HasOne(d => d.ParentType)
                    .WithMany(p => p.EventPropagationMapParentTypeIds)
                    .HasForeignKey(d => d.ParentTypeId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_EventPropagationMap_ParentTypeID");
            });

            modelBuilder.Entity<Entities.Reporter.Extensions.ExtensionItem>(entity =>
            {
                // The database fills FreeVersion with 1 only when the INSERT leaves the column
                // out. EF Core leaves a property out when it still holds its CLR default, so an
                // unset value gets the database default instead of the CLR default.
                entity.Property(e => e.FreeVersion).HasDefaultValueSql("((1))");

                entity.HasOne(d => d.ExtensionModule)
                    .WithMany(p => p.ExtensionItems)
                    .HasForeignKey(d => d.ExtensionModuleId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_ExtensionItem_ExtensionModule");

                // No OnDelete is given here, so EF Core's convention decides: Cascade if
                // ParametersFormSourceId is non-nullable, ClientSetNull if it is nullable. The
                // same rule applies to every relationship below that omits OnDelete.
                entity.HasOne(e => e.PrametersFormSource)
                    .WithMany(p => p.ExtensionItemParameterFormSources)
                    .HasForeignKey(e => e.ParametersFormSourceId)
                    .HasConstraintName("FK_ExtensionModule_ParameterFormSources");
            });

            modelBuilder.Entity<Entities.Reporter.Extensions.ExtensionItemParameter>(entity =>
            {
                entity.Property(e => e.Postback).HasDefaultValueSql("((1))");

                // A parameter belongs to one ExtensionItem and one ExtensionParameterType, and
                // neither relationship cascades. Parameters must be removed or reassigned before
                // either principal can be deleted in the database.
                entity.HasOne(d => d.ExtensionItem)
                    .WithMany(p => p.ExtensionItemParameters)
                    .HasForeignKey(d => d.ExtensionItemId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_ExtensionItemParameter_ExtensionItem");

                entity.HasOne(d => d.ExtensionParameterType)
                    .WithMany(p => p.ExtensionItemParameters)
                    .HasForeignKey(d => d.ExtensionParameterTypeId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_ExtensionItemParameter_ExtensionParameterType");
            });

            modelBuilder.Entity<Entities.Reporter.Extensions.ExtensionItemWidget>(entity =>
            {
                // The database never generates Id, because Id is also the foreign key to
                // ExtensionItem configured below. A widget must be saved with its item's Id; for
                // example, item 42 owns widget 42.
                entity.Property(e => e.Id).ValueGeneratedNever();

                entity.Property(e => e.ReportBased).HasDefaultValueSql("((1))");

                // The Css, PreviewImage and SourceCode relationships leave OnDelete to convention.
                // Each one's delete behaviour therefore follows the nullability of its own foreign
                // key property.
                entity.HasOne(d => d.Css)
                    .WithMany(p => p.ExtensionItemWidgetCsses)
                    .HasForeignKey(d => d.CssId)
                    .HasConstraintName("FK_ExtensionItemWidget_CSS");

                // One-to-one sharing the primary key: the widget's Id column is the foreign key,
                // so each ExtensionItem has at most one widget. Cascade removes the widget when
                // its item is deleted, and that in turn cascades to the widget's links and their
                // parameter maps.
                entity.HasOne(d => d.ExtensionItem)
                    .WithOne(p => p.ExtensionItemWidget)
                    .HasForeignKey<Entities.Reporter.Extensions.ExtensionItemWidget>(d => d.Id)
                    .OnDelete(DeleteBehavior.Cascade);

                entity.HasOne(d => d.PreviewImage)
                    .WithMany(p => p.ExtensionItemWidgetPreviewImages)
                    .HasForeignKey(d => d.PreviewImageId)
                    .HasConstraintName("FK_ExtensionItemWidget_PreviewImage");

                entity.HasOne(d => d.SourceCode)
                    .WithMany(p => p.ExtensionItemWidgetSourceCodes)
                    .HasForeignKey(d => d.SourceCodeId)
                    .HasConstraintName("FK_ExtensionItemWidget_ResourceLibrary");
            });

            modelBuilder.Entity<Entities.Reporter.Extensions.ExtensionItemWidgetDataSource>(entity =>
            {
                // This index name is set explicitly. The constraint name below is a literal string
                // containing dots, and it is used verbatim as the constraint's name rather than
                // read as a schema reference.
                entity.HasIndex(e => e.ExtensionItemId)
                    .HasDatabaseName("IX_ExtensionItemId");
                
                entity.HasOne(d => d.ExtensionItem)
                    .WithMany(p => p.ExtensionItemWidgetDataSources)
                    .HasForeignKey(d => d.ExtensionItemId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_reporter.ExtensionItemWidgetDataSources_reporter.ExtensionItem_ExtensionItemId");
            });

            modelBuilder.Entity<Entities.Reporter.Extensions.ExtensionItemWidgetDataSourceParameter>(entity =>
            {
                entity.HasIndex(e => e.WidgetDataSourceId)
                    .HasDatabaseName("IX_WidgetDataSourceId");
                
                // A data source parameter hangs off one widget data source. Deletes do not
                // cascade, so existing parameters block removal of their data source at the
                // database.
                entity.HasOne(d => d.WidgetDataSource)
                    .WithMany(p => p.ExtensionItemWidgetDataSourceParameters)
                    .HasForeignKey(d => d.WidgetDataSourceId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_reporter.ExtensionItemWidgetDataSourceParameters_reporter.ExtensionItemWidgetDataSources_WidgetDataSourceId");
            });

            modelBuilder.Entity<Entities.Reporter.Extensions.ExtensionItemWidgetDataSourceFields>(entity =>
            {
                // Fields attach to a data source under the same non-cascading rule as parameters.
                // No index is configured in this block, but EF Core still adds one on
                // WidgetDataSourceId by convention.
                entity.HasOne(d => d.WidgetDataSource)
                    .WithMany(f => f.WidgetDataSourceFields)
                    .HasForeignKey(k => k.WidgetDataSourceId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_reporter.ExtensionItemWidgetDataSourceFields_reporter.ExtensionItemWidgetDataSources_WidgetDataSourceId");
            });

            modelBuilder.Entity<Entities.Reporter.Extensions.ExtensionModule>(entity =>
            {
                entity.Property(e => e.FreeVersion).HasDefaultValueSql("((1))");

                // Unlike most relationships here, deleting an ExtensionModuleTypeTab cascades to
                // every ExtensionModule that references it through ExtensionModuleType. Because
                // ExtensionItems and CacheProcedures reference modules without cascading, such a
                // delete is still refused at the database while any affected module has them.
                entity.HasOne(d => d.ExtensionModuleTypeTab)
                    .WithMany(p => p.ExtensionModules)
                    .HasForeignKey(d => d.ExtensionModuleType)
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_ExtensionModule_ExtensionModuleType");
            });

            modelBuilder.Entity<Entities.Reporter.Extensions.ExtensionParameterType>(entity =>
            {
                // Parameter types reference CSS and source-code resources just as widgets do.
                // Separate inverse collections on the resource side keep the two uses distinct.
                entity.HasOne(d => d.Css)
                    .WithMany(p => p.ExtensionParameterTypeCsses)
                    .HasForeignKey(d => d.CssId)
                    .HasConstraintName("FK_ExtensionParameterType_CSS");

                entity.HasOne(d => d.SourceCode)
                    .WithMany(p => p.ExtensionParameterTypeSourceCodes)
                    .HasForeignKey(d => d.SourceCodeId)
                    .HasConstraintName("FK_ExtensionParameterType_SourceCode");
            });

            modelBuilder.Entity<LatestObjectProperty>(entity =>
            {
                // The composite key is made nonclustered because SQL Server allows only one
                // clustered index per table, and that index is given to PropertyId below. Each
                // object can hold one row per PropKey.
                entity.HasKey(e => new { e.ObjectId, e.PropKey })
                    .IsClustered(false);

                entity.HasIndex(e => e.ObjectId)
                    .HasDatabaseName("IDX_LatestObjectPropertyObjectID");

                entity.HasIndex(e => e.ObjectTypeId)
                    .HasDatabaseName("IDX_LatestObjectPropertyObjType");

                entity.HasIndex(e => e.ParentId)
                    .HasDatabaseName("IDX_LatestObjectPropertyParentID");

                entity.HasIndex(e => e.ParentTypeId)
                    .HasDatabaseName("IDX_LatestObjectPropertyParentType");

                // No database name is set for this clustered index, so EF Core generates one from
                // the entity and column names.
                entity.HasIndex(e => e.PropertyId)
                    .IsClustered();

                // Column order matters in a composite index. This one helps queries that filter on
                // ObjectId first, then PropertyId and ParentId.
                entity.HasIndex(e => new { e.ObjectId, e.PropertyId, e.ParentId })
                    .HasDatabaseName("IDX_LatestObjectProperty_ParentToObject");

                // ParentId leads this wide index. The value and key columns that follow let
                // queries needing only these columns be answered from the index without reading
                // the table.
                entity.HasIndex(e => new
                    {
                        e.ParentId, e.Value, e.IntValue, e.DateTimeValue, e.ObjectId, e.PropertyId, e.PropKey
                    })
                    .HasDatabaseName("IDX_LatestObjectProperty_ObjectPropertyValue");
            });

            modelBuilder.Entity<Entities.Reporter.NotSorted.Object>(entity =>
            {
                entity.HasIndex(e => e.TypeId)
                    .HasDatabaseName("IDX_TypeID");

                entity.HasIndex(e => new { e.ObjectKey, e.Id })
                    .HasDatabaseName("IX_Object");

                // DeletionId gets -1 from the database only when EF Core omits it from the INSERT,
                // which happens when the property still holds its CLR default.
                entity.Property(e => e.DeletionId).HasDefaultValueSql("((-1))");

                // Creation leaves OnDelete to convention. Type uses ClientSetNull, so an object
                // type cannot be deleted in the database while objects still reference it.
                entity.HasOne(d => d.Creation)
                    .WithMany(p => p.Objects)
                    .HasForeignKey(d => d.CreationId)
                    .HasConstraintName("FK_Object_DBWriterSession");

                entity.HasOne(d => d.Type)
                    .WithMany(p => p.Objects)
                    .HasForeignKey(d => d.TypeId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_Object_ObjectType");
            });

            modelBuilder.Entity<ObjectAuditPropertyMap>(entity =>
            {
                // The application supplies Ids. Saving a new map without setting Id sends the CLR
                // default, so a second such insert collides on the key.
                entity.Property(e => e.Id).ValueGeneratedNever();

                entity.HasOne(d => d.ObjectType)
                    .WithMany(p => p.ObjectAuditPropertyMaps)
                    .HasForeignKey(d => d.ObjectTypeId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_ObjectAuditPropertyMap_ObjectType");

                entity.HasOne(d => d.Property)
                    .WithMany(p => p.ObjectAuditPropertyMaps)
                    .HasForeignKey(d => d.PropertyId)
                    .HasConstraintName("FK_ObjectAuditPropertyMap_Property");
            });

            modelBuilder.Entity<ObjectProperty>(entity =>
            {
                // PK_ObjectProperties is nonclustered so that the ModificationId index can be the
                // table's clustered index, which stores rows in ModificationId order.
                entity.HasKey(e => e.Id)
                    .HasName("PK_ObjectProperties")
                    .IsClustered(false);

                entity.HasIndex(e => e.ModificationId)
                    .HasDatabaseName("IDX_ModificationID")
                    .IsClustered();

                // Id leads this index, so it mainly helps lookups that already know the Id. The
                // other columns, with IsDeleted last, are carried so those reads can be served
                // from the index.
                entity.HasIndex(e => new
                    {
                        e.Id, e.ObjectId, e.ParentId, e.ObjectTypeId, e.ParentTypeId, e.IsDeleted
                    })
                    .HasDatabaseName("IDX_IsDeleted");

                // ObjectProperty points at writer sessions twice, for creation and for
                // modification, each with its own inverse collection. Both use ClientSetNull, so a
                // session cannot be removed in the database while properties reference it.
                entity.HasOne(d => d.Creation)
                    .WithMany(p => p.ObjectPropertyCreationIds)
                    .HasForeignKey(d => d.CreationId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_ObjectPropertyCreation_DBWriterSession");

                entity.HasOne(d => d.Modification)
                    .WithMany(p => p.ObjectPropertyModificationIds)
                    .HasForeignKey(d => d.ModificationId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_ObjectPropertyModification_DBWriterSession");

                // Object, ObjectType, Parent and ParentType leave OnDelete to convention, so each
                // relationship's behaviour depends on whether its foreign key property is
                // nullable.
                entity.HasOne(d => d.Object)
                    .WithMany(p => p.ObjectPropertyObjectIds)
                    .HasForeignKey(d => d.ObjectId)
                    .HasConstraintName("FK_ObjectProperty_Object");

                entity.HasOne(d => d.ObjectType)
                    .WithMany(p => p.ObjectPropertyObjectTypeIds)
                    .HasForeignKey(d => d.ObjectTypeId)
                    .HasConstraintName("FK_ObjectProperty_ObjectType");

                entity.HasOne(d => d.Parent)
                    .WithMany(p => p.ObjectPropertyParentIds)
                    .HasForeignKey(d => d.ParentId)
                    .HasConstraintName("FK_ObjectProperty_ObjectParent");

                entity.HasOne(d => d.ParentType)
                    .WithMany(p => p.ObjectPropertyParentTypeIds)
                    .HasForeignKey(d => d.ParentTypeId)
                    .HasConstraintName("FK_ObjectProperty_ParentType");

                entity.HasOne(d => d.Property)
                    .WithMany(p => p.ObjectProperties)
                    .HasForeignKey(d => d.PropertyId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_ObjectProperty_Property");
            });

            modelBuilder.Entity<Entities.Reporter.NotSorted.ObjectType>(entity =>
            {
                // IsUnicode(false) maps Name to a non-Unicode column type such as varchar on SQL
                // Server. Characters outside the column's code page are not preserved.
                entity.Property(e => e.Name).IsUnicode(false);

                entity.Property(e => e.ShowInChangeManagement).HasDefaultValueSql("((1))");

                entity.Property(e => e.ShowInRs).HasDefaultValueSql("((1))");
            });

            modelBuilder.Entity<Property>(entity =>
            {
                // The default is a SQL literal that the server evaluates at insert. As with the
                // other defaults, it applies only when EF Core omits CreatedDate because the
                // property holds its CLR default.
                entity.Property(e => e.CreatedDate).HasDefaultValueSql("('1753.01.01 00:00:00')");

                entity.Property(e => e.ShowInChangeManagement).HasDefaultValueSql("((1))");

                entity.Property(e => e.ShowInRs).HasDefaultValueSql("((1))");

                entity.Property(e => e.ShowInVisio).HasDefaultValueSql("((1))");
            });

            modelBuilder.Entity<PropertyObjectType>(entity =>
            {
                // A join between ObjectType and Property whose two foreign keys form the key. A
                // property can be linked to a given object type at most once, and neither side can
                // be deleted in the database while links exist.
                entity.HasKey(e => new { e.ObjectTypeId, e.PropertyId });

                entity.HasOne(d => d.ObjectType)
                    .WithMany(p => p.PropertyObjectTypes)
                    .HasForeignKey(d => d.ObjectTypeId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_PropertyObjectType_ObjectType");

                entity.HasOne(d => d.Property)
                    .WithMany(p => p.PropertyObjectTypes)
                    .HasForeignKey(d => d.PropertyId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_PropertyObjectType_Property");
            });

            modelBuilder.Entity<PropertyPropertyGroup>(entity =>
            {
                // Same join shape as PropertyObjectType: a property belongs to a given group at
                // most once, and links block deletion of either side.
                entity.HasKey(e => new { e.PropertyGroupId, e.PropertyId });

                entity.HasOne(d => d.PropertyGroup)
                    .WithMany(p => p.PropertyPropertyGroups)
                    .HasForeignKey(d => d.PropertyGroupId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_PropertyPropertyGroup_PropertyGroup");

                entity.HasOne(d => d.Property)
                    .WithMany(p => p.PropertyPropertyGroups)
                    .HasForeignKey(d => d.PropertyId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_PropertyPropertyGroup_Property");
            });

            modelBuilder.Entity<Entities.Reporter.Resources.ResourceLibrary>(entity =>
            {
                // The module relationship follows convention. The resource type relationship uses
                // ClientSetNull, so a resource type stays referenced until its libraries are
                // changed.
                entity.HasOne(d => d.ExtensionModule)
                    .WithMany(p => p.ResourceLibraries)
                    .HasForeignKey(d => d.ExtensionModuleId)
                    .HasConstraintName("FK_ResourceLibrary_ExtensionModule");

                entity.HasOne(d => d.ResourceType)
                    .WithMany(p => p.ResourceLibraries)
                    .HasForeignKey(d => d.ResourceTypeId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_ResourceLibrary_ResourceType");
            });

            modelBuilder.Entity<Entities.Reporter.Resources.DefinitionResource>(entity =>
            {
                // One-to-one with ResourceId as the foreign key. EF Core puts a unique index on
                // ResourceId, so each resource has at most one DefinitionResource.
                entity.HasOne(d => d.Resource)
                    .WithOne(d => d.DefinitionResource)
                    .HasForeignKey<Entities.Reporter.Resources.DefinitionResource>(d => d.ResourceId)
                    .OnDelete(DeleteBehavior.ClientSetNull);
            });

            modelBuilder.Entity<RootObjectVisibility>(entity =>
            {
                // ObjectId is both the key and the foreign key to Object, so it is never generated
                // and must be copied from the object it describes. Each object has at most one
                // visibility row.
                entity.Property(e => e.ObjectId).ValueGeneratedNever();

                entity.HasOne(d => d.Object)
                    .WithOne(p => p.RootObjectVisibility)
                    .HasForeignKey<RootObjectVisibility>(d => d.ObjectId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_RootObjectVisibility_Object");
            });

            modelBuilder.Entity<UitreeCache>(entity =>
            {
                // Keyed by chain and object, so an object appears at most once per chain. ParentId
                // is outside the key and may repeat freely.
                entity.HasKey(e => new { e.ChainId, e.ObjectId });

                entity.HasOne(d => d.Object)
                    .WithMany(p => p.UitreeCacheObjectIds)
                    .HasForeignKey(d => d.ObjectId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_UITreeCache_Object");

                entity.HasOne(d => d.Parent)
                    .WithMany(p => p.UitreeCacheParentIds)
                    .HasForeignKey(d => d.ParentId)
                    .HasConstraintName("FK_UITreeCache_Parent");
            });

            modelBuilder.Entity<ViSessionTree>(entity =>
            {
                // The key on ObjectId plus ObjectTypeId is nonclustered. The clustered index below
                // goes on ObjectId alone, which is not declared unique.
                entity.HasKey(e => new { e.ObjectId, e.ObjectTypeId })
                    .IsClustered(false);

                entity.HasIndex(e => e.ObjectId)
                    .HasDatabaseName("IX_ObjectID")
                    .IsClustered();

                // This index leads with ObjectId, then ParentId and ObjectTypeId, for queries that
                // filter on an object and its parent together.
                entity.HasIndex(e => new { e.ObjectId, e.ParentId, e.ObjectTypeId })
                    .HasDatabaseName("IX_ObjectTypeID");

                // Both path columns are non-Unicode, like ObjectType.Name.
                entity.Property(e => e.ObjectPath).IsUnicode(false);

                entity.Property(e => e.TypePath).IsUnicode(false);
            });

            modelBuilder.Entity<Entities.Reporter.Extensions.ParameterTypeDataSource>(entity =>
            {
                entity.HasIndex(e => e.ParameterTypeId)
                    .HasDatabaseName("IX_ParameterTypeId");
                
                // Mirrors the widget data source structure for parameter types. Data sources block
                // deletion of their parameter type in the database.
                entity.HasOne(d => d.ExtensionParameterType)
                    .WithMany(p => p.ParameterTypeDataSources)
                    .HasForeignKey(d => d.ParameterTypeId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_reporter.ParameterTypeDataSources_reporter.ParameterType_ParameterTypeId");
            });

            modelBuilder.Entity<Entities.Reporter.Extensions.ParameterTypeDataSourceParameter>(entity =>
            {
                entity.HasIndex(e => e.ParameterTypeDataSourceId)
                    .HasDatabaseName("IX_ParameterTypeDataSourceId");
                
                // Despite the navigation name, the foreign key here is ParameterTypeDataSourceId
                // and the inverse collection is ParameterTypeDataSourceParameters. Deletes do not
                // cascade.
                entity.HasOne(d => d.WidgetDataSource)
                    .WithMany(p => p.ParameterTypeDataSourceParameters)
                    .HasForeignKey(d => d.ParameterTypeDataSourceId)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_reporter.ParameterTypeDataSourceParameters_reporter.ParameterTypeDataSources_ParameterTypeDataSourceId");
            });

            modelBuilder.Entity<ChargebackCosts>(entity =>
            {
                // Each of these three entities is keyed on ObjectId alone, giving one row per
                // object. No relationships or indexes are configured for them in this method.
                entity.HasKey(e => e.ObjectId);
            });

            modelBuilder.Entity<RepositoryFactors>(entity =>
            {
                entity.HasKey(e => e.ObjectId);
            });

            modelBuilder.Entity<RepositoryFactorsReplica>(entity =>
            {
                entity.HasKey(e => e.ObjectId);
            });
        }
    }
}
