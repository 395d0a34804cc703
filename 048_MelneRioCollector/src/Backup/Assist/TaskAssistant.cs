/*
 * Extension helpers over a backup task's collections. They list names, identifiers and classes;
 * find the tombstone, backup server, mortal, incremental and dictionary collections; check
 * references between collections; and wire relations when a collection is added. Classes are
 * looked up through the collector-wide pool. SetUpRelations combines the finders to decide whether
 * to supply an existing tombstone or server with the new collection or to run a creation callback
 * given by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Collector;

namespace MelneRio.Collector.Backup.Assist {
  public static class TaskAssistant {
    private static IClassPool ClassPool {
      get => Collector.Instance.ClassPool;
    }

    private static IClass GetClass(Guid id) => ClassPool[id];

    private static bool IsUnique<T>( IEnumerable<T> values ) {
      var result = true;
      var used = new HashSet<T>();

      foreach ( var value in values ) {
        if ( !used.Add( value ) ) {
          result = false;
          break;
        }
      }

      return result;
    }

    public static IEnumerable<ICollection> GetCollections( this ITask task ) => task.Cast<ICollection>();

    public static IEnumerable<string> GetNames( this ITask task ) => task
      .GetCollections()
      .Select( collection => collection.Name );

    public static IEnumerable<Guid> GetIdentifiers( this ITask task ) => task
      .GetCollections()
      .Select( collection => collection.Uid );

    /// <summary>
    /// A null names list means no filter and returns every identifier; otherwise names must match
    /// exactly, case included, and an empty list returns nothing.
    /// </summary>
    public static IEnumerable<Guid> GetIdentifiers( this ITask task, IEnumerable<string> names ) {
      if ( names == null ) {
        return task.GetIdentifiers();
      }

      return task
        .GetCollections()
        .Where( collection => names.Contains( collection.Name ) )
        .Select( collection => collection.Uid );
    }

    public static IEnumerable<IClass> GetClasses( this ITask task ) => task
      .Cast<ICollection>()
      .Select( collection => GetClass( collection.Class ) );

    public static int GetCollectionsCount( this ITask task ) => task.GetCollections().Count();

    /// <summary>
    /// Unlike ClassAssistant.IsName, this comparison is case-sensitive.
    /// </summary>
    public static bool ContainsClass( this ITask task, string name ) => task
      .GetClasses()
      .Any( @class => @class.Name == name );

    public static bool ContainsClass( this ITask task, string name, string version ) => task
      .GetClasses()
      .Any( @class => @class.Name == name && @class.Version == version );

    /// <summary>
    /// True only when the task holds exactly one collection and that collection's class has this
    /// name.
    /// </summary>
    public static bool SingleOfClass( this ITask task, string name ) => task.GetCollectionsCount() == 1 && task.ContainsClass( name );

    /// <summary>
    /// Returns the first match or null; any later tombstones are ignored.
    /// </summary>
    public static ICollection GetTombstone( this ITask task ) => task
      .GetCollections()
      .FirstOrDefault( collection => collection.IsTombstone() );

    public static ICollection GetBackupServer( this ITask task ) => task
      .GetCollections()
      .FirstOrDefault( collection => collection.IsBackupServer() );

    public static IEnumerable<ICollection> GetMortals( this ITask task ) => task
      .GetCollections()
      .Where( collection => collection.IsMortal() );

    public static IEnumerable<ICollection> GetIncremantals( this ITask task ) => task
      .GetCollections()
      .Where( collection => collection.IsIncremantal() );

    public static IEnumerable<ICollection> GetDictionaries( this ITask task ) => task
      .GetCollections()
      .Where( collection => collection.IsDictionary() );

    public static bool IsThereTombstone( this ITask task ) => task
      .GetCollections()
      .Any( collection => collection.IsTombstone() );

    /// <summary>
    /// Returns every collection whose class the referrer's class references, including the referrer
    /// itself if its class refers to itself.
    /// </summary>
    public static IEnumerable<ICollection> GetMentionedBy( this ITask task, ICollection referrer ) => task
      .GetCollections()
      .Where( collection => MelneRio.Collector.Assist.CollectionAssistant.IsReferTo( referrer, collection ) );

    public static bool IsReferencesResolved( this ITask task, ICollection collection ) {
      // This is a lazy query, so each Contains call below enumerates the task's classes again.
      var Classes = task.GetClasses().Select( @class => @class.Id );

      // True when every referenced class is among the task's classes; a collection with no
      // reference members counts as resolved.
      return MelneRio.Collector.Assist.CollectionAssistant.GetMentionedClasses( collection ).All( @class => Classes.Contains( @class ) );
    }

    /// <summary>
    /// The callbacks are optional; when the needed collection is missing and its callback is null,
    /// that step does nothing.
    /// </summary>
    public static void SetUpRelations(
      this ITask task, ICollection collection,
      Action tombstone = null,
      Action server = null,
      Action references = null
    ) {
      // if current collection of mortal type
      if ( collection.IsMortal() ) {
        // if tombstone already created in this iteration
        var tomb = task.GetTombstone();
        if ( tomb != null ) {
          // then supply record with missing relations
          tomb.SupplyOnAdd( collection );
        }
        else if ( tombstone != null ) {
          // otherwise create tombstone
          tombstone();
        }
      }

      // if current collection of incremantal type
      // and tombstone is exists in this iteration
      if ( collection.IsIncremantal() && task.IsThereTombstone() ) {
        // then supply server's record with missing tombstone's relation
        var serverCollection = task.GetBackupServer();
        if ( serverCollection != null ) {
          serverCollection.SupplyOnAdd( collection );
        }
        else if ( server != null ) {
          server();
        }
      }

    }

  }
}
