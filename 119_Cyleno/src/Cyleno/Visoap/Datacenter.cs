/*
 * Wraps a datacenter managed object, keeping its name and the references in its datastore
 * property; the static lists and GetVIPropertyNames say which paths to request for a given API
 * version.
 */
using System;
using System.Collections.Generic;
using _PerfHelperAPI;
using Utilities;
using Evteto.Calderex.Vim;

#nullable disable
namespace Cyleno.Visoap
{
  public class Datacenter : MoRef, IDatacenter, IMoRef
  {
    public const string Type = "Datacenter";
    protected string m_Name;
    internal const string prop_datastores = "datastore";
    internal const string prop_vmFolder = "vmFolder";
    internal const string prop_datastoreFolder = "datastoreFolder";
    internal const string prop_networkFolder = "networkFolder";
    internal const string prop_hostFolder = "hostFolder";
    protected ManagedObjectReference[] m_Datastores;

    internal Datacenter(ObjectContentAccessor i_Content)
      : base(i_Content)
    {
      this.m_Name = i_Content.Find<string>("name");
      this.m_Datastores = i_Content.Find<ManagedObjectReference[]>("datastore");
      // A missing datastore property is replaced by an empty array, so Datastores is never null
      // after construction.
      if (this.m_Datastores != null)
        return;
      this.m_Datastores = new ManagedObjectReference[0];
    }

    public static PropertySpec PropertySpec => MoRef.CreatePropertySpec("Datacenter", Datacenter.VIPropertyNames);

    public static string[] GetVIPropertyNames(CApiVersion version)
    {
      // When version.Is40Compatible() is false the plain list is returned; otherwise
      // datastoreFolder and networkFolder are merged in ahead of the base MoRef names and
      // datastore, hostFolder, vmFolder.
      if (!version.Is40Compatible())
        return Datacenter.VIPropertyNames;
      string[] array = new List<string>()
      {
        "datastoreFolder",
        "networkFolder"
      }.ToArray();
      return ListHelper.ConcatenateArraysWithDeduplication<string>((IEnumerable<string>) array, (IEnumerable<string>) Datacenter.VIPropertyNames);
    }

    /// <summary>
    /// networkFolder and datastoreFolder are absent here and reach a request only through
    /// GetVIPropertyNames.
    /// </summary>
    public static string[] UniquePropertyNames => new string[3]
    {
      "datastore",
      "hostFolder",
      "vmFolder"
    };

    public static string[] VIPropertyNames => ListHelper.ConcatenateArraysWithDeduplication<string>((IEnumerable<string>) MoRef.UniquePropertyNames, (IEnumerable<string>) Datacenter.UniquePropertyNames);

    public static bool IsThisType(string moRefType) => "Datacenter" == moRefType;

    public string Name => this.m_Name;

    internal ManagedObjectReference[] Datastores => this.m_Datastores;
  }
}
