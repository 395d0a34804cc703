/*
 * Field names for a backup task container. They repeat the connection and root-object fields of
 * TaskContainerFields with the same lengths: Server 255, Login 50, Password 2048, RootObjectName
 * 255, and 300 for RootObjectKey and RootObjectMoRef. They also add RootType, which
 * TaskContainerFields lacks.
 */
namespace DBReporter.DataAdapters;

public static class TaskContainerBackupFields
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
	public const string RootType = "RootType";
	public const string UseCustomCredentials = "UseCustomCredentials";
	public const string Task = "Task";
}
