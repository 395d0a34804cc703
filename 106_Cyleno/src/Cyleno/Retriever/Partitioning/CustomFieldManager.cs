// ReSharper disable All
extern alias newsoap;

using System;
using System.Collections.Generic;
using Evteto.Calderex.Vim;
using VISoap;
using VISoap.DataProvider.Interfaces;
using Cyleno.Visoap;
using MelneRio.NetSec;

namespace Cyleno.Retriever.Partitioning;

internal class CustomFieldManager
{
	private CSoapConnection soapConn;

	private Dictionary<string, int> dctNameKey;

	/// <summary>
	/// Returns the server key of the new definition, or -1 if the server returned no definition.
	/// The name is cached either way, so a failed add is cached as -1. TryAdd leaves an existing
	/// entry for the same name as it was.
	/// </summary>
	public int AddCustomField(string customFieldName)
	{
		var num = -1;
		if (IsConnectionValid())
		{
			var customFieldDef = ((IVim25ServiceClient)soapConn.Service).AddCustomFieldDef(customFieldName);
			if (customFieldDef != null)
			{
				num = customFieldDef.key;
			}

			// Recording the name here lets the name-based overloads find the new field without
			// calling Init again.
			dctNameKey.TryAdd(customFieldName, num);
		}

		return num;
	}

	public CustomFieldManager()
	{
		dctNameKey = new Dictionary<string, int>();
	}

	public bool OpenConnection(Utilities.Credentials credentials, INetSecPolicy netSecPolicy)
	{
		if (credentials != null)
		{
			// The connection is only created here. No server call checks it until a later method
			// runs IsConnectionValid.
			soapConn = new CSoapConnection(credentials.Host, credentials.Port, credentials.User, credentials.Password, Utilities.ReporterRegistrySettings.VimServiceConnectTimeout, netSecPolicy);
			return true;
		}

		return false;
	}

	public bool CloseConnection()
	{
		if (soapConn != null)
		{
			soapConn.Dispose();
			return true;
		}

		return false;
	}

	public CustomFieldDef[] GetAllCustomFields()
	{
		CustomFieldDef[] result = null;
		if (IsConnectionValid())
		{
			// Reads the "field" property of the server's custom fields manager. The definitions
			// are the value of the first property of the first returned object.
			var array = soapConn.Retriever.RetrieveContentForObject(soapConn.Service.Content.customFieldsManager, "field");
			if (array != null && array.Length != 0 && array[0].propSet != null && array[0].propSet.Length != 0)
			{
				result = (CustomFieldDef[])array[0].propSet[0].val;
			}
		}

		return result;
	}

	public void SetCustomFieldValueTo(ManagedObjectReference toMORef, int customFieldKey, string customFieldValue)
	{
		if (IsConnectionValid())
		{
			((IVim25ServiceClient)soapConn.Service).SetField(toMORef, customFieldKey, customFieldValue);
		}
	}

	/// <summary>
	/// The name is resolved only through dctNameKey, so the field must already be cached by Init or
	/// AddCustomField. An unknown name does nothing. Errors are logged with the target entity and
	/// then rethrown.
	/// </summary>
	public void SetCustomFieldValueTo(ManagedObjectReference toMORef, string customFieldName, string customFieldValue)
	{
		try
		{
			if (IsConnectionValid() && TryGetCustomFieldKeyByName(customFieldName, out var value))
			{
				SetCustomFieldValueTo(toMORef, value, customFieldValue);
			}
		}
		catch (Exception ex)
		{
			Utilities.BaseLog.WriteError(ex);
			Utilities.BaseLog.WriteError("Failed to execute SetCustomFieldValueTo command. Details: Entity {0}:{1}, Custom Field Name {2}, Custom Field Value {3}.", toMORef.type, toMORef.Value, customFieldName, customFieldValue);
			throw;
		}
	}

	/// <summary>
	/// Writes the value on the server's root folder. When the API version reports Is20, this throws
	/// instead.
	/// </summary>
	public void SetCustomFieldValueToVC(int customFieldKey, string customFieldValue)
	{
		if (IsConnectionValid() && !soapConn.ApiVersion.Is20())
		{
			SetCustomFieldValueTo(soapConn.Service.Content.rootFolder, customFieldKey, customFieldValue);
		}
		else if (soapConn.ApiVersion.Is20())
		{
			throw new Exception("Api20");
		}
	}

	/// <summary>
	/// Looks up the key without a connection check. A name missing from dctNameKey is silently
	/// ignored.
	/// </summary>
	public void SetCustomFieldValueToVC(string customFieldName, string customFieldValue)
	{
		if (dctNameKey.ContainsKey(customFieldName))
		{
			SetCustomFieldValueToVC(dctNameKey[customFieldName], customFieldValue);
		}
	}

	public void RemoveCustomField(int customFieldKey)
	{
		if (IsConnectionValid())
		{
			((IVim25ServiceClient)soapConn.Service).RemoveCustomFieldDef(customFieldKey);
			// The cache is rebuilt from the server so the removed name no longer maps to a key.
			Init();
		}
	}

	public void RemoveCustomField(string customFieldName)
	{
		if (IsConnectionValid() && TryGetCustomFieldKeyByName(customFieldName, out var value))
		{
			RemoveCustomField(value);
		}
	}

	public void RenameCustomField(int customFieldKey, string customFieldNewName)
	{
		if (IsConnectionValid())
		{
			((IVim25ServiceClient)soapConn.Service).RenameCustomFieldDef(customFieldKey, customFieldNewName);
		}
	}

	/// <summary>
	/// The server rename is sent first. The cached key then moves from the old name to the new one,
	/// and Add throws if the new name is already cached.
	/// </summary>
	public void RenameCustomField(string customFieldOldName, string customFieldNewName)
	{
		if (IsConnectionValid() && TryGetCustomFieldKeyByName(customFieldOldName, out var value))
		{
			RenameCustomField(value, customFieldNewName);
			dctNameKey.Remove(customFieldOldName);
			dctNameKey.Add(customFieldNewName, value);
		}
	}

	public bool TryGetCustomFieldKeyByName(string customFieldName, out int value)
	{
		return dctNameKey.TryGetValue(customFieldName, out value);
	}

	/// <summary>
	/// Rebuilds the name-to-key cache from the server's current definitions. When two definitions
	/// share a name, the first one in the returned array wins.
	/// </summary>
	public void Init()
	{
		if (dctNameKey == null || !IsConnectionValid())
		{
			return;
		}

		dctNameKey.Clear();
		var allCustomFields = GetAllCustomFields();
		if (allCustomFields != null && allCustomFields.Length != 0)
		{
			foreach (var customFieldDef in allCustomFields)
			{
				if (!dctNameKey.ContainsKey(customFieldDef.name))
				{
					dctNameKey.Add(customFieldDef.name, customFieldDef.key);
				}
			}
		}
	}

	/// <summary>
	/// Returns true or throws, never false. Every `if (IsConnectionValid())` guard therefore throws
	/// when there is no usable connection instead of skipping its work.
	/// </summary>
	private bool IsConnectionValid()
	{
		if (soapConn != null && soapConn.Service != null && soapConn.Service.Content != null)
		{
			return true;
		}

		throw new Exception("Connection is not valid");
	}

	private void InitEventHandlers()
	{
	}
}
