/*
 * Stores, looks up, counts, updates and deletes access-token records in the
 * [common].[AccessTokens] table through a TokenSqlAdapter. Each method passes the adapter two
 * delegates: setCommand fills in the SQL text and parameters, and readProc runs the command and
 * turns its result into a value. Insert and update bind the same twelve token columns; insert also
 * reads back the new identity, and FindDbAccessTokens maps rows back to DbAccessToken by column
 * ordinal. Callers of find and count write their own filter text and parameters, while the delete
 * and flag-update methods build fixed WHERE clauses.
 */
namespace MelneRio.TokenProvider.Db;

using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using System.Collections.Generic;
using Microsoft.Data.SqlClient;

using MelneRio.Enums;

internal static class DbTokenManager
{
    #region AccessTokens

    #region CreateDbAccessToken
    
    /// <summary>
    /// Inserts the token and, only once the insert has returned an id, writes that id back into
    /// token.Id, so a failed insert leaves the caller's object unchanged.
    /// </summary>
    public static async Task CreateDbAccessToken(TokenSqlAdapter sqlAdapter, DbAccessToken token, CancellationToken cancel = default)
    {
        int tokenId = await sqlAdapter.ExecuteAsync(
            setCommand: (cmd) =>
            {
                // SCOPE_IDENTITY returns the identity generated in this batch, so an insert from
                // another session cannot supply the wrong id.
                cmd.CommandText = $@"
INSERT INTO [common].[AccessTokens]
    ([Login],[Role],[Sid],[ReporterUserId],[Created],[Issued],[AccessToken],[AccessTokenExpires],[RefreshToken],[RefreshTokenExpires],[ClaimsIdentity],[Flags])
VALUES
    (@Login,@Role,@Sid,@ReporterUserId,@Created,@Issued,@AccessToken,@AccessTokenExpires,@RefreshToken,@RefreshTokenExpires,@ClaimsIdentity,@Flags);
SELECT @Id = SCOPE_IDENTITY()
";
                cmd.Parameters.Add("@Login", SqlDbType.NVarChar, 500).Value = token.Login;
                cmd.Parameters.Add("@Role", SqlDbType.Int).Value = (int)token.Role;
                cmd.Parameters.Add("@Sid", SqlDbType.NVarChar, 500).Value = token.Sid;
                cmd.Parameters.Add("@ReporterUserId", SqlDbType.Int).Value = token.ReporterUserId;
                cmd.Parameters.Add("@Created", SqlDbType.DateTimeOffset).Value = token.Created;
                cmd.Parameters.Add("@Issued", SqlDbType.DateTimeOffset).Value = token.Issued;
                cmd.Parameters.Add("@AccessToken", SqlDbType.UniqueIdentifier).Value = token.AccessToken;
                cmd.Parameters.Add("@AccessTokenExpires", SqlDbType.DateTimeOffset).Value = token.AccessTokenExpires;
                cmd.Parameters.Add("@RefreshToken", SqlDbType.UniqueIdentifier).Value = token.RefreshToken;
                cmd.Parameters.Add("@RefreshTokenExpires", SqlDbType.DateTimeOffset).Value = token.RefreshTokenExpires;
                // Claims are stored as JSON text in an NVarChar column with no size limit;
                // FindDbAccessTokens reads them back with FillFromJson.
                cmd.Parameters.Add("@ClaimsIdentity", SqlDbType.NVarChar).Value = token.ClaimsIdentity.ToJson();
                cmd.Parameters.Add("@Flags", SqlDbType.Int).Value = (int)token.Flags;
                // Output parameter that carries the SCOPE_IDENTITY value back to the client after
                // the batch runs.
                cmd.Parameters.Add("@Id", SqlDbType.Int).Direction = ParameterDirection.Output;
            },
            readProc: async (cmd) =>
            {
                await cmd.ExecuteNonQueryAsync(cancel);
                // The output value is only available once ExecuteNonQueryAsync has completed. A
                // null, such as when no identity was produced, becomes an exception instead of a
                // zero id.
                return cmd.Parameters["@Id"].Value as int?
                ?? throw new InvalidOperationException("Id field returned from SQL is null");
            },
            cancel);
        token.Id = tokenId;
    }

