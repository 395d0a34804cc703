/*
 * Field names for a task container, with a length constant for every text field. It is the widest
 * of the four task container classes. Besides the connection and root-object fields they share,
 * only this class has the proxy fields, IsRoot, IsVirtualCenter and InstanceUuid.
 */
namespace DBReporter.DataAdapters;

public static class TaskContainerFields
{
	public const string ID = "ID";
	public const string Server = "Server";
	public const int ServerLength = 255;
	public const string Port = "Port";
	public const string Login = "Login";
	public const int LoginLength = 50;
	public const string Password = "Password";
	public const int PasswordLength = 2048;
	public const string ProxyAddress = "ProxyAddress";
	public const int ProxyAddressLength = 255;
	public const string ProxyPort = "ProxyPort";
	public const string UseSSL = "UseSSL";
	public const string ProxyLogin = "ProxyLogin";
	public const int ProxyLoginLength = 50;
	public const string ProxyPassword = "ProxyPassword";
	/// <summary>
	/// ProxyPasswordLength and PasswordLength are both 2048, while ProxyLoginLength and LoginLength
	/// are both 50.
	/// </summary>
	public const int ProxyPasswordLength = 2048;
	public const string ProxyType = "ProxyType";
	public const string IsRoot = "IsRoot";
	public const string RootObjectName = "RootObjectName";
	public const int RootObjectNameLength = 255;
	public const string RootObjectKey = "RootObjectKey";
	public const int RootObjectKeyLength = 300;
	public const string IsDeleted = "IsDeleted";
	public const string CreatedDate = "CreatedDate";
	public const string ModificationDate = "ModificationDate";
	public const string RootObjectMoRef = "RootObjectMoRef";
	public const int RootObjectMoRefLength = 300;
	public const string IsVirtualCenter = "IsVirtualCenter";
	public const string ApiVersion = "ApiVersion";
	public const int ApiVersionLength = 50;
	public const string UseCustomCredentials = "UseCustomCredentials";
	public const string Task = "Task";
	public const string InstanceUuid = "InstanceUuid";
	/// <summary>
	/// 38 is the shortest fixed length in this class.
	/// </summary>
	public const int InstanceUuidLength = 38;
}
