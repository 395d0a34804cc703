/*
 * Wraps a NetworkCredential so a user name and password can travel through protobuf-net and
 * through ISerializable. When a user name is set, it is split into user and domain. The form it
 * used, backslash or at-sign, is kept in _usernameFormat so the getter rebuilds it the same way.
 * Binary serialization writes only a flag for the process's default credentials, and the user name
 * and password in every other case. Equality compares the combined user name and the password, not
 * references.
 */
using System;
using System.Net;
using System.Runtime.Serialization;
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;

[Serializable]
[ProtoContract]
public class Credential : ISerializable
{
    /// <summary>
    /// Builds a new wrapper on each access around CredentialCache.DefaultNetworkCredentials.
    /// </summary>
    public static Credential CurrentUser => new(CredentialCache.DefaultNetworkCredentials);

    [field: NonSerialized]
    public NetworkCredential NetworkCredential { get; private set; }
    [ProtoMember(1)]
    public string UserName
    {
        get =>
            string.IsNullOrWhiteSpace(NetworkCredential.Domain)
                ? NetworkCredential.UserName
                : FormatUserName(NetworkCredential.UserName, NetworkCredential.Domain, _usernameFormat);
        set
        {
            ParseUserName(value, out var user, out var domain, out _usernameFormat);
            NetworkCredential.UserName = user;
            NetworkCredential.Domain = domain;
        }
    }
    [ProtoMember(2)]
    public string Password { get => NetworkCredential.Password; set => NetworkCredential.Password = value; }

    private UsernameFormat _usernameFormat = UsernameFormat.Standard;

    public Credential()
    {
        NetworkCredential = new NetworkCredential();
    }

    public Credential(string userName, string password, string domain = null)
    {
        if (string.IsNullOrWhiteSpace(userName))
        {
            throw new ArgumentNullException("userName");
        }
        if (password == null)
        {
            throw new ArgumentNullException("password");
        }
        var user = userName;
        var dom = domain;
        // A non-empty domain argument leaves userName unparsed and the format Standard. With no
        // domain, the name is split the way ParseUserName does.
        if (string.IsNullOrEmpty(domain))
        {
            ParseUserName(userName, out user, out dom, out _usernameFormat);
        }
        NetworkCredential = new NetworkCredential(user, password, dom);
    }

    public Credential(NetworkCredential networkCredential)
    {
        NetworkCredential = networkCredential ?? throw new ArgumentNullException("networkCredential");
    }

    public static bool operator ==(Credential obj1, Credential obj2)
    {
        // Two nulls compare equal, since both sides read as null.
        return (obj1?.UserName == obj2?.UserName) && (obj1?.Password == obj2?.Password);
    }

    public static bool operator !=(Credential obj1, Credential obj2)
    {
        return !(obj1 == obj2);
    }

    private static void ParseUserName(string userName, out string user, out string domain, out UsernameFormat format)
    {
        format = UsernameFormat.Standard;
        if (userName == null)
        {
            user = domain = null;
            return;
        }
        // A backslash after the first character wins over an at-sign, so DOM\a@b gives domain DOM
        // and user a@b. A leading backslash is not treated as a separator.
        var slashIndex = userName.IndexOf('\\');
        if (slashIndex > 0)
        {
            domain = userName.Substring(0, slashIndex);
            user = userName.Substring(slashIndex + 1);
            format = UsernameFormat.Legacy;
            return;
        }
        // The last at-sign does the split, so a@b@c gives user a@b and domain c.
        var atIndex = userName.LastIndexOf('@');
        if (atIndex > 0)
        {
            domain = userName.Substring(atIndex + 1);
            user = userName.Substring(0, atIndex);
            format = UsernameFormat.Standard;
            return;
        }
        domain = null;
        user = userName;
    }

    private static string FormatUserName(string userName, string domain, UsernameFormat format)
    {
        return format switch
        {
            UsernameFormat.Legacy => domain + '\\' + userName,
            UsernameFormat.Standard => userName + '@' + domain,
            _ => throw new ArgumentOutOfRangeException(nameof(format), format, null)
        };
    }

    public Credential(SerializationInfo info, StreamingContext context)
    {
        if (info.GetBoolean("IsCurrentUser"))
        {
            NetworkCredential = CredentialCache.DefaultNetworkCredentials;
        }
        else
        {
            NetworkCredential = new NetworkCredential();
            UserName = info.GetString("UserName");
            Password = info.GetString("Password");
        }
    }
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        // The flag is true when the wrapped credential is the same object as the default one. In
        // that case no name or password is written, and the reading constructor takes the default
        // credentials again.
        var isCurrentUser = ReferenceEquals(NetworkCredential, CredentialCache.DefaultNetworkCredentials);
        info.AddValue("IsCurrentUser", isCurrentUser);
        if (!isCurrentUser)
        {
            info.AddValue("UserName", UserName);
            info.AddValue("Password", Password);
        }
    }

    private enum UsernameFormat
    {
        Legacy,
        Standard
    }
}
