/*
 * Holds the three parts of an inventory query service id, whose string form is
 * "urn:vmomi:type:reference:serverGuid". It converts between that string, the parts and a vim
 * ManagedObjectReference. CreateFromQueryServerId parses the string and GetQsId rebuilds it.
 * GetMoref keeps only type and reference and drops the server guid.
 */
using System;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
   public class CInvSvcQueryServiceId
   {
      private const string INVENTORY_SERVICE_PREFIX = "urn:vmomi";
      private const string QUERY_SERVICE_ID_DELIMETER = ":";

      public string Reference { get; private set; }
      public string Type { get; private set; }
      public string ServerGuid { get; private set; }

      public CInvSvcQueryServiceId(string reference, string type, string serverGuid)
      {
         Reference = reference;
         Type = type;
         ServerGuid = serverGuid;
      }

      public string GetQsId()
      {
         // Argument 4 is the delimiter, so the output is the prefix, Type, Reference and
         // ServerGuid joined by ':'.
         return string.Format("{0}{4}{1}{4}{2}{4}{3}", INVENTORY_SERVICE_PREFIX, Type, Reference, ServerGuid, QUERY_SERVICE_ID_DELIMETER);
      }

      public ManagedObjectReference GetMoref()
      {
         return new ManagedObjectReference() { Value = Reference, type = Type };
      }

      public static CInvSvcQueryServiceId CreateFromQueryServerId(string qsId)
      {
         if (!qsId.StartsWith(INVENTORY_SERVICE_PREFIX))
         {
            throw new Exception(string.Format("Unable to find inventory service query service prefix: '{0}'", qsId));
         }

         // Trace for "urn:vmomi:VirtualMachine:vm-42:abc": the prefix is 9 characters, and the
         // search for ':' starts at index 10 and finds 24, so type is Substring(10, 14) =
         // "VirtualMachine". The next ':' is at 30, giving reference Substring(25, 5) = "vm-42",
         // and the guid is everything after it, "abc". The character right after the prefix is
         // skipped as the delimiter. A guid may contain further colons, but type and reference
         // cannot.
         var typeIndexOf = qsId.IndexOf(QUERY_SERVICE_ID_DELIMETER, INVENTORY_SERVICE_PREFIX.Length + 1);
         if (typeIndexOf == -1)
         {
            throw new Exception(string.Format("Unable to find type in inventory service query service id: '{0}'", qsId));
         }

         var type = qsId.Substring(INVENTORY_SERVICE_PREFIX.Length + 1, typeIndexOf - INVENTORY_SERVICE_PREFIX.Length - 1);

         var refIndexOf = qsId.IndexOf(QUERY_SERVICE_ID_DELIMETER, typeIndexOf + 1);
         if (refIndexOf == -1)
         {
            throw new Exception(string.Format("Unable to find reference in inventory service query service id: '{0}'", qsId));
         }

         var reference = qsId.Substring(typeIndexOf + 1, refIndexOf - typeIndexOf - 1);
         var guid = qsId.Substring(refIndexOf + 1);

         return new CInvSvcQueryServiceId(reference, type, guid);
      }

      /// <summary>
      /// Unlike the constructor, this takes type before reference.
      /// </summary>
      public static CInvSvcQueryServiceId Create(string type, string reference, string serverGuid)
      {
         return new CInvSvcQueryServiceId(reference, type, serverGuid);
      }

      public override string ToString()
      {
         return string.Format("QsId: '{0}'", GetQsId());
      }
   }
}
