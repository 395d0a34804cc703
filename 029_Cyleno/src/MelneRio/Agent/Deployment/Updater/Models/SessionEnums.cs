namespace MelneRio.Agent.Deployment.Updater.Models;

// The agent's own names for the updater's session and message values (ModelConversions maps them by name).

public enum ESessionType { Unknown, UpdatesInstall, FetchUpdates, CheckProductUpdate, UninstallPackages }

public enum ESessionStatus { Unknown, Pending, Running, Finished }

public enum ESessionResult { Unknown, Warning, Success, Error }

public enum ESessionMessageState { Unknown, Pending, Running, Finished }

public enum ESessionMessageSeverity { Unknown, Information, Warning, Error }
