/*
 * Extension helpers for System.Management objects that reach non-public members by reflection, so
 * they can dispose the underlying objects that Get replaces and that GetMethodParameters returns.
 */
using System;
using System.Management;
using System.Reflection;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management
{
	internal static class Enhancer
	{
		/// <summary>
		/// Null matches no case and is ignored, and an object that is not IDisposable is left
		/// alone.
		/// </summary>
		public static void SafeDispose(object? @object)
		{
			switch (@object) 
			{
			case ManagementObject { } mo:
				mo.Dispose();
				break;
			case ManagementBaseObject { } mbo:
				mbo.Dispose();
				break;
			case IDisposable disposable:
				disposable.Dispose();
				break;
			}
		}
		/// <summary>
		/// Compares the private _wbemObject before and after Get, and disposes the earlier one if
		/// Get swapped it.
		/// </summary>
		public static ManagementObject SafeGet(this ManagementObject @object)
		{
			var wbemObject = _wbemObject.GetValue(@object);
			@object.Get();
			if (wbemObject is not null && !wbemObject.Equals(_wbemObject.GetValue(@object)))
			{
				(wbemObject as IDisposable)?.Dispose();
			}
			return @object;
		}
		/// <summary>
		/// Reflection writes the out arguments back into Args: index 1 is returned, indexes 2 and 3
		/// are disposed, and a TargetInvocationException is rethrown as its inner exception.
		/// </summary>
		public static ManagementBaseObject? SafeGetMethodParameters(this ManagementObject mo, string name)
		{
			object?[] Args = { name, null, null, null };
			try
			{
				_getMethodParameters.Invoke(mo, Args);
			}
			catch (TargetInvocationException te)
			{
				throw te.InnerException ?? te;
			}
			(Args[2] as IDisposable)?.Dispose();
			(Args[3] as IDisposable)?.Dispose();
			return Args[1] as ManagementBaseObject;
		}
		/// <summary>
		/// Both reflection handles are looked up once, when the class is initialised.
		/// </summary>
		private static readonly FieldInfo _wbemObject =
			typeof(ManagementObject).GetField("_wbemObject", BindingFlags.Instance | BindingFlags.NonPublic)!;
		private static readonly MethodInfo _getMethodParameters =
			typeof(ManagementObject).GetMethod("GetMethodParameters", BindingFlags.Instance | BindingFlags.NonPublic)!;
	}
}
