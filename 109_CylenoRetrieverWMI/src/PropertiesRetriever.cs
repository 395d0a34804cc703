/*
 * Base wrapper around one virtualization WMI object that collects its properties into a VIPropType
 * dictionary on first use and writes them into a DataCreator under the object's key. Reading
 * Properties runs FillProperties once, which calls the overridable retrieve step. Retrievers form
 * a parent chain: a child shares its parent's helper, and the WMI invoker is created on first use.
 * The relationship helpers extract quoted values from association object paths.
 */
using System;
using System.Management;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DataSets;
using Utilities;
using Microsoft.Data.SqlClient;
using System.Threading;

namespace Cyleno.Retriever.WMI
{
  public class PropertiesRetriever
  {
    protected WMIInvoker _invoker;
    protected ManagementObject _mo;
    protected Dictionary<VIPropType, object> _properties;
    protected VIObjectType _objectType;
    protected WMIHelper _helper;
    private PropertiesRetriever _parent;
    private string _serverName;
    private string _wmiPath;
    private string _key;
    private bool m_PropertiesCollected = false;

    public event MessageEventHadler OnWarning;

    protected virtual void warning(string message)
    {
      if (OnWarning != null)
        OnWarning(message);
    }

    /// <summary>
    /// Walks up the parent chain and returns the nearest ancestor whose Type is HV_Host, or null if
    /// there is none.
    /// </summary>
    public PropertiesRetriever ParentHVHost
    {
      get
      {
        if (Parent == null) return null;
      
        return (Parent.Type == VIObjectType.HV_Host) ? Parent : Parent.ParentHVHost;
      }
    }

    public PropertiesRetriever(VIObjectType type, string key)
    {
      _objectType = type;
      _key = key;
    }

    public PropertiesRetriever(ManagementObject mo, WMIHelper helper)
    {
      _mo = mo;
      _helper = helper;
    }

    /// <summary>
    /// The child takes its parent's helper, so the parent must not be null.
    /// </summary>
    public PropertiesRetriever(ManagementObject mo, PropertiesRetriever parent)
      : this(mo, parent._helper)
    {
      _parent = parent;
    }

    public ManagementObject Mo
    {
      get { return _mo; }
    }

    public PropertiesRetriever Parent
    {
      get { return _parent; }
    }

    public string Name
    {
      get { return getName(); }
    }

    public string Key
    {
      get { return getKey(); }
    }

    public VIObjectType Type
    {
      get { return _objectType; }
    }

    public WMIHelper Helper
    {
      get { return _helper; }
    }

    public Dictionary<VIPropType, object> Properties
    {
      get
      {
        if (_properties == null)
          FillProperties();

        return _properties;
      }
    }
    
    public string ServerName
    {
      get
      {
        // Cached after the first non-empty read and lowercased; with no object it stays null.
        if (String.IsNullOrEmpty(_serverName) && _mo != null)
          _serverName = _mo.GetStringValue("__SERVER").ToLower();

        return _serverName;
      }
    }

    public string WMIPath
    {
      get
      {
        if (String.IsNullOrEmpty(_wmiPath) && _mo != null)
          _wmiPath = _mo.GetStringValue("__PATH");

        return _wmiPath;
      }
    }

    public virtual WMIInvoker Invoker
    {
      // With a helper, the invoker is created once and cached; without one, the call goes to the
      // parent, and returns null at the root.
      get { return _helper != null ? _invoker ?? (_invoker = getInvoker()) : (_parent != null ? _parent.Invoker : null); }
    }

    private WMIInvoker getInvoker()
    {
      return _helper.IsNamespaceExist(ServerName,"root\\virtualization\\v2")
        ? _helper.GetInvoker(ServerName, "root\\virtualization\\v2")
        : _helper.GetInvoker(ServerName, "root\\virtualization");
    }

    protected virtual string getName()
    {
      // Reading Name forces property collection; a missing or null Name entry gives an empty
      // string.
      return Properties.ContainsKey(VIPropType.Name) && Properties[VIPropType.Name] != null
        ? Properties[VIPropType.Name].ToString()
        : String.Empty;
    }

    protected virtual string getKey()
    {
      // An explicit key takes precedence; otherwise the object's __PATH is used, which requires a
      // non-null object.
      return String.IsNullOrEmpty(_key)? _mo.GetStringValue("__PATH"): _key;
    }

    /// <summary>
    /// Subclasses override this to fill _properties; the base only checks that an object is
    /// present, and FillProperties logs the exception it throws.
    /// </summary>
    protected virtual void retrieve()
    {
      if (_mo == null)
        throw new Exception("ManagementObject is null");
    }

    protected string parseRelationship(string relationshipClass)
    {
      List<string> parseRelationships = this.parseRelationships(relationshipClass, "Dependent");
      return parseRelationships != null && parseRelationships.Count > 0 ? parseRelationships[0] : null;
    }

