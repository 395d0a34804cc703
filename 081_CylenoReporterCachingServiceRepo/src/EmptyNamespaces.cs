// Namespaces that files of this part import but from which they take no type; declared empty so the usings resolve.
namespace Cyleno.Reporter.CachingService.Repository.DatabaseContext.Postgres { }
namespace Cyleno.Reporter.CachingService.Repository.Entities { }
namespace Cyleno.Reporter.CachingService.Repository.Managers { }
namespace Cyleno.Reporter.CachingService.Repository.Repositories.Utils { }
