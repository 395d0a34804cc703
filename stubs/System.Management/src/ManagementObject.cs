// Stand-in for Windows WMI (System.Management) used on Linux, backed by a repository file: instances and classes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace System.Management;

/// <summary>
/// An instance (or, as ManagementClass, a class) of the repository. One made from a path is read on first use or
/// by Get; one from a query, an enumeration or a relation already holds its copy. Methods run as "__methods" says.
/// </summary>
public class ManagementObject : ManagementBaseObject
{
    /// <summary>The repository class of the object read last.</summary>
    private object wmiClass;
    private ManagementScope _scope;
    private readonly ManagementPath _path;

    public ManagementObject(ManagementScope scope, ManagementPath path, ObjectGetOptions options) : base(null)
    {
        _scope = scope;
        _path = path ?? new ManagementPath();
    }

    internal ManagementObject(ManagementScope scope, WbemObject data) : base(data)
    {
        _scope = scope;
        _path = new ManagementPath(data.FullPath);
        wmiClass = data.Namespace?.FindClass(data.ClassName);
    }

    internal override WbemObject Data
    {
        get
        {
            if (_wbemObject == null)
                Get();
            return (WbemObject)_wbemObject;
        }
    }

    public ManagementScope Scope
    {
        get => _scope ??= new ManagementScope();
        set => _scope = value;
    }

    public ManagementPath Path => _path;

    /// <summary>Reads the object again from the repository: NotFound when its path names nothing there.</summary>
    public void Get()
    {
        var @namespace = ResolveNamespace();
        var data = @namespace.Get(_path);
        wmiClass = @namespace.FindClass(data.ClassName);
        _wbemObject = data;
    }

    public ManagementBaseObject GetMethodParameters(string methodName)
    {
        GetMethodParameters(methodName, out var inParameters, out _, out _);
        return inParameters;
    }

    /// <summary>Callers reach this one by reflection: the in parameters to fill, and no class objects.</summary>
    private void GetMethodParameters(string methodName, out ManagementBaseObject inParameters, out object inParametersClass,
        out object outParametersClass)
    {
        var data = Data;
        if (data.Namespace == null || !data.Namespace.HasMethod(data.ClassName, methodName))
            throw new ManagementException(ManagementStatus.NotFound, "GetMethodParameters", data.ClassName + "." + methodName);
        inParameters = new ManagementBaseObject(data.Namespace.InParameters(data.ClassName, methodName));
        inParametersClass = null;
        outParametersClass = null;
    }

    public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
    {
        var data = Data;
        var @namespace = data.Namespace ?? throw new ManagementException(ManagementStatus.InvalidMethod, "ExecMethod", methodName);
        return new ManagementBaseObject(@namespace.Invoke(data, methodName, inParameters?.Data));
    }

    public ManagementObjectCollection GetRelated() => GetRelated(null);

    public ManagementObjectCollection GetRelated(string relatedClass) =>
        GetRelated(relatedClass, null, null, null, null, null, false, null);

    /// <summary>ASSOCIATORS OF this object. The repository holds no qualifiers and gives no class definitions.</summary>
    public ManagementObjectCollection GetRelated(string relatedClass, string relationshipClass, string relationshipQualifier,
        string relatedQualifier, string relatedRole, string thisRole, bool classDefinitionsOnly, EnumerationOptions options)
    {
        if (relationshipQualifier != null || relatedQualifier != null || classDefinitionsOnly)
            throw new NotSupportedException("The WMI repository holds no qualifiers and gives no class definitions.");
        var (data, scope) = (Data, Scope);
        return new ManagementObjectCollection(() => Wrap(scope,
            data.Namespace.Associators(data, relatedClass, relationshipClass, relatedRole, thisRole)), options);
    }

    public ManagementObjectCollection GetRelationships() => GetRelationships(null);

    /// <summary>REFERENCES OF this object: the association instances that refer to it.</summary>
    public ManagementObjectCollection GetRelationships(string relationshipClass)
    {
        var (data, scope) = (Data, Scope);
        return new ManagementObjectCollection(() => Wrap(scope, data.Namespace.References(data, relationshipClass, null)), null);
    }

    internal static IEnumerable<ManagementBaseObject> Wrap(ManagementScope scope, IEnumerable<WbemObject> objects) =>
        objects.Select(o => (ManagementBaseObject)new ManagementObject(scope, o)).ToList();

    /// <summary>The scope's namespace, or the one the object's own path names.</summary>
    internal RepositoryNamespace ResolveNamespace()
    {
        var @namespace = Scope.Initialize();
        var wanted = _path.NamespacePath;
        if (wanted.Length == 0 || wanted.Equals(@namespace.Path, StringComparison.OrdinalIgnoreCase))
            return @namespace;
        return @namespace.Host.FindNamespace(wanted) ??
               throw new ManagementException(ManagementStatus.InvalidNamespace, "GetObject", wanted);
    }

    /// <summary>ASSOCIATORS OF this object through one association class (the form 060's inventory calls).</summary>
    public ManagementObjectCollection GetRelated(string relatedClass, string relationshipClass) =>
        GetRelated(relatedClass, relationshipClass, null, null, null, null, false, null);
}

/// <summary>A class of the repository: its instances, new instances, and static methods through InvokeMethod.</summary>
public class ManagementClass : ManagementObject
{
    public ManagementClass(string path) : this(new ManagementPath(path))
    {
    }

    public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options) : base(scope, path, options)
    {
    }

    private ManagementClass(ManagementPath path)
        : base(path.NamespacePath.Length == 0 ? new ManagementScope() : new ManagementScope(path.NamespaceOnly()), path, null)
    {
    }

    public ManagementObjectCollection GetInstances() => GetInstances(null);

    public ManagementObjectCollection GetInstances(EnumerationOptions options)
    {
        var (@namespace, scope, name) = (ResolveNamespace(), Scope, Path.ClassName);
        return new ManagementObjectCollection(() => Wrap(scope, @namespace.GetClass(name, "CreateInstanceEnum").SnapshotAll()), options);
    }

    /// <summary>A new instance of this class, every property empty; it lives only in the caller.</summary>
    public ManagementObject CreateInstance()
    {
        var data = Data;
        var instance = new WbemObject(data.ClassName, data.Namespace, data.Keys, false);
        foreach (var property in data.Properties)
            instance.Add(property, null);
        return new ManagementObject(Scope, instance);
    }
}