    protected List<string> parseRelationships(string relationshipClass, string propertyName)
    {
      List<string> list = new List<string>();
      try
      {
        using (ManagementObjectCollection relationships = _mo.GetRelationships(relationshipClass))
        {
          ManagementObjectCollection.ManagementObjectEnumerator enumerator = relationships.GetEnumerator();
          while (true)
          {
            try
            {
              if (!enumerator.MoveNext()) break;
              if (enumerator.Current != null)
              {
                ManagementObject current = (ManagementObject) enumerator.Current;
                if (current.GetValue(propertyName) != null)
                {
                  // Captures the text between the first =" and the last " in the reference path,
                  // so a path ending in Name="ABC" yields ABC; greedy matching keeps everything in
                  // between when a path has several keys.
                  Match match = Regex.Match(current.GetStringValue(propertyName), "=\"(.+)\"");
                  if (match.Success && match.Groups.Count > 1) list.Add(match.Groups[1].Value);
                }
              }
            }
            catch (ManagementException ex)
            {
              // These two status codes do not abort the enumeration, and the loop stops only when
              // the enumerator runs out; any other management error is rethrown to the outer
              // handler.
              if (ex.ErrorCode == ManagementStatus.InvalidOperation || ex.ErrorCode == ManagementStatus.NotFound)
              {
                if (enumerator.MoveNext())
                  continue;
                break;
              }

              throw;
            }
          }
        }
      }
      catch (Exception ex)
      {
	      // Database, thread-abort and cancellation errors are rethrown; any other failure goes to
	      // WMIHelper.ProcessException with the relationship class and object path.
	      if(ex is SqlException || ex is ThreadAbortException || ex is OperationCanceledException)
		      throw;

        WMIHelper.ProcessException("Failed to enumerate " + relationshipClass + " from object: " + _mo["__PATH"],
          ex);
      }

      return list;
    }

    private string tryGetKey()
    {
      string result = String.Empty;
      try
      {
        // Used only for log text; any error while reading the object is swallowed and leaves an
        // empty string.
        result = "class: " + _mo.GetValue("__CLASS") + Environment.NewLine + "path: " + _mo.GetValue("__PATH");
      }
      catch{}
      return result;
    }

    public virtual void FillProperties()
    {
      try
      {
        // Collection runs only once. The dictionary is replaced before retrieve, so a failed
        // retrieve leaves it partly filled and the flag unset, and the next call starts over.
        if (m_PropertiesCollected == false)
        {
          _properties = new Dictionary<VIPropType, object>();
          retrieve();
          m_PropertiesCollected = true;
        }
        else
        {
          BaseLog.WriteInfo("[FillProperties] Properties already collected.");
        }
      }
      catch (Exception ex)
      {
        BaseLog.WriteError(string.Format("Retrieve failed: {0} ({1})", Enum.GetName(typeof (VIObjectType), _objectType),
          tryGetKey()), ex);
        // Other errors are only logged, leaving Properties with whatever retrieve managed to add.
        if(ex is SqlException || ex is ThreadAbortException || ex is OperationCanceledException)
          throw;
      }
    }

    private void checkHostConnection()
    {
      try
      {
        BaseLog.WriteInfo("Checking connection to host {0}", _serverName);
        // Reading Invoker forces the connection to be created; a failure is logged and rethrown to
        // the caller.
        _ = Invoker;
        BaseLog.WriteInfo("Checking connection to host {0} has been completed successfully", _serverName);
      }
      catch (Exception ex)
      {
        BaseLog.WriteError(string.Format("Failed to connect to host {0}", _serverName), ex);
        throw;
      }
    }

    public virtual void CheckConnection()
    {
      checkHostConnection();
    }

    public virtual void AddObjectWithProperties(DataCreator creator)
    {
      creator.AddObject(Key, Type, Name);
      foreach (KeyValuePair<VIPropType, object> propertyPair in Properties)
      {
        if (propertyPair.Value != null)
          creator.AddProperty(Key, propertyPair.Key, propertyPair.Value.ToString());
      }
    }

    public static bool IsPropertyExist(ManagementObject mo, string propertyName)
    {
      try
      {
        foreach (PropertyData property in mo.Properties)
        {
          // Names are compared case-sensitively; regular properties are searched before system
          // properties such as __PATH.
          if (String.Compare(property.Name, propertyName) == 0)
          {
            return true;
          }
        }
        foreach (PropertyData systemProperty in mo.SystemProperties)
        {
          if (String.Compare(systemProperty.Name, propertyName) == 0)
          {
            return true;
          }
        }
      }
      catch
      {
      }

      // Any error while reading the property lists is treated as the property being absent.
      return false;
    }


  }
}
