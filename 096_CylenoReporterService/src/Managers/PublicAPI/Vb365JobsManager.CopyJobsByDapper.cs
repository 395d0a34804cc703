/*
 * Reads one page of backup job rows for the public API, together with the total row count, by
 * running raw MySQL through Dapper instead of through Entity Framework. Read2 builds a fixed SQL
 * query over the job tables and hands it, with the search field definitions, to a
 * DatabaseQueryBuilder. The builder yields a filtered page query and a count query. Both run on
 * one MySqlConnection, and each row, read as a column dictionary, is then mapped to Vb365CopyJob2.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.DatabaseQueries;
using Cyleno.Reporter.SortAndFind.Models;
using Cyleno.Reporter.Shared.Converters;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using SearchFields = Cyleno.Reporter.SortAndFind.Abstractions.SearchFields;
using Cyleno.Reporter.SortAndFind.Mappings.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{

    public class Vb365JobsManager : IVb365JobsManager
    {
        /// <summary>
        /// Filtering comes only from query.Filter, which is passed to the builder; the count query
        /// is built without the filter arguments.
        /// </summary>
        public async Task<IPage<Vb365CopyJob2, dynamic>> Read2(SortAndFindQuery query)
        {
            using (var dbContext = new ReporterDbContext())
            {
                // The context is used only to make sure the database exists and to supply the
                // connection string for the raw queries below.
                await dbContext.Database.EnsureCreatedAsync();
                // The type code picks the label: 0 is Backup, 1 is Copy, 2 to 7 is Repository, 8
                // to 28 is Tape and 29 to 35 is Replication. Codes from 1000 get VBRType 'vSPC'.
                // The times are stored in milliseconds, so they are divided by 1000 before
                // FROM_UNIXTIME. Sizes are divided by 1024 three times and rounded to two places,
                // so 2147483648 bytes shows as 2.00. Wrapping the query as derived table A turns
                // each alias into a plain column name.
                const string sql = @"
SELECT * FROM 
(SELECT j.id, j.uid, 
j.`name` AS JobName, 
c.deviceId as CompanyCode, id.deviceName as CompanyName, 
(case  when j.`type`>=1000 then 'vSPC' else id.deviceType end ) as VBRType,
(case  when j.`type`=0 then 'Backup' else 
    (case  when j.`type`=1 then 'Copy' else 
        (case  when j.`type`<=7 then 'Repository' else 
            (case  when j.`type`<=28 then 'Tape' else 
                (case  when j.`type`<=35 then 'Replication' else 
                    (case  when j.`type`=1000 then 'Backup' else 
			            (case  when j.`type`=1001 then 'Copy'  else
                            (case  when j.`type`=1002 then 'Repository' else 'Unknown' end) end) end) end) end) end) end) END) as JobType,
(case when j.isTape =0 then  j.`newestState` else CONCAT(j.`newestState` , '-', (case when jt.subState2 is null THEN 'Unknown' else jt.subState2 END)) end) AS LastState,
date_format(FROM_UNIXTIME(j.lastRunTime/ 1000)+INTERVAL HOUR(timediff(now(),utc_timestamp()))+1 hour,'%c/%e/%Y %H:%i:%s') AS LastRunTime,
date_format(DATE_FORMAT(FROM_UNIXTIME(jt.`finishTime` / 1000),'%Y-%c-%e %H:%i:%s')+INTERVAL HOUR(timediff(now(),utc_timestamp()))+1 hour,'%c/%e/%Y %H:%i:%s') AS NextRunTime,
j.`description` AS Description,
date_format(NOW(), '%c/%e/%Y %H:%i:%s') AS CollectionTimeUTC, 
j.procObjects AS TotalObjectsCount , 
jt.avePerfTarget AS ObjectsPerSecond,
(case when jt.processingDuration>0  then  jt.procObjects /  jt.processingDuration else 0 end) AS TotalProcessedObjects,
CONCAT(ROUND(jt.readSize/1024/1024/1024,2) ,' of ',ROUND(jt.size/1024/1024/1024,2)) AS TotalObjectsSize,
ROUND(jt.transferedSize/1024/1024/1024,2)  AS TotalBytesTransferred,
(case when jt.procSizeBackupedETAUnavailable=1 then '--' else concat(ROUND(jt.procSizeBackuped /1024/1024/1024,2), ' of ',ROUND(jt.procSizeBackupedETA /1024/1024/1024,2)) end) AS TotalSizeBackedUp,
jt.faliureMessage AS Reasons
FROM `JOBTABLES` j 
LEFT JOIN `COMPANYVBDAILARCHIVE` id ON j.companyId  = id.uniqueId 
LEFT JOIN `COMPANYMAPPING` c ON j.companyId = c.uniqueId 
LEFT JOIN `JOBTABLETABLES` jt ON j.uid  = jt.uid 
)A
";

                var searchFieldsMapper = new SearchFields.BasicMapper<Vb365CopyJob2, Dictionary<string, object>, dynamic>();
                var _mb365SearchFieldsMapper = new Vb365SearchFieldsMapper();
                // These mapped fields list the columns that the builder may filter and sort on.
                var searchFields = _mb365SearchFieldsMapper.Map().Fields.ToArray();

                var db = new DatabaseQueryBuilder(sql, searchFields);

                Page<Dictionary<string, object>, dynamic> data;
                int totalCount;

                var sqlQuery = db.Build(query.Filter.ToArray());
                var sqlQueryCount = db.BuildCount();

                using (var connection = new MySqlConnection(dbContext.Database.GetConnectionString()))
                {
                    // The count runs first, so totalCount is known when the page is built.
                    var jobTypes = connection.Query<long>(sqlQueryCount.Sql, sqlQueryCount.Parameters);
                    // An empty result gives 0, and a count above the int range makes
                    // Convert.ToInt32 throw.
                    totalCount = Convert.ToInt32(jobTypes.FirstOrDefault());
                    // Dapper returns each untyped row as an IDictionary, which is copied into a
                    // Dictionary of column name to value.
                    data = new Page<Dictionary<string, object>, dynamic>(connection.Query(sqlQuery.Sql, sqlQuery.Parameters).Cast<IDictionary<string, object>>().Select(row => new Dictionary<string, object>(row)).ToList(), totalCount);
                }

                // Each row dictionary is mapped to a Vb365CopyJob2, and the count from the
                // separate count query is kept.
                var data2 = new Page<Vb365CopyJob2, dynamic>(
                    Enumerable.Select(data, searchFieldsMapper.Map).ToList(),
                    totalCount);

                return data2;
            };
        }
    }
}
