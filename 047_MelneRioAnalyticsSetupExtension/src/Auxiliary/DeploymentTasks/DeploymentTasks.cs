using System.Collections.Generic;

namespace MelneRio.Analytics.SetupExtension.Auxiliary.DeploymentTasks;
/// <summary>
/// The deployment tasks of the analytics service, kept as XML in the installer's properties and in the
/// monitor database: one issue per backup server or enterprise manager to deploy to.
/// </summary>
public class DeploymentTasks {
  public List<Issue> Issues { get; set; } = [];
}

/// <summary>
/// Title is the ready text, or the last error found for the issue's servers.
/// </summary>
public class Issue {
  public string Title { get; set; } = "";
  public Severity Severity { get; set; }
  public List<BackupServer> BackupServers { get; set; } = [];
}

/// <summary>
/// Password is the plain text entered in the installer; it is encrypted into EncryptedPassword before the
/// tasks are saved. ReCheck asks the next run to check the server again; RelatedId names a skipped server
/// that resolves to the same address.
/// </summary>
public class BackupServer {
  public long Id { get; set; }
  public string Name { get; set; } = "";
  public Type Type { get; set; }
  public string UserName { get; set; } = "";
  public string Password { get; set; } = "";
  public string EncryptedPassword { get; set; } = "";
  public string? RelatedId { get; set; }
  public bool ReCheck { get; set; }
}
