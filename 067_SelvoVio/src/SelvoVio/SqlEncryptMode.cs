namespace SelvoVio;

/// <summary>
/// How the database connection is encrypted (CommonSettings.DatabaseConnectionEncryptionMode, default 1):
/// the SqlClient options of the same names.
/// </summary>
public enum SqlEncryptMode
{
	Optional = 0,
	Mandatory = 1,
	Strict = 2
}
