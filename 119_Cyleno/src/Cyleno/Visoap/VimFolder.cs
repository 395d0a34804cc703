/*
 * Wraps a folder managed object, keeping only its name; childEntity is requested alongside the
 * base MoRef names but is not read by the constructor.
 */
using System.Collections.Generic;
using _PerfHelperAPI;
using Utilities;
using Evteto.Calderex.Vim;

#nullable disable
namespace Cyleno.Visoap
{
  public class VimFolder : MoRef, IFolder
  {
    protected const string type_name = "Folder";
    protected string m_Name;
    internal const string prop_childEntity = "childEntity";

    internal VimFolder(ObjectContentAccessor i_Content)
      : base(i_Content)
    {
      this.m_Name = i_Content.Find<string>("name");
    }

    public static PropertySpec PropertySpec => MoRef.CreatePropertySpec("Folder", VimFolder.VIPropertyNames);

    protected static string[] UniquePropertyNames => new string[1]
    {
      "childEntity"
    };

    /// <summary>
    /// Ignores version; every API version gets the same list.
    /// </summary>
    public static string[] GetVIPropertyNames(CApiVersion version) => VimFolder.VIPropertyNames;

    public static string[] VIPropertyNames => ListHelper.ConcatenateArraysWithDeduplication<string>((IEnumerable<string>) MoRef.UniquePropertyNames, (IEnumerable<string>) VimFolder.UniquePropertyNames);

    /// <summary>
    /// Exact match on Folder; a Datacenter or other container type string returns false.
    /// </summary>
    public static bool IsThisType(string moRefType) => "Folder" == moRefType;

    public string Name => this.m_Name;
  }
}
