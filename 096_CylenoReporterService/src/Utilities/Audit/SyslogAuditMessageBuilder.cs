/*
 * Builds a single-line syslog audit message by chaining With* calls, each of which formats one
 * fragment and passes it to AddWithSpace, which appends it to the shared buffer. Converting the
 * builder to a string, through ToString or the implicit operator, first appends a
 * syslog_source_host fragment and then returns the text. Because conversion appends to the buffer,
 * each conversion adds another host fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;

namespace Cyleno.Reporter.Service.Utilities.Audit;

public class SyslogAuditMessageBuilder
{
    /// <summary>
    /// Adds a space only when the buffer already has text, so the message never starts with a
    /// space; fragments that NotEmpty rejects are dropped and add no separator.
    /// </summary>
    private SyslogAuditMessageBuilder AddWithSpace(string str)
    {
        if (str.NotEmpty())
        {
            if (_msgSb.Length > 0)
                _msgSb.Append(' ');
            _msgSb.Append(str);
        }

        return this;
    }

    private void AddPostfix()
    {
        IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
        // For host "srv01" and domain "corp.local" this gives "srv01.corp.local"; a blank or
        // whitespace domain gives just "srv01".
        string hostNameWithDomain = string.IsNullOrWhiteSpace(ipGlobalProperties.DomainName)
            ? ipGlobalProperties.HostName
            : ipGlobalProperties.HostName + "." + ipGlobalProperties.DomainName;
        AddWithSpace($"syslog_source_host=\"{hostNameWithDomain}\"");
    }

    public override string ToString()
    {
        AddPostfix();
        return _msgSb.ToString();
    }

    public static implicit operator string(SyslogAuditMessageBuilder b)
    {
        b.AddPostfix();
        return b._msgSb.ToString();
    }

    public SyslogAuditMessageBuilder WithText(string template, params object[] args)
    {
        // string.Format throws FormatException when the template refers to more arguments than are
        // passed.
        return AddWithSpace(string.Format(template, args));
    }

    public SyslogAuditMessageBuilder WithMessage(string message)
    {
        return AddWithSpace(message);
    }

    public SyslogAuditMessageBuilder WithLogon(AuditUser user)
    {
        if (user == null)
            return this;
        if (user.IsPrivileged)
            return AddWithSpace("Privileged user " + user.Name + " logged in");
        return AddWithSpace("User " + user.Name + " logged in");
    }
    
    public SyslogAuditMessageBuilder WithLogoff(AuditUser user)
    {
        if (user == null)
            return this;
        if (user.IsPrivileged)
            return AddWithSpace("Privileged user " + user.Name + " logged off");
        return AddWithSpace("User " + user.Name + " logged off");
    }    
    
    public SyslogAuditMessageBuilder WithLogonFailure(AuditUser user, string errorMessage)
    {
        // A null user is not skipped here: the name renders empty, giving "User  failed to log in.
        // " followed by the error text.
        return AddWithSpace($"User {user?.Name} failed to log in. {errorMessage}");
    }


    public SyslogAuditMessageBuilder WithUserAddressAndSid(AuditUser user)
    {
        if (user == null)
            return this;
        return AddWithSpace($"IP Address:\"{user.RemoteAddress}\" Sid:\"{user.Sid}\"");
    }    
    
    public SyslogAuditMessageBuilder WithUserView(AuditUser user)
    {
        if (user == null)
            return this;
        return AddWithSpace($"User:\"{user.Name}\" UserAddress:\"{user.RemoteAddress}\" Sid:\"{user.Sid}\"");
    }

    public SyslogAuditMessageBuilder WithComponent(string component)
    {
        
        // The wrapped text is never empty, so even a null component adds Component:"".
        return AddWithSpace("Component:\"" + component + "\"");
    }

    public SyslogAuditMessageBuilder WithOperation(string operation)
    {
        if (!operation.NotEmpty()) 
            return this;
        return AddWithSpace("Operation:\"" + operation + "\"");
    }

    public SyslogAuditMessageBuilder WithData(string data)
    {
        if (!data.NotEmpty()) 
            return this;
        // Unlike Operation, the data is appended without quotes.
        return AddWithSpace("Data:" + data);
    }

    public SyslogAuditMessageBuilder WithChanges(Shared.Audit.Interfaces.IValueChangeCollection changes)
    {
        if (changes == null||changes.IsEmpty()) 
            return this;
        return AddWithSpace("Changes:" + AuditChangeXmlFormater.ToXml(changes));
    }
    
    public SyslogAuditMessageBuilder WithAttributes(ICollection<(string name, string value)> attributes)
    {
        if (attributes == null || attributes.Count <= 0)
            return this;
        // For [("role","admin"),("dept","hr")] this yields "Attribute role=admin Attribute
        // dept=hr".
        return AddWithSpace(string.Join(" ", attributes.Select(a => "Attribute " + a.name + "=" + a.value)));
    }

    public SyslogAuditMessageBuilder WithErrorMessage(string errorMessage)
    {
        if (!errorMessage.NotEmpty()) 
            return this;
        return AddWithSpace("Error: " + errorMessage);
    }

    /// <summary>
    /// Accumulates every fragment for the builder's lifetime; nothing clears it.
    /// </summary>
    private readonly StringBuilder _msgSb = new StringBuilder();
}
