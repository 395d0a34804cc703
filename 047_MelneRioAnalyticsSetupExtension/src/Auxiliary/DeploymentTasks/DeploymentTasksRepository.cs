/*
 * Persists and loads the analytics deployment tasks in SQL Server. The task list is stored as one
 * XML value in a monitor.Setting row with a fixed id. It is replaced by deleting and reinserting
 * that row, after plaintext passwords are moved into their encrypted field. The initial list is
 * built from monitor entities of the two backup server kinds, one issue per query row. Each helper
 * opens its own connection per call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;

namespace MelneRio.Analytics.SetupExtension.Auxiliary.DeploymentTasks;
public class DeploymentTasksRepository(string connectionString) {
  private const string AnalyticsServiceDeploymentSettingId = "AnalyticsServiceDeploymentTasks";

  /// <summary>
  /// Changes the passed objects. Any non-empty Password is encrypted into EncryptedPassword and
  /// then blanked, so the serialized XML holds no plaintext password. Servers with an empty
  /// Password keep their existing encrypted value.
  /// </summary>
  private static DeploymentTasks EnsurePasswordsEncrypted(DeploymentTasks tasks) {
    tasks.Issues = tasks.Issues.Select(issue => {
      issue.BackupServers = issue.BackupServers.Select(server => {
        if (string.IsNullOrEmpty(server.Password)) {
          return server;
        }
        server.EncryptedPassword = Crypto.EncryptPassword(server.Password);
        server.Password = "";

        return server;
      }).ToList();

      return issue;
    }).ToList();
    return tasks;
  }

  public void SaveAnalyticsServiceDeploymentTasks(DeploymentTasks tasks) {
    // Removes any earlier row so the insert below leaves one row for this id.
    DeleteAnalyticsServiceDeploymentTasks();
#pragma warning disable CA2100
    var affectingRows = ExecuteNonQuery(
      "INSERT INTO [monitor].Setting (id, value) VALUES (@id, @value)",
      [
        new SqlParameter("@id", AnalyticsServiceDeploymentSettingId),
        new SqlParameter("@value", EnsurePasswordsEncrypted(tasks).SerializeToXml())
      ]
    );
#pragma warning restore CA2100

    // Any result other than exactly one inserted row counts as failure and reaches the caller as
    // an exception.
    if (affectingRows != 1) {
      throw new Exception("Unable to install Cyleno Analytics service");
    }
  }

  public void DeleteAnalyticsServiceDeploymentTasks() {
    ExecuteNonQuery(
      "DELETE FROM [monitor].Setting WHERE id = @id",
      [
        new SqlParameter("@id", AnalyticsServiceDeploymentSettingId)
      ]
    );
  }

  public DeploymentTasks CreateAnalyticsServiceDeploymentTasks() {
    var report = new DeploymentTasks {
      Issues = []
    };

    // Each row is one entity of either kind. Credentials come from the entity's own link, and each
    // column falls back to the link of its host_id entity when null. A missing BpBackupServer row
    // gives empty error text and connection state 1. Descending moref_type puts CylenoBpServer
    // rows before CylenoBpEM rows. An entity with several credential links yields one row per
    // link.
    const string queryStr = """
                            SELECT 
                                en.id,
                                en.[name],
                                ISNULL(bp.last_error_text, '') as last_error_text, 
                                ISNULL(bp.connection_state, 1) as connection_state, 
                                ISNULL(cr.username, pcr.username) as username,
                                ISNULL(cr.encrypted_password, pcr.encrypted_password) as encrypted_password,
                                en.moref_type
                            FROM monitor.Entity en
                            LEFT JOIN monitor.BpBackupServer bp ON en.id = bp.id
                            OUTER APPLY (
                                SELECT
                                    cr.username,
                                    cr.[password] AS encrypted_password
                                FROM monitor.CredentialsLink cl
                                JOIN monitor.[Credentials] cr ON cl.cred_id = cr.id
                                WHERE cl.entity_id = en.id 
                            ) cr
                            OUTER APPLY (
                                SELECT 
                                    cr.username,
                                    cr.[password] AS encrypted_password
                                FROM monitor.CredentialsLink cl
                                JOIN monitor.[Credentials] cr ON cl.cred_id = cr.id
                                WHERE cl.entity_id = en.host_id 
                            ) pcr
                            WHERE en.moref_type IN ('CylenoBpEM', 'CylenoBpServer')
                            ORDER BY en.moref_type DESC
                            """;

    ExecuteReader(queryStr, x => {
      // A connection_state of null or 1 maps to Success and any other int maps to Error. The
      // stored error text becomes the initial title. Password starts empty, so a save keeps the
      // stored encrypted value. The query filter means the Type switch's throw is not reached.
      report.Issues.Add(new Issue {
        Title = x["last_error_text"] as string ?? "",
        Severity = x["connection_state"] as int? is null or 1 ? Severity.Success : Severity.Error,
        BackupServers = [
          new BackupServer {
            // A row where neither the entity nor its host has credentials yields NULL username or
            // password. These are read as empty strings.
            Name = (string)x["name"],
            Id = (long)x["id"],
            UserName = x["username"] as string ?? "",
            Password = "",
            EncryptedPassword = x["encrypted_password"] as string ?? "",
            Type = ((string)x["moref_type"]) switch {
              "CylenoBpEM" => Type.EnterpriseManager,
              "CylenoBpServer" => Type.BackupServer,
              _ => throw new ArgumentOutOfRangeException()
            }
          }
        ]
      });
    });

    return report;
  }

  /// <summary>
  /// Returns the affected row count reported by the server. Values are bound as named parameters
  /// rather than spliced into the SQL text.
  /// </summary>
  private int ExecuteNonQuery(string query, SqlParameter[] parameters) {
    using var connection = new SqlConnection(connectionString);
    using var command = new SqlCommand(query, connection);
    command.Parameters.AddRange(parameters);
    connection.Open();
    
    return command.ExecuteNonQuery();
  }

  /// <summary>
  /// Calls onRow once per row while the reader and connection are open. The reader is disposed
  /// after the loop, so the callback must copy whatever it needs.
  /// </summary>
  private void ExecuteReader(string query, Action<SqlDataReader> onRow) {
    using var connection = new SqlConnection(connectionString);
    using var command = new SqlCommand(query, connection);
    connection.Open();
    using var reader = command.ExecuteReader();

    while (reader.Read()) {
      onRow.Invoke(reader);
    }
  }
}
