namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// Product whose object tables a collection writes to: the reporter (010) maps Reporter and
    /// BusinessView to their database schemas; the retriever (106) also passes Enterprise and
    /// Unknown.
    /// </summary>
    public enum ProductType
    {
        Unknown = 0,
        Reporter = 1,
        BusinessView = 2,
        Enterprise = 3,
    }
}
