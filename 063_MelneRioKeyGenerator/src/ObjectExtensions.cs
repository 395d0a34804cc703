/*
 * Reads the "Value" and "type" properties of any object by reflection, after checking that its
 * runtime type has public properties with exactly those names.
 */
using System;
using System.Reflection;

namespace MelneRio.KeyGenerator;
public static class ObjectExtensions {
    /// <summary>
    /// Names are matched case-sensitively; if either is missing this throws ApplicationException,
    /// otherwise it returns the runtime type for the caller's property lookup.
    /// </summary>
    public static Type CheckObjectIsManagedObjectReference(this object x) {
        Type t = x.GetType();

        PropertyInfo[] properties = t.GetProperties();
        bool bValue = false, bType = false;

        foreach (var p in properties) {
            if (p.Name == "Value") bValue = true;
            if (p.Name == "type") bType = true;

            if (bValue && bType) break;
        }

        if (!bValue || !bType)
            throw new ApplicationException("moRef is not ManagedObjectReference");

        return t;
    }

    public static string GetValue(this object x) {
        // A null "Value" makes ToString throw NullReferenceException.
        return x.CheckObjectIsManagedObjectReference().GetProperty("Value").GetValue(x).ToString();
    }

    public static string GetMoType(this object x) {
        return x.CheckObjectIsManagedObjectReference().GetProperty("type").GetValue(x).ToString();
    }
}

/// <summary>
/// Its public properties "Value" and "type" pass the reflection check.
/// </summary>
class ManagedObjectReference {
    public string _Value;
    public string _type;

    public string Value {
        get { return _Value; }
    }

    public string type {
        get { return _type; }
    }
}
