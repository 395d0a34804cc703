/*
 * The smallest task container class. Server, Login and Password keep their lengths of 255, 50 and
 * 2048, but it has no Port, UseSSL or root-object field.
 */
namespace DBReporter.DataAdapters;

public static class TaskContainerVCloudFields
{
	public const string ID = "ID";
	public const string Server = "Server";
	public const int ServerLength = 255;
	public const string Login = "Login";
	public const int LoginLength = 50;
	public const string Password = "Password";
	public const int PasswordLength = 2048;
	public const string IsDeleted = "IsDeleted";
	public const string CreatedDate = "CreatedDate";
	public const string ModificationDate = "ModificationDate";
	public const string UseCustomCredentials = "UseCustomCredentials";
	public const string Task = "Task";
}
