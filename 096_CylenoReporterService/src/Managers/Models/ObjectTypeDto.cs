/*
 * Converts a map of named raw values into an object-type record by reading six fixed keys.
 */
using System;
using System.Collections.Generic;

using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Service.Managers.Models;

public class ObjectTypeDto
{
   public int Id { get; set; }
   public string Name { get; set; }
   public string DisplayName { get; set; }
   public InfrastructureType InfrastructureType { get; set; }
   public bool ShowInRs { get; set; }
   public bool ShowInChangeManagement { get; set; }

   public static ObjectTypeDto Create(Dictionary<string, object> fields)
   {
      try
      {
         // A missing key or a value that will not convert makes Create throw ArgumentException,
         // and the original exception and its details are dropped. The infrastructure id is cast
         // to the enum without a range check, so an unknown id yields a value with no named
         // member.
         return new ObjectTypeDto
         {
            Id = Convert.ToInt32(fields["id"]),
            Name = Convert.ToString(fields["name"]),
            DisplayName = Convert.ToString(fields["displayName"]),
            InfrastructureType = (InfrastructureType)Convert.ToInt32(fields["infrastructureID"]),
            ShowInRs = Convert.ToBoolean(fields["showInRs"]),
            ShowInChangeManagement = Convert.ToBoolean(fields["showInChangeManagement"]),
         };
      }
      catch (Exception)
      {
         throw new ArgumentException("Cannot create ObjectType. Incompatible fields");
      }
   }
}
