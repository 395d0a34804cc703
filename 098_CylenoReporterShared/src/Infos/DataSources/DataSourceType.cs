/*
 * Byte-backed data source kinds; StaticKeyValueData is 4 here but 7 in ParameterSourceType.
 */
namespace Cyleno.Reporter.Shared.Infos.DataSources
{
    public enum DataSourceType : byte
    {
	    StoredProcedure = 0,
	    StoredProcedureBvTree = 1,
	    StoredProcedureBackupTree = 2,
	    ReportTemplateDataTable = 3,
        StaticKeyValueData = 4
    }
}
