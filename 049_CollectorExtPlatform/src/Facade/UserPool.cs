namespace Collector.ExtPlatform.Facade
{
    /// <summary>
    /// The user record of the account the collector runs under (IUserPool.GetOrCreateCurrent): a fixed id, so the
    /// same record is found on every start.
    /// </summary>
    public static class UserPool
    {
        public static readonly Guid CurrentUserId = new Guid("95a9fb98-5113-4335-8424-d73a6c240623");
    }
}
