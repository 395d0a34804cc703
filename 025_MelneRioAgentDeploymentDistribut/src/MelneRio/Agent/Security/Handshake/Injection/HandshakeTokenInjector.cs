using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Security.Handshake.Injection;

/// <summary>
/// Puts a handshake token into a copy of the agent's installer package: the token (Base64) becomes the public
/// property VO_HANDSHAKE_TOKEN of the package's Property table, beside the VO_AGENT_* properties the deployment
/// passes, so the installed agent finds it. Editing a package's database needs the Windows Installer (msi.dll);
/// elsewhere InjectAsync throws PlatformNotSupportedException.
/// </summary>
public class HandshakeTokenInjector
{
	private const string TokenProperty = "VO_HANDSHAKE_TOKEN";
	private const int MsiDbOpenTransact = 1;
	private const uint ErrorSuccess = 0;

	private readonly byte[] _token;
	private readonly ILogger<HandshakeTokenInjector> _logger;

	public HandshakeTokenInjector(byte[] token, ILoggerFactory loggerFactory)
	{
		_token = token ?? throw new ArgumentNullException(nameof(token));
		_logger = loggerFactory.CreateLogger<HandshakeTokenInjector>();
	}

	/// <summary>
	/// Returns the changed copy; the input stays as it is. The copy is a temporary file deleted when the returned
	/// stream is closed.
	/// </summary>
	public async Task<Stream> InjectAsync(Stream msiStream, CancellationToken cancellationToken = default)
	{
		if (!OperatingSystem.IsWindows())
			throw new PlatformNotSupportedException("Writing the handshake token into an installer package needs the Windows Installer (msi.dll).");

		var copyPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".msi");
		await using (var copy = new FileStream(copyPath, FileMode.CreateNew, FileAccess.Write))
			await msiStream.CopyToAsync(copy, cancellationToken);

		try
		{
			SetProperty(copyPath, TokenProperty, Convert.ToBase64String(_token));
			_logger.LogInformation("Handshake token written into {Package}", copyPath);
			return new FileStream(copyPath, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, FileOptions.DeleteOnClose);
		}
		catch
		{
			File.Delete(copyPath);
			throw;
		}
	}

	private static void SetProperty(string packagePath, string name, string value)
	{
		Check(MsiOpenDatabase(packagePath, (IntPtr)MsiDbOpenTransact, out var database), "open the package database");
		try
		{
			Check(MsiDatabaseOpenView(database, "SELECT `Property`, `Value` FROM `Property`", out var view), "open the Property table");
			try
			{
				var record = MsiCreateRecord(2);
				try
				{
					Check(MsiRecordSetString(record, 1, name), "set the property name");
					Check(MsiRecordSetString(record, 2, value), "set the property value");
					Check(MsiViewExecute(view, IntPtr.Zero), "read the Property table");
					// MSIMODIFY_ASSIGN (3): inserts the row, or replaces one of the same name.
					Check(MsiViewModify(view, 3, record), "write the property");
				}
				finally
				{
					MsiCloseHandle(record);
				}
			}
			finally
			{
				MsiViewClose(view);
				MsiCloseHandle(view);
			}
			Check(MsiDatabaseCommit(database), "save the package database");
		}
		finally
		{
			MsiCloseHandle(database);
		}
	}

	private static void Check(uint result, string action)
	{
		if (result != ErrorSuccess)
			throw new InvalidOperationException($"Failed to {action} (Windows Installer error {result}).");
	}

	[DllImport("msi.dll", CharSet = CharSet.Unicode)]
	private static extern uint MsiOpenDatabase(string databasePath, IntPtr persist, out IntPtr database);

	[DllImport("msi.dll", CharSet = CharSet.Unicode)]
	private static extern uint MsiDatabaseOpenView(IntPtr database, string query, out IntPtr view);

	[DllImport("msi.dll")]
	private static extern uint MsiViewExecute(IntPtr view, IntPtr record);

	[DllImport("msi.dll")]
	private static extern uint MsiViewModify(IntPtr view, int modifyMode, IntPtr record);

	[DllImport("msi.dll")]
	private static extern uint MsiViewClose(IntPtr view);

	[DllImport("msi.dll")]
	private static extern IntPtr MsiCreateRecord(uint parameters);

	[DllImport("msi.dll", CharSet = CharSet.Unicode)]
	private static extern uint MsiRecordSetString(IntPtr record, uint field, string value);

	[DllImport("msi.dll")]
	private static extern uint MsiDatabaseCommit(IntPtr database);

	[DllImport("msi.dll")]
	private static extern uint MsiCloseHandle(IntPtr handle);
}
