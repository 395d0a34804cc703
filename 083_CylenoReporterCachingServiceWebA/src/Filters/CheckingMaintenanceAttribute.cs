/*
 * Blocks controller actions while maintenance is unfinished. Before each action it asks the
 * injected maintenance manager for the current state, and unless that state is Completed it throws
 * a MaintenanceException instead of running the action. TypeFilterAttribute builds the private
 * implementation through dependency injection, so the attribute itself takes no arguments.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Maintenance;
using Cyleno.Reporter.CachingService.Common.Models.Exceptions;
using Cyleno.Reporter.CachingService.Common.Models.Maintenance;

namespace Cyleno.Reporter.CachingService.WebApi.Filters;

public class CheckingMaintenanceAttribute : TypeFilterAttribute
{
    /// <summary>
    /// Passing the nested type lets the framework create a new filter instance for each request,
    /// with IMaintenanceManager resolved from the request services.
    /// </summary>
    public CheckingMaintenanceAttribute() : base(typeof(CheckingMaintenanceAttributeImpl))
    {
    }
    
    
    private class CheckingMaintenanceAttributeImpl : IAsyncActionFilter
    {
        private readonly IMaintenanceManager _maintenanceManager;

        public CheckingMaintenanceAttributeImpl(IMaintenanceManager maintenanceManager)
        {
            _maintenanceManager = maintenanceManager;
        }
        
        public async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
        {
            MaintenanceState maintenanceStatus = _maintenanceManager.GetMaintenanceState();
            if (maintenanceStatus != MaintenanceState.Completed)
            {
                // Only DatabaseInitializing gets a message; every other state that is not
                // Completed passes null as the message.
                throw new MaintenanceException(maintenanceStatus, 
                                               maintenanceStatus switch
                                               {
                                                   MaintenanceState.DatabaseInitializing => "Cyleno ONE Caching service is temporarily unavailable. Service database initialization is in progress.",
                                                   _ => null
                                               });
            }
            // next runs only when the state is Completed, because the throw above stops the action
            // and any later filters.
            await next();
            return;
        }
    }
}
