/*
 * HyperV task container field names. They match TaskContainerBackupFields member for member,
 * lengths included, and add ApiVersion with a length of 50, as in TaskContainerFields.
 */
namespace DBReporter.DataAdapters;

public static class TaskContainerHyperVFields
{
	public const string ID = "ID";
	public const string Server = "Server";
	public const int ServerLength = 255;
	public const string Port = "Port";
	public const string Login = "Login";
	public const int LoginLength = 50;
	public const string Password = "Password";
	public const int PasswordLength = 2048;
	public const string UseSSL = "UseSSL";
	public const string RootObjectName = "RootObjectName";
	public const int RootObjectNameLength = 255;
	public const string RootObjectKey = "RootObjectKey";
	public const int RootObjectKeyLength = 300;
	public const string IsDeleted = "IsDeleted";
	public const string CreatedDate = "CreatedDate";
	public const string ModificationDate = "ModificationDate";
	public const string RootObjectMoRef = "RootObjectMoRef";
	public const int RootObjectMoRefLength = 300;
	/// <summary>
	/// RootType is shared with the backup class but is absent from TaskContainerFields.
	/// </summary>
	public const string RootType = "RootType";
	public const string ApiVersion = "ApiVersion";
	public const int ApiVersionLength = 50;
	public const string UseCustomCredentials = "UseCustomCredentials";
	public const string Task = "Task";
}
