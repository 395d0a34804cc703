/*
 * Wraps a cluster resource pool managed object, keeping only its name from the fetched
 * ObjectContentAccessor content.
 */
using System.Collections.Generic;
using _PerfHelperAPI;
using Utilities;
using Evteto.Calderex.Vim;

#nullable disable
namespace Cyleno.Visoap
{
  public class ClusterResourcePool : MoRef, IClusterResourcePool, IMoRef
  {
    protected const string type_name = "ClusterResourcePool";
    protected string m_Name;

    internal ClusterResourcePool(ObjectContentAccessor i_Content)
      : base(i_Content)
    {
      this.m_Name = i_Content.Find<string>("name");
    }

    public static PropertySpec PropertySpec => MoRef.CreatePropertySpec("ClusterResourcePool", ClusterResourcePool.VIPropertyNames);

    /// <summary>
    /// Both arguments are MoRef.UniquePropertyNames, so this list holds only the base MoRef paths
    /// and none specific to this type.
    /// </summary>
    public static string[] VIPropertyNames => ListHelper.ConcatenateArraysWithDeduplication<string>((IEnumerable<string>) MoRef.UniquePropertyNames, (IEnumerable<string>) MoRef.UniquePropertyNames);

    public string Name => this.m_Name;

    /// <summary>
    /// Exact, case-sensitive match.
    /// </summary>
    public static bool IsThisType(string moRefType) => "ClusterResourcePool" == moRefType;
  }
}
