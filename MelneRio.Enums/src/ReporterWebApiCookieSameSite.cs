namespace MelneRio.Enums
{
    /// <summary>
    /// SameSite mode of the web API's cookies, in the order of MelneRio.Proto.ReporterWebApiCookieSameSite.
    /// </summary>
    public enum ReporterWebApiCookieSameSite
    {
        None = 0,
        Lax = 1,
        Strict = 2,
    }
}
