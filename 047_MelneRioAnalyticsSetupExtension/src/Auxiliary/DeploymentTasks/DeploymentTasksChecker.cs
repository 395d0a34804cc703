/*
 * Loads the stored deployment tasks, drops backup servers that resolve to an address already
 * claimed by another server, and verifies each remaining server's Windows credentials by opening
 * an IPC connection and the service control manager. A failed check is written into the owning
 * issue as Error severity, with the exception message as the title. Issues that pass get the ready
 * title. ReCheck later repeats the check only for servers flagged for it. Both paths change the
 * issue and server objects in place and return them.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using MelneRio.Analytics.SetupExtension.Auxiliary.ScManager;
using MelneRio.Analytics.SetupExtension.Auxiliary.WNetManager;
namespace MelneRio.Analytics.SetupExtension.Auxiliary.DeploymentTasks;
public class DeploymentTasksChecker {
  public DeploymentTasksChecker(ILogger log) {
    _log = log;
  }

  private const string OkTaskTitle = "Ready to install";

  /// <summary>
  /// Resolves each server name to its addresses in list order. For every server that shares an
  /// address with one seen before it, returns the pair (later server id, earlier server id). A
  /// server whose lookup fails is logged and is neither checked nor registered. Example: ids 5 and
  /// 9 both resolve to address X, giving one pair (9, 5). Only the first earlier match is recorded
  /// for each server.
  /// </summary>
  private List<Tuple<long, long>> GetDuplicatedHostIds(List<BackupServer> servers) {
    //list of ip / host id
    List<Tuple<IPAddress, long>> ipHostIdPairs = [];
    // list host id / duplicated host id
    List<Tuple<long, long>> duplicatedIds = [];

    foreach (var server in servers) {
      if (!Utils.TryGetHostIps(server.Name, ex => _log.LogError("Failed to get ip addresses. {}", ex.ToString()), out var ips)) {
        continue;
      }
      
      // The search runs before this server's own addresses are added, so a server is compared only
      // with the servers before it.
      var entry = ipHostIdPairs.FirstOrDefault(x => ips.Contains(x.Item1));
      ipHostIdPairs.AddRange(ips.Select(x => new Tuple<IPAddress, long>(x, server.Id)));
      
      // entry is not null if some ip is dup
      if (entry is not null) {
        var (_, id) = entry;
        duplicatedIds.Add(new Tuple<long, long>(server.Id, id));
      }
    }

    return duplicatedIds;
  }

  public DeploymentTasks CreateCheckedDeploymentTasks(string sqlConnectionString) {
    var repository = new DeploymentTasksRepository(sqlConnectionString);
    var tmpTasks = repository.CreateAnalyticsServiceDeploymentTasks();
    var duplicatedIds = GetDuplicatedHostIds(tmpTasks.Issues.SelectMany(x => x.BackupServers).ToList());
    
    // Issues left with no servers after duplicate removal are dropped from the result.
    var tasks = new DeploymentTasks {
      Issues = tmpTasks.Issues.Select(issue => {
        // Servers that appear as the later half of a duplicate pair are removed. The earlier
        // server of each pair stays and is verified.
        issue.BackupServers = issue.BackupServers
          .Where(server => duplicatedIds.Find(x => {
            var (serverId, _) = x;
            return server.Id == serverId;
          }) is null).Select(server => {
            try {
              var password = Crypto.DecryptPassword(server.EncryptedPassword);

              // Do not reveal windows credentials here, just verify them
              using var wnetManager = WNetManager.WNetManager.ConnectIpc(server.Name, server.UserName, password, log: _log);
              // Check SCM access
              using var ignored = new ScManager.ScManager(server.Name);
            }
            catch (Exception ex) {
              issue.Severity = Severity.Error;
              issue.Title = ex.Message;
              _log.LogError("Failed to check backup server. {}", ex.ToString());
            }

            // another server resolves to the same address => remember the skipped duplicate
            var duplicate = duplicatedIds.Find(x => {
              var (_, serverId) = x;
              return server.Id == serverId;
            });
            if (duplicate is null) return server;

            // Here the server is the kept one, so RelatedId stores the id of the removed server.
            // If there are several removed duplicates, only the first pair found is used.
            var (originalId, _) = duplicate;
            server.RelatedId = originalId.ToString();

            return server;
          }).ToList();

        // ToList has already run the server lambda for this issue, so any verification error is
        // set before this check.
        if (issue.Severity == Severity.Success) {
          issue.Title = OkTaskTitle;
        }
        return issue;
      }).Where(issue => issue.BackupServers.Count > 0).ToList()
    };
    return tasks;
  }

  public DeploymentTasks ReCheck(DeploymentTasks tasks) {
    tasks.Issues = tasks.Issues.Select(issue => {
      issue.BackupServers = issue.BackupServers.Select(server => {
        if (!server.ReCheck) return server;
        try {
          // A non-empty Password takes precedence; otherwise the stored encrypted value is
          // decrypted.
          var password = string.IsNullOrEmpty(server.Password) ? Crypto.DecryptPassword(server.EncryptedPassword) : server.Password;

          // Do not reveal windows credentials here, just verify them
          using (var wnetManager = WNetManager.WNetManager.ConnectIpc(server.Name, server.UserName, password, log: _log))
          using (var ignored = new ScManager.ScManager(server.Name)) {
            // Check SCM access
            server.Password = password;
            // On success the plaintext password stays on the server, so a later save can encrypt
            // it through EnsurePasswordsEncrypted.
            issue.Severity = Severity.Success;
            issue.Title = OkTaskTitle;
          }
        }
        catch (Exception ex) {
          issue.Severity = Severity.Error;
          issue.Title = ex.Message;
          _log.LogError("Failed to recheck backup server. {}", ex.ToString());
        }
        finally {
          // The flag is cleared on both success and failure, so each recheck request verifies a
          // server once.
          server.ReCheck = false;
        }

        return server;
      }).ToList();

      return issue;
    }).ToList();

    return tasks;
  }

  private readonly ILogger _log;
}
