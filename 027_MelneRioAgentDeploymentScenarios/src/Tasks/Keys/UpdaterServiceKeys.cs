/*
 * Store key names for working with an updater service. Besides the URL, certificate thumbprint and
 * package id, it keeps session state for an install session and a parallel set for an uninstall
 * session. Each session has an id, last log record id, log records, result, evaluation expression
 * and that expression's result. The prefix is KeySet.GetKey of the caller's prefix and this class
 * name.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

internal class UpdaterServiceKeys : KeySet
{
   public UpdaterServiceKeys(string prefix) : base(KeySet.GetKey(prefix, nameof(UpdaterServiceKeys)))
   {
   }

   public string Url => GetKey(nameof(Url));

   public string CertificateThumbprint => GetKey(nameof(CertificateThumbprint));
    
   public string PackageId => GetKey(nameof(PackageId));

   public string SessionId => GetKey(nameof(SessionId));

   /// <summary>
   /// The poll interval and SessionEmptyResult exist only for the install session; the uninstall
   /// keys have no counterparts.
   /// </summary>
   public string SessionLogPollInterval => GetKey(nameof(SessionLogPollInterval));

   public string SessionLastLogRecordId => GetKey(nameof(SessionLastLogRecordId));

   public string SessionLogRecords => GetKey(nameof(SessionLogRecords));

   public string SessionResult => GetKey(nameof(SessionResult));

   public string SessionEmptyResult => GetKey(nameof(SessionEmptyResult));

   public string SessionResultEvaluationExpression => GetKey(nameof(SessionResultEvaluationExpression));
   public string SessionResultEvaluationExpressionResult => GetKey(nameof(SessionResultEvaluationExpressionResult));

   public string UninstallSessionId => GetKey(nameof(UninstallSessionId));

   public string UninstallSessionLastLogRecordId => GetKey(nameof(UninstallSessionLastLogRecordId));

   public string UninstallSessionLogRecords => GetKey(nameof(UninstallSessionLogRecords));
   public string UninstallSessionResult => GetKey(nameof(UninstallSessionResult));
   public string UninstallSessionResultEvaluationExpression => GetKey(nameof(UninstallSessionResultEvaluationExpression));
   public string UninstallSessionResultEvaluationExpressionResult => GetKey(nameof(UninstallSessionResultEvaluationExpressionResult));
}
