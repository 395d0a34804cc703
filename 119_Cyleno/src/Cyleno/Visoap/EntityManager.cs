/*
 * Builds typed wrapper objects from raw property-collector results. CreateEntityInstance turns one
 * ObjectContent into the wrapper class that matches its type string. LoadEntities runs it over a
 * whole batch and drops entries that have no properties, fail to convert, or are virtual machines
 * without a resource pool. It then links each datastore to the datacenter that lists it. The
 * linking takes two passes, because a datastore can arrive before its datacenter.
 */
using Evteto.Calderex.Vim;
using _PerfHelperAPI;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Cyleno.Visoap
{
	public class EntityManager : IEntityManager
	{
		protected IMoRef[] m_EntityCache;

		public EntityManager() : base()
        {
        }

        /// <summary>
        /// Tests the type string against each wrapper's IsThisType in the order shown and builds
        /// the first match, so an earlier test wins if two would accept the same type. HostSystem,
        /// Datastore and Network also receive the API version. An unmatched type throws, which
        /// LoadEntities treats as an entry to skip.
        /// </summary>
        public static MoRef CreateEntityInstance(ObjectContentAccessor i_Content, CApiVersion apiVersion)
        {
            string entityType = i_Content.VimObject.type;
            if (VirtualMachine.IsThisType(entityType))
            {
                return new VirtualMachine(i_Content);
            }
            else if (HostSystem.IsThisType(entityType))
            {
                return new HostSystem(i_Content, apiVersion);
            }
            else if (ClusterComputeResource.IsThisType(entityType))
            {
                return new ClusterComputeResource(i_Content);
            }
            else if (ClusterResourcePool.IsThisType(entityType))
            {
                return new ClusterComputeResource(i_Content);
            }
            else if (ComputeResource.IsThisType(entityType))
            {
                return new ComputeResource(i_Content);
            }
            else if (Datacenter.IsThisType(entityType))
            {
                return new Datacenter(i_Content);
            }
            else if (Datastore.IsThisType(entityType))
            {
                return new Datastore(i_Content, apiVersion);
            }
            else if (VimFolder.IsThisType(entityType))
            {
                return new VimFolder(i_Content);
            }
            else if (ResourcePool.IsThisType(entityType))
            {
                return new ResourcePool(i_Content);
            }
            else if (VirtualApp.IsThisType(entityType))
            {
                return new VirtualApp(i_Content);
            }
            else if (Network.IsThisType(entityType))
            {
                return new Network(i_Content, apiVersion);
            }
            else
            {
                throw new Exception("Unknown entity type");
            }
        }

        public static IMoRef[] LoadEntities(ObjectContent[] vimRawInfs, CApiVersion apiVersion)
        {
            List<IMoRef> entityCollection = new List<IMoRef>();
            //Datacenter scope for Datastore cases
            Dictionary<IMoRef, Datacenter> datastore2Datacenter = new Dictionary<IMoRef, Datacenter>(new MoRefEqualityComparer());
            foreach (ObjectContent content in vimRawInfs)
            {
                // An entry with a null property set has nothing to build from and is skipped.
                if (content.propSet != null)
                {
                    MoRef EntityObj;
                    try
                    {
                        EntityObj = CreateEntityInstance(new ObjectContentAccessor(content), apiVersion);
                    }
                    catch
                    {
                        // Conversion failures, unknown types included, are dropped silently and
                        // the batch continues.
                        continue;
                    }
                    //Remove all VMs which have no ResourcePool value.
                    //It's template in VI 2.5. In case of VI 2.0 templates without any RP are processed like usual VMs
                    if ((EntityObj.MoRefType == "VirtualMachine") && (((VirtualMachine)EntityObj).ResourcePool == null))
                    {
                        continue;
                    }

                    entityCollection.Add(EntityObj);
                    if (EntityObj.MoRefType == "Datacenter")
                    {
                        Datacenter theDatacenter = (Datacenter)EntityObj;
                        foreach (Evteto.Calderex.Vim.ManagedObjectReference ds in theDatacenter.Datastores)
                        {
                            // Indexer assignment means that a datastore listed by two datacenters
                            // ends up with whichever one was processed last.
                            datastore2Datacenter[new MoRef(ds)] = theDatacenter;
                        }
                    }
                }
            }

            // By this pass every datacenter in the batch has been seen, so datastores that came
            // before their datacenter in the input are still linked. A datastore that no
            // datacenter lists keeps no parent.
            foreach (IMoRef entity in entityCollection)
            {
                if (entity is Datastore && datastore2Datacenter.ContainsKey(entity))
                {
                    ((Datastore)entity).SetParentDatacenter(datastore2Datacenter[entity]);
                }
            }
            return entityCollection.ToArray();
        }

        /// <summary>
        /// Returns the protected array reference itself, so callers see any later change made to
        /// its elements.
        /// </summary>
        internal IMoRef[] EntityCache
        {
            get
            {
                return this.m_EntityCache;
            }
        }
    }
}
