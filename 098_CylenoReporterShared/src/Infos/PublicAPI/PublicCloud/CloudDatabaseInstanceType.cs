namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    /// <summary>
    /// Each instance kind belongs to one cloud platform, but the enum does not record which.
    /// </summary>
    public enum CloudDatabaseInstanceType
    {
        Unknown = 0,
        RDS = 1,
        SQLDatabase = 2,
        CloudSQL = 3,
        DynamoDB = 4,
        Redshift = 5,
        CosmosDB = 6,
        CloudSpanner = 7,
        RedshiftServerless = 8,
        /// <summary>
        /// Members that 096's managers name and no file declares: their stored numbers are unknown, so they
        /// take the next free numbers.
        /// </summary>
        SimpleDb = 9,
        AwsRdsPostgreSql = 10,
        AwsRdsSqlServerAzureSqlDocumentStore = 11,
        AwsRdsMariaDb = 12,
    }
}
