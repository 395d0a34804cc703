using Microsoft.AspNetCore.Diagnostics;
using Cyleno.Reporter.CachingService.Common.Exceptions;
using Cyleno.Reporter.CachingService.WebApi.Framework;

namespace Cyleno.Reporter.CachingService.WebApi
{
    public partial class GlobalExceptionHandler : IExceptionHandler
    {
    }
}
