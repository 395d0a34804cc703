using System;

namespace _PerfHelperAPI
{
    /// <summary>
    /// The entity manager of a session (IService.EntityManager); EntityManager builds the models.
    /// </summary>
    public interface IEntityManager
    {
    }
}
