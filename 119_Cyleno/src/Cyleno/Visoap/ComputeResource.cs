/*
 * Wraps a standalone compute resource managed object: the static lists name the paths to request,
 * and the constructor keeps only the name from the fetched content.
 */
using System.Collections.Generic;
using _PerfHelperAPI;
using Utilities;
using Evteto.Calderex.Vim;

#nullable disable
namespace Cyleno.Visoap
{
  public class ComputeResource : MoRef, IComputeResource, IMoRef
  {
    protected const string type_name = "ComputeResource";
    internal const string prop_host = "host";
    internal const string prop_resourcePool = "resourcePool";
    internal const string prop_summary = "summary";
    protected string m_Name;

    internal ComputeResource(ObjectContentAccessor i_Content)
      : base(i_Content)
    {
      // Only name is stored; host, resourcePool and summary are requested in the spec but not read
      // here.
      this.m_Name = i_Content.Find<string>("name");
    }

    public static PropertySpec PropertySpec => MoRef.CreatePropertySpec("ComputeResource", ComputeResource.VIPropertyNames);

    /// <summary>
    /// Ignores version; every API version gets the same list.
    /// </summary>
    public static string[] GetVIPropertyNames(CApiVersion version) => ComputeResource.VIPropertyNames;

    public static string[] UniquePropertyNames => new string[3]
    {
      "host",
      "resourcePool",
      "summary"
    };

    public static string[] VIPropertyNames => ListHelper.ConcatenateArraysWithDeduplication<string>((IEnumerable<string>) MoRef.UniquePropertyNames, (IEnumerable<string>) ComputeResource.UniquePropertyNames);

    /// <summary>
    /// A ClusterComputeResource type string does not match here.
    /// </summary>
    public static bool IsThisType(string moRefType) => "ComputeResource" == moRefType;

    public string Name => this.m_Name;
  }
}
