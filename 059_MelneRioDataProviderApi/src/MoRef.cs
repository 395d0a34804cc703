/*
 * Defines a COM-visible two-string reference (Type and Value) and three singleton equality
 * comparers for it. The first compares both fields case-sensitively, the second both fields
 * ignoring case, and the third Value alone. Each comparer's hash follows the same fields and
 * casing as its Equals, so any of them can key a Dictionary or HashSet consistently. Other
 * comparers, such as HostErrorInfoComparer, delegate to MoRefEqualityComparer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   Guid("975EA381-09B1-4EE5-B031-4DEA1E9ABD35"), 
   ClassInterface(ClassInterfaceType.None), 
   ]
   public class MoRef : IMoRef
   {
      public MoRef()
      {
         
      }

      public MoRef(string type, string value)
      {
         this.Type = type;
         this.Value = value;
      }
      public string Type { get; set; }
      public string Value { get; set; }
   }

   /// <summary>
   /// Case-sensitive on both fields, since string == compares ordinally.
   /// </summary>
   public class MoRefEqualityComparer : IEqualityComparer<IMoRef>
   {
      public static readonly MoRefEqualityComparer Instance = new MoRefEqualityComparer();

      protected MoRefEqualityComparer()
      {
      }

      /// <summary>
      /// Both null counts as equal, and exactly one null as unequal; the same rule appears in each
      /// comparer here.
      /// </summary>
      public bool Equals(IMoRef? x, IMoRef? y)
      {
         if (x == null && y == null)
            return true;
         if (x == null || y == null)
            return false;

         return x.Type == y.Type && x.Value == y.Value;
      }

      public int GetHashCode(IMoRef @object)
      {
         // Multiplication binds tighter than XOR, so the result is (397*hash(Type)) ^ hash(Value),
         // and the product wraps on overflow in the default unchecked context. Swapping the two
         // strings gives (397*hash(Value)) ^ hash(Type), which usually differs, so order matters.
         // A null field hashes like an empty string; Equals still tells null from empty, and a
         // shared hash for unequal references is allowed.
         return 397*StringComparer.Ordinal.GetHashCode(@object.Type ?? string.Empty) ^ StringComparer.Ordinal.GetHashCode(@object.Value ?? string.Empty);
      }
   }

   public class MoRefNoCaseEqualityComparer : IEqualityComparer<IMoRef>
   {
      public static readonly MoRefNoCaseEqualityComparer Instance = new MoRefNoCaseEqualityComparer();

      protected MoRefNoCaseEqualityComparer()
      {
      }

      public bool Equals(IMoRef? x, IMoRef? y)
      {
         if (x == null && y == null)
            return true;
         if (x == null || y == null)
            return false;

         // "VM" and "vm" compare equal here, and GetHashCode uses OrdinalIgnoreCase so that both
         // also hash alike.
         return string.Equals(x.Type, y.Type, StringComparison.OrdinalIgnoreCase) && string.Equals(x.Value, y.Value, StringComparison.OrdinalIgnoreCase);
      }

      public int GetHashCode(IMoRef @object)
      {
         return 397*StringComparer.OrdinalIgnoreCase.GetHashCode(@object.Type ?? string.Empty) ^ StringComparer.OrdinalIgnoreCase.GetHashCode(@object.Value ?? string.Empty);
      }
   }

   /// <summary>
   /// Ignores Type entirely, so references with the same Value but different Types count as one.
   /// </summary>
   public class MoRefEqualityComparerByOnlyValue : IEqualityComparer<IMoRef>
   {
      public static readonly MoRefEqualityComparerByOnlyValue Instance = new MoRefEqualityComparerByOnlyValue();

      protected MoRefEqualityComparerByOnlyValue()
      {
      }

      public bool Equals(IMoRef? x, IMoRef? y)
      {
         if (x == null && y == null)
            return true;
         if (x == null || y == null)
            return false;

         return x.Value == y.Value;
      }

      /// <summary>
      /// Returns 0 for a null Value, which matches Equals treating two null Values as equal.
      /// </summary>
      public int GetHashCode(IMoRef @object)
      {
         if (@object.Value != null)
         {
            return @object.Value.GetHashCode();
         }
         return 0;
      }
   }
}
