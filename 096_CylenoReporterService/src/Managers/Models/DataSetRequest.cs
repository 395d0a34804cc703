/*
 * Builds a key for a data-set query from a data source id, a template uid, a data-set name and
 * parameter values, so that equal requests can be matched as dictionary keys. The constructor
 * turns each parameter value into a string and then fixes the hash once. Equals and GetHashCode
 * both walk the parameters in the order the caller supplied them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Cyleno.Reporter.Shared.Infos;

namespace Cyleno.Reporter.Service.Managers.Models;

public class DataSetRequest
{
   private readonly int _dataSourceId;
   /// <summary>
   /// Fixed in the constructor after every field is set, so GetHashCode costs nothing per call.
   /// </summary>
   private readonly int _hash;

   public DataSetRequest(int dataSourceId, string dataSetName, string templateUid, IEnumerable<ParameterValueInfo> parameters)
   {
      if (string.IsNullOrEmpty(dataSetName))
      {
         throw new ArgumentNullException(nameof(dataSetName));
      }

      if (string.IsNullOrEmpty(templateUid))
      {
         throw new ArgumentNullException(nameof(templateUid));
      }

      _dataSourceId = dataSourceId;
      DataSetName = dataSetName;
      TemplateUid = templateUid;

      // Duplicate parameter names make ToDictionary throw; a null Value is kept as null.
      var dict = parameters?.ToDictionary(k => k.Name, v =>
      {
         if (v.Value is DateTime date)
         {
            // The sortable "s" format gives yyyy-MM-ddTHH:mm:ss whatever the current culture, so
            // the same moment always yields the same text and therefore the same hash.
            return date.ToString("s");
         }

         return v.Value?.ToString();
      }, StringComparer.InvariantCulture);

      // A null parameter list becomes an empty dictionary, so later code needs no null check. Two
      // otherwise equal requests with no parameters then compare equal.
      Parameters = dict ?? new Dictionary<string, string>();

      // Must run after Parameters and the name properties are assigned, because the hash reads all
      // of them.
      _hash = CalculateHashCode();
   }

   public IDictionary<string, string> Parameters { get; }
   public string DataSetName { get; }
   public string TemplateUid { get; }

   public override bool Equals(object obj)
   {
      if (obj == null)
      {
         return false;
      }

      if (this == obj)
      {
         return true;
      }

      if (obj is not DataSetRequest r)
      {
         return false;
      }

      return Equals(r);
   }

   public bool Equals(DataSetRequest other)
   {
      if (_dataSourceId != other._dataSourceId)
      {
         return false;
      }

      // Template uids match regardless of case, while the data-set name below must match exactly,
      // including case.
      if(!string.Equals(TemplateUid, other.TemplateUid, StringComparison.InvariantCultureIgnoreCase))
      {
         return false;
      }

      if (!string.Equals(DataSetName, other.DataSetName, StringComparison.InvariantCulture))
      {
         return false;
      }

      // Keys and then values are compared pair by pair in enumeration order, so requests whose
      // parameters were supplied in a different order may compare unequal.
      if (!Parameters.Select(p => p.Key).SequenceEqual(other.Parameters.Select(p=>p.Key), StringComparer.InvariantCulture))
      {
         return false;
      }

      // Values use ordinal comparison, so "ABC" and "abc" differ, while two null values count as
      // equal.
      if (!Parameters.Select(p => p.Value).SequenceEqual(other.Parameters.Select(p => p.Value), StringComparer.Ordinal))
      {
         return false;
      }

      return true;
   }

   public override int GetHashCode()
   {
      return _hash;
   }

   private int CalculateHashCode()
   {
      var hash = new HashCode();

      hash.Add(_dataSourceId);
      hash.Add(TemplateUid, StringComparer.InvariantCultureIgnoreCase);

      hash.Add(DataSetName, StringComparer.InvariantCulture);

      foreach (var (key, value) in Parameters)
      {
         // Keys are hashed case-insensitively while Equals compares them case-sensitively. Keys
         // that Equals treats as equal still hash alike, which keeps the hash consistent with
         // Equals.
         hash.Add(key, StringComparer.InvariantCultureIgnoreCase);

         // Null values are skipped rather than hashed, and Equals still compares them as nulls.
         if (value != null)
         {
            hash.Add(value, StringComparer.Ordinal);
         }
      }

      return hash.ToHashCode();
   }
}
