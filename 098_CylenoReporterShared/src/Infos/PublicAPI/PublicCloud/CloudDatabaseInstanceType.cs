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
        /// Other spellings of the members above that 096's managers use (aliases), and members that no file
        /// declares: their stored numbers are unknown, so they take the next free numbers.
        /// </summary>
        Aws = RDS,
        Azure = SQLDatabase,
        GoogleCloud = CloudSQL,
        Dynamo = DynamoDB,
        SimpleDb = 9,
        AwsRdsPostgreSql = 10,
        AwsRdsSqlServerAzureSqlDocumentStore = 11,
        AwsRdsMariaDb = 12,
    }
}