    #endregion //CreateDbAccessToken

    #region FindDbAccessTokens

    /// <summary>
    /// whereText is appended verbatim after the FROM clause, so it must include its own WHERE
    /// keyword, and parameters must supply every placeholder it uses.
    /// </summary>
    public static async Task<List<DbAccessToken>> FindDbAccessTokens(TokenSqlAdapter sqlAdapter, string whereText, IEnumerable<SqlParameter> parameters, CancellationToken cancel = default)
    {
        return await sqlAdapter.ExecuteAsync(
            setCommand: (cmd) =>
            {
                cmd.CommandText = $@"
SELECT  [Id],[Login],[Role],[Sid],[ReporterUserId],[Created],[Issued],[AccessToken],[AccessTokenExpires],[RefreshToken],[RefreshTokenExpires],[ClaimsIdentity],[Flags]
FROM    [common].[AccessTokens] 
{whereText}";
                cmd.Parameters.AddRange(parameters.ToArray());
            },
            readProc: async (cmd) =>
            {
                SqlDataReader reader = await cmd.ExecuteReaderAsync(cancel);
                try
                {
                    // Ordinals follow the SELECT column order above, so reordering either list
                    // breaks the mapping. Nullable columns go through GetValue and "as", which
                    // turns DBNull into null. Created and Issued use direct casts, so a NULL there
                    // throws InvalidCastException.
                    return await TokenSqlAdapter.ReadAsync(reader, (rec) => new DbAccessToken
                    {
                        Id = rec.GetInt32(0),
                        Login = rec.GetValue(1) as string,
                        Role = (AccessTokenRole)rec.GetInt32(2),
                        Sid = rec.GetValue(3) as string,
                        ReporterUserId = rec.GetValue(4) as int?,
                        Created = (DateTimeOffset)rec.GetValue(5),
                        Issued = (DateTimeOffset)rec.GetValue(6),
                        AccessToken = rec.GetValue(7) as Guid?,
                        AccessTokenExpires = rec.GetValue(8) as DateTimeOffset?,
                        RefreshToken = rec.GetValue(9) as Guid?,
                        RefreshTokenExpires = rec.GetValue(10) as DateTimeOffset?,
                        ClaimsIdentity = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase).FillFromJson(rec.GetValue(11) as string),
                        Flags = (AccessTokenFlags)rec.GetInt32(12)
                    },
                    cancel);
                }
                finally
                {
                    // The reader is disposed whether or not mapping succeeds, which releases the
                    // connection's active result set even when a row cast throws.
                    if (reader != null)
                    {
                        await reader.DisposeAsync();
                    }
                }
            },
            cancel);
    }
    #endregion //FindDbAccessTokens

    #region CountDbAccessTokens
    /// <summary>
    /// Takes the same filter text and parameters as FindDbAccessTokens, so one filter can drive
    /// both a count and a page of results.
    /// </summary>
    public static async Task<int> CountDbAccessTokens(TokenSqlAdapter sqlAdapter, string whereText, IEnumerable<SqlParameter> parameters, CancellationToken cancel = default)
    {
        return await sqlAdapter.ExecuteAsync(
            setCommand: (cmd) =>
            {
                cmd.CommandText = $@"SELECT count(*) " +
$@" FROM [common].[AccessTokens] {whereText}";
                cmd.Parameters.AddRange(parameters.ToArray());
            },
            readProc: async (cmd) =>
            {
                // count(*) comes back as a boxed int. A null or non-int scalar becomes 0 instead
                // of an exception.
                return (await cmd.ExecuteScalarAsync(cancel) as int?) ?? 0;
            },
            cancel);
    }
    #endregion //CountDbAccessTokens
    #region ClearOldTokens
    /// <summary>
    /// Deletes expired tokens, treating anything that expired less than clockSkew ago as still
    /// live.
    /// </summary>
    public static async Task ClearOldTokens(TokenSqlAdapter sqlAdapter, TimeSpan clockSkew, CancellationToken cancel = default)
    {
        await sqlAdapter.ExecuteAsync(
            setCommand: (cmd) =>
            {
                // A row is removed only when it lacks the Persistent flag and each of its two
                // tokens is missing or expired. For example, with a clockSkew of 5 minutes at
                // 12:00, the threshold is 11:55, so a refresh token expiring at 11:58 keeps the
                // row.
                cmd.CommandText = @"
DELETE FROM [common].[AccessTokens]
WHERE  
        (   ([Flags] & @FlagPersistent)=0   ) 
    and (   [AccessToken] is null or [AccessTokenExpires] < @UtcThreshold     ) 
    and (   [RefreshToken] is null or [RefreshTokenExpires] < @UtcThreshold   )";
                cmd.Parameters.Add(new SqlParameter("@FlagPersistent", SqlDbType.Int)
                {
                    Value = (int)AccessTokenFlags.Persistent
                });
                cmd.Parameters.Add(new SqlParameter("@UtcThreshold", SqlDbType.DateTimeOffset)
                {
                    Value = DateTimeOffset.UtcNow-clockSkew
                });
            },
            readProc: async (cmd) =>
            {
                // The number of deleted rows is returned to the adapter, but ClearOldTokens
                // discards it.
                int deletedRows = await cmd.ExecuteNonQueryAsync(cancel);

                return deletedRows;
            },
            cancel);
    }
    #endregion //ClearOldTokens
    #region DeleteToken
    public static async Task DeleteToken(TokenSqlAdapter sqlAdapter, int tokenId, CancellationToken cancel = default)
    {
        await sqlAdapter.ExecuteAsync(
            setCommand: (cmd) =>
            {
                cmd.CommandText = "DELETE FROM [common].[AccessTokens]  WHERE [Id]=@Id";
                cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int)
                {
                    Value = tokenId
                });
            },
            readProc: async (cmd) =>
            {
                int deletedRows = await cmd.ExecuteNonQueryAsync(cancel);

                return deletedRows;
            },
            cancel);
    }
    #endregion //DeleteToken
    #region UpdateDbToken
    /// <summary>
    /// Overwrites every column of the row matching token.Id. If no row has that id, nothing changes
    /// and no error is raised, because the affected-row count is discarded.
    /// </summary>
    public static async Task UpdateDbToken(TokenSqlAdapter sqlAdapter, DbAccessToken token, CancellationToken cancel = default)
    {
        await sqlAdapter.ExecuteAsync(
            setCommand: (cmd) =>
            {
                cmd.CommandText = $@"
UPDATE  [common].[AccessTokens]
    SET [Login] = @Login
        ,[Role] = @Role
        ,[Sid] = @Sid
        ,[ReporterUserId] = @ReporterUserId
        ,[Created] = @Created
        ,[Issued] = @Issued
        ,[AccessToken] = @AccessToken
        ,[AccessTokenExpires] = @AccessTokenExpires
        ,[RefreshToken] = @RefreshToken
        ,[RefreshTokenExpires] = @RefreshTokenExpires
        ,[ClaimsIdentity] = @ClaimsIdentity
        ,[Flags] = @Flags
 WHERE  [Id]=@Id
 ";
                cmd.Parameters.Add("@Id", SqlDbType.Int).Value = token.Id;

                cmd.Parameters.Add("@Login", SqlDbType.NVarChar, 500).Value = token.Login;
                cmd.Parameters.Add("@Role", SqlDbType.Int).Value = (int)token.Role;
                cmd.Parameters.Add("@Sid", SqlDbType.NVarChar, 500).Value = token.Sid;
                cmd.Parameters.Add("@ReporterUserId", SqlDbType.Int).Value = token.ReporterUserId;
                cmd.Parameters.Add("@Created", SqlDbType.DateTimeOffset).Value = token.Created;
                cmd.Parameters.Add("@Issued", SqlDbType.DateTimeOffset).Value = token.Issued;
                cmd.Parameters.Add("@AccessToken", SqlDbType.UniqueIdentifier).Value = token.AccessToken;
                cmd.Parameters.Add("@AccessTokenExpires", SqlDbType.DateTimeOffset).Value = token.AccessTokenExpires;
                cmd.Parameters.Add("@RefreshToken", SqlDbType.UniqueIdentifier).Value = token.RefreshToken;
                cmd.Parameters.Add("@RefreshTokenExpires", SqlDbType.DateTimeOffset).Value = token.RefreshTokenExpires;
                cmd.Parameters.Add("@ClaimsIdentity", SqlDbType.NVarChar).Value = token.ClaimsIdentity.ToJson();
                cmd.Parameters.Add("@Flags", SqlDbType.Int).Value = (int)token.Flags;

            },
            readProc: async (cmd) =>
            {
                return await cmd.ExecuteNonQueryAsync(cancel);
            },
            cancel);
    }
    #endregion //UpdateDbToken
    #region UpdateDbTokenState
    /// <summary>
    /// Updates acess token "IsDisabled" state by Access token, Refresh token or token record id (PK)
    /// </summary>
    /// <param name="dbTokenId">Token record id</param>
    /// <param name="accessTokenId">Token access id</param>
    /// <param name="refreshToken">token refresh id</param>
    /// <param name="disabledState">state</param>
    public static async Task UpdateDbTokenState(TokenSqlAdapter sqlAdapter,
        int? dbTokenId = default,
        Guid? accessTokenId = default,
        Guid? refreshToken = default,
        bool? disabledState = default,
        CancellationToken cancel = default)
    {

        // disabledState true sets IsDisabled, false clears it, and null leaves both masks at None,
        // so the update rewrites Flags unchanged.
        AccessTokenFlags addFlags = (disabledState ?? false) ? AccessTokenFlags.IsDisabled : AccessTokenFlags.None;
        // Only an explicit false produces a remove mask; a null here does not clear the flag.
        AccessTokenFlags removeFlags = disabledState ==false ?AccessTokenFlags.IsDisabled : AccessTokenFlags.None;

        await sqlAdapter.ExecuteAsync(
        setCommand: (cmd) =>
        {
            cmd.CommandText = $@"
UPDATE [common].[AccessTokens]
    SET [Flags] = [Flags] | @AddFlags & ~@RemoveFlags
WHERE
        (@dbTokenId     is not null and [Id]=@dbTokenId)
    or  (@AccessToken   is not null and [AccessToken]=@AccessToken)
    or  (@RefreshToken  is not null and [RefreshToken]=@RefreshToken)
 ";
            cmd.Parameters.Add("@dbTokenId", SqlDbType.Int).Value = dbTokenId;
            cmd.Parameters.Add("@AccessToken", SqlDbType.UniqueIdentifier).Value = accessTokenId;
            cmd.Parameters.Add("@RefreshToken", SqlDbType.UniqueIdentifier).Value = refreshToken;

            // Flag masks are sent as int to match the integer [Flags] column.
            cmd.Parameters.Add("@AddFlags", SqlDbType.Int).Value = (int)addFlags;
            cmd.Parameters.Add("@RemoveFlags", SqlDbType.Int).Value = (int)removeFlags;
        },
        readProc: async (cmd) =>
        {
            return await cmd.ExecuteNonQueryAsync(cancel);
        },
        cancel);
    }
    #endregion

    #endregion //AccessTokens

}
