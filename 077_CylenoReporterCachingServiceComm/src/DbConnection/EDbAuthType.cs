/*
 * Database authentication choices with fixed values 0 and 1, each carrying a Display description
 * naming SQL Server or Windows authentication.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.CachingService.Common.Models.DbConnection;

public enum EDbAuthType
{
    [Display(Description = "SQL Server Authentication")]
    Native = 0,

    [Display(Description = "Windows Authentication (integrated security)")]
    Windows = 1,
}
