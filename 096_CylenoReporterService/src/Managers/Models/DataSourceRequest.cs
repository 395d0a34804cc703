/*
 * Describes a stored-procedure call by its name, parameters and result fields, with value equality
 * so that identical calls can be matched. Parameters are kept sorted by name under
 * current-culture, case-insensitive ordering, so equality and the lazily cached hash do not depend
 * on the order the caller passed them in. Fields and UseCache are carried along but take no part
 * in either.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Cyleno.Reporter.Entities.Procedures.Extensions;

namespace Cyleno.Reporter.Service.Managers.Models;

public class DataSourceRequest
{
   private readonly List<ProcedureField> _fields;
   /// <summary>
   /// Adding two parameters whose names differ only by case throws ArgumentException. A null
   /// parameters argument fails in the constructor loop, whereas a null fields argument becomes an
   /// empty list.
   /// </summary>
   private readonly SortedDictionary<string, ProcedureParameter> _parameters = new(StringComparer.CurrentCultureIgnoreCase);
   /// <summary>
   /// Filled on the first GetHashCode call and reused afterwards.
   /// </summary>
   private int? _hash;

   public DataSourceRequest(
      string procedureName,
      IEnumerable<ProcedureParameter> parameters,
      IEnumerable<ProcedureField> fields,
      bool useCache = true)
   {
      UseCache = useCache;
      StoredProcedureName = procedureName;

      foreach (ProcedureParameter param in parameters)
      {
         _parameters.Add(param.Name, param);
      }

      _fields = fields?.ToList() ?? new List<ProcedureField>();
   }

   public bool UseCache { get; }
   public string StoredProcedureName { get; }
   public IReadOnlyDictionary<string, ProcedureParameter> ParametersMap => _parameters;
   public IReadOnlyCollection<ProcedureParameter> Parameters => _parameters.Values;

   public IReadOnlyCollection<ProcedureField> Fields => _fields.AsReadOnly();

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

      if (obj is not DataSourceRequest r)
      {
         return false;
      }

      return Equals(r);
   }

   public bool Equals(DataSourceRequest other)
   {
      if (!string.Equals(StoredProcedureName, other.StoredProcedureName, StringComparison.InvariantCultureIgnoreCase))
      {
         return false;
      }

      if (Parameters == null || other.Parameters == null)
      {
         return false;
      }

      // Compares only each parameter's Value, position by position in sorted-name order. Names are
      // not compared directly.
      if (!Parameters.Select(p => p.Value).SequenceEqual(other.Parameters.Select(p => p.Value)))
      {
         return false;
      }

      return true;
   }

   public override int GetHashCode()
   {
      if (_hash == null)
      {
         var calculatedHashCode = CalculateHashCode();
         _hash = calculatedHashCode;
      }

      return _hash.Value;
   }

   private int CalculateHashCode()
   {
      var hash = new HashCode();

      hash.Add(StoredProcedureName, StringComparer.InvariantCultureIgnoreCase);

      foreach (ProcedureParameter param in _parameters.Values)
      {
         // Each parameter object is added using its own GetHashCode.
         hash.Add(param);
      }

      return hash.ToHashCode();
   }

   public override string ToString()
   {
      // For a procedure P with parameters A = 1 and b = x, this yields "Request P, params: A = 1;
      // b = x".
      return $"Request {StoredProcedureName}, params: {string.Join("; ", Parameters?.Select(it => it.Name + " = " + it.Value) ?? new List<string>())}";
   }
}
