/*
 * ResourcePool builds a read-only snapshot of a resource pool from retrieved content. It holds the
 * pool's name, its CPU and memory allocation settings from config, and its CPU and memory usage
 * from the summary runtime, each wrapped in its own small value class. The static members assemble
 * the path list to request by merging MoRef's base paths with the pool's own, and the API version
 * does not change that list. Unlike HostSystem and Network, the constructor passes only the object
 * reference to MoRef, so the parent path is requested but never read and Parent stays null.
 */
using Utilities;

using _PerfHelperAPI;

using System;
using Exception = System.Exception;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
    // This is a ManagedObjectReference with Name property
    public class ResourcePool : MoRef, IResourcePool
    {
        /// <summary>
        /// Server type name, used in the spec's type field and by IsThisType.
        /// </summary>
        internal const string type_name = "ResourcePool";

        internal const string prop_cfg_cpualc = "config.cpuAllocation";
        internal const string prop_cfg_memalc = "config.memoryAllocation";
        
        internal const string prop_sum_rt_cpu = "summary.runtime.cpu";
        internal const string prop_sum_rt_mem = "summary.runtime.memory";
        internal const string prop_resourcePool = "resourcePool";
        internal const string prop_vm = "vm";
        internal const string prop_summary = "summary";
        internal const string prop_owner = "owner";

        protected string m_Name;
        protected ResourceAllocation m_CpuAllocation;
        protected ResourceAllocation m_MemoryAllocation;

        protected ResourceRoolResourceUsage m_CpuUsage;
        protected ResourceRoolResourceUsage m_MemoryUsage;

        /// <summary>
        /// Expects content fetched with VIPropertyNames. All four wrapped values are built here, so
        /// the getters only return stored objects.
        /// </summary>
        internal ResourcePool( ObjectContentAccessor i_Content )
            : base( i_Content.VimObject )
        {
            // prop_name is MoRef's constant, inherited here.
            m_Name = i_Content.Find< string >( prop_name );
            m_CpuAllocation = new ResourceAllocation(
                i_Content.Find< ResourceAllocationInfo >( prop_cfg_cpualc ) );
            m_MemoryAllocation = new ResourceAllocation(
                i_Content.Find< ResourceAllocationInfo >( prop_cfg_memalc ) );

            // Usage is read from summary.runtime, whereas the allocations above are read from
            // config.
            m_CpuUsage = new ResourceRoolResourceUsage(
                i_Content.Find< ResourcePoolResourceUsage >( prop_sum_rt_cpu ) );
            m_MemoryUsage = new ResourceRoolResourceUsage(
                i_Content.Find< ResourcePoolResourceUsage >( prop_sum_rt_mem ) );
        }

        /// <summary>
        /// Produces the same spec as the PropertySpec property: the type plus the merged path list,
        /// with allSpecified set so that all = false is sent.
        /// </summary>
        public static PropertySpec CreatePropertySpec()
        {
            return new PropertySpec {
                                        type = type_name ,
                                        all = false ,
                                        allSpecified = true ,
                                        pathSet = ResourcePool.VIPropertyNames
                                    };
        }

        /// <summary>
        /// Pool-specific paths, built fresh on each call; this hides MoRef's field of the same
        /// name.
        /// </summary>
        protected static string[] UniquePropertyNames
        {
            get
            {
                return new string[]{
                                        prop_cfg_cpualc ,
                                        prop_cfg_memalc ,
                                        prop_sum_rt_cpu ,
                                        prop_sum_rt_mem ,
                                        prop_resourcePool ,
                                        prop_vm ,
                                        prop_summary ,
                                        prop_owner
                                    };
            }
        }

        public static PropertySpec PropertySpec
        {
            get
            {
                return MoRef.CreatePropertySpec( ResourcePool.type_name, ResourcePool.VIPropertyNames );
            }
        }

        /// <summary>
        /// The version is ignored; every version gets the same list.
        /// </summary>
        public static string[] GetVIPropertyNames( CApiVersion version )
        {
            return VIPropertyNames;
        }

        public static string [] VIPropertyNames
        {
            get
            {
                return ListHelper.ConcatenateArraysWithDeduplication(MoRef.UniquePropertyNames,
                    ResourcePool.UniquePropertyNames);
            }
        }

        public static bool IsThisType( string moRefType )
        {
            return type_name == moRefType;
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        public IRpResourceAllocation CpuAllocation
        {
            get
            {
                return m_CpuAllocation;
            }
        }

        public IRpResourceAllocation MemoryAllocation
        {
            get
            {
                return m_MemoryAllocation;
            }
        }

        public IRpResourceUsage CpuUsage
        {
            get
            {
                return m_CpuUsage;
            }
        }

        public IRpResourceUsage MemoryUsage
        {
            get
            {
                return m_MemoryUsage;
            }
        }
    }
}
