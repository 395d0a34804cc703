/*
 * Extension helpers for collections, records and tasks. A collection is mapped to its IClass
 * through the collector-wide class pool by its Class Guid, and class-level checks are reused from
 * there. The task helpers compare each collection's class version string and pick one version
 * label for the whole task.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MelneRio.Collector.Backup;

namespace MelneRio.Collector.Assist {
  public static class CollectionAssistant {
    private static IClassPool ClassPool {
      get => Collector.Instance.ClassPool;
    }

    public static bool HaveReferences( this ICollection c ) => ClassPool[c.Class].HaveReferences();

    public static bool IsReferTo( this ICollection coll, ICollection mentioned ) => ClassPool[coll.Class].IsReferTo( mentioned.Class );

    public static IEnumerable<Guid> GetMentionedClasses( this ICollection collection ) => ClassPool[collection.Class]
      .Cast<IMember>()
      .Where( member => member.Type == EMemberType.emt_Reference )
      .Cast<IMemberReference>()
      .ToList()
      .ConvertAll( reference => reference.Class );

    public static IClass GetClass( this ICollection collection ) => ClassPool[collection.Class];
  }

  public static class RecordAssistant {
    private static IClassPool ClassPool {
      get => Collector.Instance.ClassPool;
    }

    /// <summary>
    /// The cast happens at run time, so a field value that is not a T throws InvalidCastException.
    /// </summary>
    public static T GetValue<T>( this IRecord record, string filed_name ) => (T)record.Field( filed_name );
  }

  public static class TaskAssistant {
    private static IClassPool ClassPool {
      get => Collector.Instance.ClassPool;
    }

    private static IClass GetClass( Guid id ) => ClassPool[id];

    /// <summary>
    /// Version strings match ignoring case; the result is true if any collection's class has
    /// exactly that version.
    /// </summary>
    public static bool IsThereClassVersion( this ITask task, string version ) => task
      .Cast<ICollection>()
      .Any( collection => string.Compare( GetClass( collection.Class ).Version, version, StringComparison.OrdinalIgnoreCase ) == 0 );

    public static string GetHighestVersion( this ITask task ) {
      // The listed names are checked in this fixed order and the first one present wins, whatever
      // other versions the task holds.
      if ( task.IsThereClassVersion( "Phlox" ) ) return "Phlox/13.0";
      if ( task.IsThereClassVersion( "Senna" ) ) return "Senna/12.0a";
      if ( task.IsThereClassVersion( "Maranta" ) ) return "Maranta/12.0";
      if ( task.IsThereClassVersion( "Erinus" ) ) return "Erinus/11.U1";
      if ( task.IsThereClassVersion( "Laurus" ) ) return "Laurus/11.0";
      if ( task.IsThereClassVersion( "Phalaris" ) ) return "Phalaris/10.U1";
      if ( task.IsThereClassVersion( "Arnica" ) ) return "Arnica/10";

      // Otherwise each class version is parsed as a System.Version, and one that does not parse
      // counts as 0.0; for example "1.2" and "abc" give 1.2 and 0.0, so "1.2" is returned.
      var versions = task
        .Cast<ICollection>()
        .Select( collection => {
          if ( !Version.TryParse( GetClass( collection.Class ).Version, out var ver ) ) {
            ver = new Version();
          }
          return ver;
        } );

      return versions.Max().ToString();
    }
  }
}
