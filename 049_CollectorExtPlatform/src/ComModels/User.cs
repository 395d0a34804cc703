/*
 * Holds a user's id, name and password, with the password kept as a SecureString, built either
 * from a database row or from given values.
 */
using System;
using System.Security;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Models;
using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels;

public class User : IUser
{
	public User(DbUser dbUser)
	{
		Id = dbUser.UserId;
		Name = dbUser.Name;
		SecurePassword = dbUser.Password;
	}

	public User(Guid id, string name, SecureString password)
	{
		Id = id;
		Name = name;
		SecurePassword = password;
	}

	public Guid Id { get; set; }
	public bool IsCurrent => Name == @"@"; // @ - placeholder name for the current user
	public string Name { get; set; }

	public SecureString SecurePassword { get; }
	/// <summary>
	/// Turns the secure password into a plain string on every read.
	/// </summary>
	public string Password => SecurePassword.ToNormalString();
	public bool IsPasswordAvailable => !IsCurrent;

	/// <summary>
	/// Compares exactly and case-sensitively against the plain password.
	/// </summary>
	public bool CheckPassword(string password)
	{
		return string.Equals(password, Password, StringComparison.Ordinal);
	}

	/// <summary>
	/// Each read builds a new user with an empty Guid, name and password.
	/// </summary>
	public static User Empty => new(Guid.Empty, string.Empty, string.Empty.ToSecureString());
}
