/*
 * Describes a record class by reflecting over a CLR type. Each public readable property tagged
 * with RecordFieldAttribute or RecordKeyAttribute becomes a ClassMember, and the key members feed
 * a ClassKeyFactory. CreateKey builds a Key from an existing object's key members, while
 * KeyFactory builds one from values set by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels;

public class ClassInfo : IClass, IEnumerable
{
    public Guid Id { get; }
    public string Name { get; }
    public string Version { get; }
    public string Scope { get; }
    public bool isSingleton { get; }
    public IKeyFactory KeyFactory { get; }

    public IReadOnlyCollection<ClassMember> Members { get; }

    public ClassInfo(Guid recordClassId, string recordName, Type type)
    {
        Id = recordClassId;
        Name = recordName;
        Version = "1.0.0.0";
        Scope = "RestApi.Nutanix";
        isSingleton = false;
        
        // GetProperties returns public properties only, so the IsPublic check on the getter
        // further drops properties whose getter is non-public.
        Members = type.GetProperties()
                      .Where(p => p.CanRead &&
                                  p.GetMethod!.IsPublic &&
                                  (p.GetCustomAttribute(typeof(RecordFieldAttribute)) != null ||
                                   p.GetCustomAttribute(typeof(RecordKeyAttribute)) != null))
                      .Select(p => new ClassMember(p))
                      .ToList();
        
        // Both checks throw during construction, so a built ClassInfo always has at least one
        // member and at least one key member.
        if (Members.Count is 0)
            throw new ArgumentException($"Record '{recordName}' hasn't any properties");

        if (Members.Any(p => p.isKey) is false)
            throw new ArgumentException($"Record '{recordName}' hasn't any property marked by RestObjectKeyAttribute");

        KeyFactory = new ClassKeyFactory(recordClassId, Members
                                                        .Where(m => m.isKey)
                                                        .Select(m => (m.Name, m.PropertyType))
                                                        .ToArray());
    }

    public IEnumerator GetEnumerator() => Members.Cast<IMember>().GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => Members.Cast<IMember>().GetEnumerator();
    public Key CreateKey(object obj) => new Key(Id, Members.Where(m => m.isKey).Select(m => m.CreateField(obj)).ToArray());
}
