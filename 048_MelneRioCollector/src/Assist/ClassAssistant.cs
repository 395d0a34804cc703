/*
 * Extension methods answer questions about an IClass using the collector-wide class pool: name and
 * field matching, key members, whether it has reference members and which classes they point to,
 * and whether it is a backup class. Reference checks work in both directions, and IsReferredBy
 * asks the other class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MelneRio.Collector.Backup;

namespace MelneRio.Collector.Assist {
  public static class ClassAssistant {
    private static IClassPool ClassPool {
      get => Collector.Instance.ClassPool;
    }

    public static bool IsName( this IClass c, string class_name ) => string.Compare(
      c.Name, class_name, StringComparison.OrdinalIgnoreCase
    ) == 0;

    /// <summary>
    /// Name matching ignores case; a null field_key accepts key and non-key members alike, and
    /// otherwise isKey must equal it.
    /// </summary>
    public static bool HaveField( this IClass c, string field_name, bool? field_key = null ) {
      return c.Cast<IMember>().Any( m =>
        string.Compare( m.Name, field_name, StringComparison.OrdinalIgnoreCase ) == 0 &&
        ( field_key.HasValue ? field_key.Value == m.isKey : true )
      );
    }

    public static bool HaveFields( this IClass c, List<Tuple<string, bool?>> list ) {
      // An empty list yields true, since All holds over no elements.
      return list.All( tuple => c.HaveField( tuple.Item1, tuple.Item2 ) );
    }

    public static bool HaveReferences( this IClass c ) {
      return c.Cast<IMember>().Any( m => m.Type == EMemberType.emt_Reference );
    }

    public static bool IsReferTo( this IClass c, Guid c2 ) {
      // Members typed emt_Reference are cast to IMemberReference; one that does not implement it
      // makes Cast throw InvalidCastException during enumeration.
      var references = c.Cast<IMember>()
        .Where( m => m.Type == EMemberType.emt_Reference )
        .Cast<IMemberReference>();

      return references.Any( r => r.Class == c2 );
    }

    public static bool IsReferTo( this IClass c, IClass c2 ) => c.IsReferTo( c2.Id );

    public static bool IsReferredBy( this IClass c, Guid c2 ) => ClassAssistant.ClassPool[c2].IsReferTo( c );

    public static bool IsReferredBy( this IClass c, IClass c2 ) => c2.IsReferTo( c );

    /// <summary>
    /// The result is a materialized List with one Guid per reference member, so two members that
    /// point at the same class give that Guid twice.
    /// </summary>
    public static IEnumerable<Guid> GetMentionedClasses( this IClass @class ) => @class
      .Cast<IMember>()
      .Where( member => member.Type == EMemberType.emt_Reference )
      .Cast<IMemberReference>()
      .ToList()
      .ConvertAll( reference => reference.Class );

    public static bool IsBackupClass( this IClass @class ) => @class is IBackupClass;

    public static IBackupClass AsBackupClass( this IClass @class ) => @class as IBackupClass;

    public static IEnumerable<IMember> GetMembers( this IClass @class ) => @class.Cast<IMember>();

    public static IEnumerable<IMember> GetKeyMembers( this IClass @class ) => @class
      .GetMembers()
      .Where( member => member.isKey );

  }
}
