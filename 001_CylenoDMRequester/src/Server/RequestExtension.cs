using System.Diagnostics.CodeAnalysis;
using System.Text;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Target;

namespace Cyleno.DM.Requester.Server
{
	internal static class RequestExtension
	{
		/// <summary>
		/// Null-forgiving: the caller relies on the version key being present and holding a string.
		/// </summary>
		public static string GetVersion(this INode request)
		{
			return request[_Version].Get<string>()!;
		}

		/// <summary>
		/// True exactly when the address key is present and its value reads as a non-null string,
		/// which is also handed back through Address.
		/// </summary>
		public static bool IsRemote(this INode request, [NotNullWhen(true)] out string? Address)
		{
			return (Address = request.Contains(_Address) ? request[_Address].Get<string>() : null) is not null;
		}

		/// <summary>
		/// Uses the name of the target node's first child, so the first listed interface wins when
		/// several are present.
		/// </summary>
		public static string GetInterface(this Request request)
		{
			return request[_Interface][0].Name;
		}

		/// <summary>
		/// Each child of the target node is rebuilt from that child's own first child through
		/// Target.Factory.Replicate, lazily, as the sequence is enumerated.
		/// </summary>
		public static IEnumerable<global::Cyleno.DM.Requester.Target.Target> GetTargets(this Request request)
		{
			return request[Request.label.Request.Target._Name].Select(node => global::Cyleno.DM.Requester.Target.Target.Factory.Replicate(node[0]));
		}

		public static bool IsReport(this Request request)
		{
			return request.Contains(Request.label.Request.Report._Name);
		}

		/// <summary>
		/// Prefers a direct Management child of the target node. Failing that, it picks the first
		/// target entry that has a "Management" child and returns that entry's first child. The
		/// result is null if neither exists.
		/// </summary>
		public static bool IsManagement(this Request request, [NotNullWhen(true)] out INode? node)
		{
			var t = (node =
				request[_Interface].Contains(_Management)
					? request[_Interface][_Management]
					: request[_Interface].Any(@as => @as.Contains("Management"))
						? request[_Interface].First(by => by.Contains("Management"))[0]
						: null) is not null;
			return t;
		}

		/// <summary>
		/// Only succeeds when IsManagement succeeds and the management node also carries an options
		/// child.
		/// </summary>
		public static bool IsManagementOptions(this Request request, [NotNullWhen(true)] out INode? node)
		{
			return (node = request.IsManagement(out var through) && through.Contains(_ManagementOptions) ? through[_ManagementOptions] : null) is not null;
		}

		/// <summary>
		/// Each timeout getter returns null unless both the option section and its "Timeout" child
		/// exist, so a missing setting falls back to whatever default the caller applies.
		/// </summary>
		public static TimeSpan? GetManagementConnectionTimeout(this INode options)
		{
			return options.Contains(_ManagementConnection) && options[_ManagementConnection].Contains("Timeout") ? options[_ManagementConnection]["Timeout"].Get<TimeSpan>() : null;
		}

		public static TimeSpan? GetManagementEnumerationTimeout(this INode options)
		{
			return options.Contains(_ManagementEnumeration) && options[_ManagementEnumeration].Contains("Timeout") ? options[_ManagementEnumeration]["Timeout"].Get<TimeSpan>() : null;
		}

		public static TimeSpan? GetManagementInvocatoinTimeout(this INode options)
		{
			return options.Contains(_ManagementInvocatoin) && options[_ManagementInvocatoin].Contains("Timeout") ? options[_ManagementInvocatoin]["Timeout"].Get<TimeSpan>() : null;
		}

		public static TimeSpan? GetManagementGetheringTimeout(this INode options)
		{
			return options.Contains(_ManagementGethering) && options[_ManagementGethering].Contains("Timeout") ? options[_ManagementGethering]["Timeout"].Get<TimeSpan>() : null;
		}

		public static string? GetNamespace(this INode management)
		{
			return management[_Namespace].Get<string>();
		}

		/// <summary>
		/// When an "Authorization" node exists, the name comes from
		/// Authorization/Conventional/User/Name. Otherwise the flat user key on the management node
		/// is used.
		/// </summary>
		public static string? GetUser(this INode management)
		{
			return !management.Contains("Authorization") ? management[_User].Get<string>() : management["Authorization"]["Conventional"]["User"]["Name"].Get<string>();
		}

		public static string? GetPassword(this INode management)
		{
			// Mirrors GetUser, but under Authorization the password key sits inside the User node
			// rather than a "Name" child.
			return !management.Contains("Authorization") ? management[_Password].Get<string>() : management["Authorization"]["Conventional"]["User"][_Password].Get<string>();
		}

		public static bool IsQuery(this Request request, [NotNullWhen(true)] out INode? node)
		{
			return (node = request[_Message].Contains(_Query) ? request[_Message][_Query] : null) is not null;
		}

		/// <summary>
		/// Shorthand that only tests for a query, throwing the node away.
		/// </summary>
		public static bool IsQuery(this Request request)
		{
			return request.IsQuery(out _);
		}

		public static bool IsSelect(this INode query, [NotNullWhen(true)] out INode? node)
		{
			return (node = query.Contains(_Select) ? query[_Select] : null) is not null;
		}

		public static string GetSelectClass(this INode select)
		{
			return select[_SelectClass].Get<string>()!;
		}

		/// <summary>
		/// The out array holds the field names in order, and the return value joins them with ", ".
		/// For example, ["Name","State"] gives "Name, State". With no list key, or an empty list,
		/// the array is empty and the text is "*", which selects every property.
		/// </summary>
		public static string GetSelectList(this INode select, out string[] list)
		{
			list = select.Contains(_SelectList) ? Fields(select).Select(node => node.Get<string>()!).ToArray() : Enumerable.Empty<string>().ToArray();
			// The first name seeds the builder and each later one is appended with a leading ", ",
			// so no trailing separator is ever produced.
			return list.Length == 0 ? "*" : list.Skip(1).Aggregate(new StringBuilder(list[0]), (builder, filed) => builder.Append($", {filed}")).ToString();
		}

		/// <summary>
		/// Walks the list by index through the node indexer. Callers must first check that the list
		/// key exists, as GetSelectList does.
		/// </summary>
		internal static IEnumerable<INode> Fields(INode select)
		{
			for (var index = 0; index < select[_SelectList].Count; index++)
				yield return select[_SelectList][index];
		}

		/// <summary>
		/// Reads the where child from the node it is given, which the caller's code applies to the
		/// select node.
		/// </summary>
		public static bool GetSelectFilter(this INode query, [NotNullWhen(true)] out string? filter)
		{
			return (filter = query.Contains(_QueryWhere) ? query[_QueryWhere].Get<string>() : null) is not null;
		}

		public static string GetSelectQuery(this INode select, out string[] list, out string table)
		{
			// Sets table to the select class as a side effect of building the text. For example,
			// class Disk with fields Name and Size gives "select Name, Size from Disk", and the
			// filter text, when present, is appended with nothing inserted in between.
			return $"select {select.GetSelectList(out list)} from {table = select.GetSelectClass()}" + (select.GetSelectFilter(out var where) ? where : string.Empty);
		}

		public static bool IsReferences(this INode query, [NotNullWhen(true)] out INode? node)
		{
			return (node = query.Contains(_References) ? query[_References] : null) is not null;
		}

		public static string GetReferencesClass(this INode references)
		{
			return references[_ReferencesClass].Get<string>()!;
		}

		public static string GetReferncesPath(this INode references)
		{
			// The third argument false marks the outermost path level, so string key values get
			// plain double quotes.
			return ReferencesPath(references[_ReferencesPath], references.GetReferencesClass(), false);
		}

		public static bool GetReferencesResult(this INode references, [NotNullWhen(true)] out string? result)
		{
			return (result = references.Contains(_ReferencesResult) ? references[_ReferencesResult].Get<string>() : null) is not null;
		}

		public static string GetReferencesQuery(this INode references)
		{
			// Produces text such as references of {Disk.Id="a"} where resultclass = Part. The
			// where clause is added only when a result class is given, and the doubled braces in
			// the interpolation emit the literal braces around the path.
			return $"references of {{{references.GetReferncesPath()}}}" + (references.GetReferencesResult(out var through) ? $" where resultclass = {through}" : string.Empty);
		}

		public static bool IsAssociators(this INode query, [NotNullWhen(true)] out INode? node)
		{
			return (node = query.Contains(_Associators) ? query[_Associators] : null) is not null;
		}

		public static string GetAssociatorsClass(this INode associators)
		{
			return associators[_AssociatorsClass].Get<string>()!;
		}

		public static string GetAssociatorsPath(this INode associators)
		{
			return AssociatorsPath(associators[_AssociatorsPath], associators.GetAssociatorsClass(), false);
		}

		public static bool GetAssociatorsResult(this INode associators, [NotNullWhen(true)] out string? result)
		{
			return (result = associators.Contains(_AssociatorsResult) ? associators[_AssociatorsResult].Get<string>() : null) is not null;
		}

		public static string GetAssociatorsQuery(this INode associators)
		{
			// Same shape as GetReferencesQuery, with the associators keyword and the associators
			// path and result keys.
			return $"associators of {{{associators.GetAssociatorsPath()}}}" + (associators.GetAssociatorsResult(out var through) ? $" where resultclass = {through}" : string.Empty);
		}

		public static bool IsCall(this Request request, [NotNullWhen(true)] out INode? node)
		{
			return (node = request[_Message].Contains(_Call) ? request[_Message][_Call] : null) is not null;
		}

		public static bool IsCall(this Request request)
		{
			return request.IsCall(out _);
		}

		public static string GetCallClass(this INode call)
		{
			return call[_CallClass].Get<string>()!;
		}

		public static string GetCallName(this INode call)
		{
			return call[_CallName].Get<string>()!;
		}

		/// <summary>
		/// function is true when the call has no path. The key dictionary is then empty, because
		/// the call targets the class itself rather than one instance.
		/// </summary>
		public static Dictionary<string, object?> GetKey(this INode call, out bool function)
		{
			// The assignment inside the condition sets the out flag before the branch is chosen,
			// so it is set on both paths.
			return (function = !call.Contains(_CallPath)) ? new Dictionary<string, object?>() : Dictionary(call[_CallPath]);
		}

		public static string GetCallPath(this INode call, out bool function)
		{
			// Without a path the bare class name is returned. With a path the full object path is
			// built, and the out flag is computed the same way as in GetKey.
			return (function = !call.Contains(_CallPath)) ? call.GetCallClass() : CallPath(call[_CallPath], call.GetCallClass(), false);
		}

		public static bool IsCallArgumentsNamed(this INode call)
		{
			// Arguments must exist and every one must carry a name. A present but empty argument
			// node therefore counts as named.
			return call.Contains(_CallArguments) && call[_CallArguments].All(node => node.TryGetName(out _));
		}

		public static Dictionary<string, object?> GetCallArgumentsDictionary(this INode call)
		{
			// An unnamed argument throws ArgumentException, and duplicate names throw from
			// ToDictionary. Callers are expected to test IsCallArgumentsNamed first. With no
			// arguments key the dictionary is empty.
			return Arguments(call).ToDictionary(node => node.TryGetName(out var through) ? through : throw new ArgumentException("shouldn't happen"), node => node.Get<object>());
		}

		public static object?[] GetCallArgumentsArray(this INode call)
		{
			// Positional form: the argument values in list order, with names ignored.
			return Parameter(call).Select(node => node.Get<object>()).ToArray();
		}

		/// <summary>
		/// Always uses the named dictionary form for arguments, so the preconditions of
		/// GetCallArgumentsDictionary apply here too.
		/// </summary>
		public static void GetCall(this INode call, out string path, out bool function, out string name, out Dictionary<string, object?> arguments)
		{
			path = call.GetCallPath(out function);
			name = call.GetCallName();
			arguments = call.GetCallArgumentsDictionary();
		}

		public static bool IsInstance(this Request request, [NotNullWhen(true)] out INode? node)
		{
			return (node = request[_Message].Contains(_Instance) ? request[_Message][_Instance] : null) is not null;
		}

		public static bool IsInstance(this Request request)
		{
			return request.IsInstance(out _);
		}

		public static string GetInstanceClass(this INode instance)
		{
			return instance[_InstanceClass].Get<string>()!;
		}

		public static string GetReferenceClass(this INode reference)
		{
			return reference[_ReferenceClass].Get<string>()!;
		}

		public static string GetInstancePath(this INode instance)
		{
			// Goes through the nullable InstancePath, so a missing or empty path yields the
			// singleton form.
			return InstancePath(instance[_InstancePath], instance.GetInstanceClass(), false);
		}

		/// <summary>
		/// Label keys are read from the Request.label tree once, when the type is first used, and
		/// are shared by every lookup in this class.
		/// </summary>
		private static readonly string _Version = Request.label.Request.Version._Name;

		private static readonly string _Address = Request.label.Request.Address._Name;

		private static readonly string _Interface = Request.label.Request.Target._Name;

		private static readonly string _gRPC = Request.label.Request.Target.gRPC._Name;

		private static readonly string _LegacygRPC = Request.label.Request.Target.gRPC._LegacyName;

		private static readonly string _Management = Request.label.Request.Target.Management._Name;

		private static readonly string _ManagementOptions = Request.label.Request.Target.Management.Options._Name;

		private static readonly string _ManagementConnection = Request.label.Request.Target.Management.Options.Connection._Name;

		private static readonly string _ManagementEnumeration = Request.label.Request.Target.Management.Options.Enumeration._Name;

		private static readonly string _ManagementInvocatoin = Request.label.Request.Target.Management.Options.Invocatoin._Name;

		private static readonly string _ManagementGethering = Request.label.Request.Target.Management.Options.Gethering._Name;

		private static readonly string _Namespace = Request.label.Request.Target.Management.Namespace;

		private static readonly string _User = Request.label.Request.Target.Management.User;

		private static readonly string _Password = Request.label.Request.Target.Management.Password;

		private static readonly string _Message = Request.label.Request.Message._Name;

		private static readonly string _Query = Request.label.Request.Message.Query._Name;

		private static readonly string _QueryWhere = Request.label.Request.Message.Query.Where;

		private static readonly string _Select = Request.label.Request.Message.Query.Select._Name;

		private static readonly string _SelectClass = Request.label.Request.Message.Query.Select.Class;

		private static readonly string _SelectList = Request.label.Request.Message.Query.Select.List;

		private static readonly string _References = Request.label.Request.Message.Query.References._Name;

		private static readonly string _ReferencesClass = Request.label.Request.Message.Query.References.Class;

		private static readonly string _ReferencesPath = Request.label.Request.Message.Query.References.Path;

		private static readonly string _ReferencesResult = Request.label.Request.Message.Query.References.Result;

		private static readonly string _Associators = Request.label.Request.Message.Query.Associators._Name;

		private static readonly string _AssociatorsClass = Request.label.Request.Message.Query.Associators.Class;

		private static readonly string _AssociatorsPath = Request.label.Request.Message.Query.Associators.Path;

		private static readonly string _AssociatorsResult = Request.label.Request.Message.Query.Associators.Result;

		private static readonly string _Call = Request.label.Request.Message.Call._Name;

		private static readonly string _CallClass = Request.label.Request.Message.Call.Class;

		private static readonly string _CallName = Request.label.Request.Message.Call.Name;

		private static readonly string _CallPath = Request.label.Request.Message.Call.Path;

		private static readonly string _CallArguments = Request.label.Request.Message.Call.Arguments;

		private static readonly string _Instance = Request.label.Request.Message.Instance._Name;

		private static readonly string _InstanceClass = Request.label.Request.Message.Instance.Class;

		private static readonly string _InstancePath = Request.label.Request.Message.Instance.Path;

		private static readonly string _ReferencePath = Request.label.Request.Message.Reference.Path;

		private static readonly string _ReferenceClass = Request.label.Request.Message.Reference.Class;

		/// <summary>
		/// Builds an object path from key nodes. An empty key list yields the singleton form
		/// Class=@. Otherwise the first key is prefixed with the class name, in which each
		/// backslash is doubled, plus a dot, and later keys are prefixed with a comma. A key whose
		/// node has children is itself a nested object path; it is written as Name="&lt;nested
		/// path&gt;" and built with nesting set to true.
		/// </summary>
		internal static string ReferencesPath(INode path, string type, bool nesting)
		{
			if (path.Count is 0) return $"{type}=@";
			// Example: class Disk with keys Id="a" and N=3 gives Disk.Id="a",N=3. The pieces are
			// simply concatenated in node order.
			return path.Select((node, index) => node.Count is 0 ? index > 0 ? $",{ReferencesKey(node, nesting)}" : $"{type.Replace(@"\", @"\\")}.{ReferencesKey(node, nesting)}" : index > 0 ? $",{node.Name}=\"{ReferencesKey(node, true)}\"" : $"{type.Replace(@"\", @"\\")}.{node.Name}=\"{ReferencesKey(node, true)}\"").Aggregate(new StringBuilder(), (builder, key) => builder.Append(key)).ToString();
		}

		/// <summary>
		/// Treats null as empty, then doubles backslashes before escaping quotes. That order stops
		/// the backslash added for a quote from being doubled again.
		/// </summary>
		private static string EscapeKeyValue(string? value)
		{
			return (value ?? string.Empty).Replace(@"\", @"\\").Replace("\"", "\\\"");
		}

		/// <summary>
		/// A key with children recurses into ReferencesPath with its reference path and class,
		/// passing the current nesting on. A leaf string is quoted, and any other value is written
		/// bare as its string form.
		/// </summary>
		internal static string ReferencesKey(INode key, bool nesting)
		{
			if (key.Count is not 0) return ReferencesPath(key[_ReferencePath], key.GetReferenceClass(), nesting);
			// Inside a nested path the value is escaped twice and wrapped in \" so it survives
			// being embedded in the outer quoted path. For example, a"b becomes Id=\"a\\\"b\",
			// while at the top level it is Id="a\"b".
			return key.Get() switch
			{
				string => nesting ? key.Name + "=\\\"" + EscapeKeyValue(EscapeKeyValue(key.Get<string>())) + "\\\"" : key.Name + "=\"" + EscapeKeyValue(key.Get<string>()) + "\"",
				_ => key.Name + "=" + key.Get<string>()
			};
		}

		/// <summary>
		/// Same layout as ReferencesPath, but it builds keys through AssociatorsKey.
		/// </summary>
		internal static string AssociatorsPath(INode path, string type, bool nesting)
		{
			if (path.Count is 0) return $"{type}=@";
			return path.Select((node, index) => node.Count is 0 ? index > 0 ? $",{AssociatorsKey(node, nesting)}" : $"{type.Replace(@"\", @"\\")}.{AssociatorsKey(node, nesting)}" : index > 0 ? $",{node.Name}=\"{AssociatorsKey(node, true)}\"" : $"{type.Replace(@"\", @"\\")}.{node.Name}=\"{AssociatorsKey(node, true)}\"").Aggregate(new StringBuilder(), (builder, key) => builder.Append(key)).ToString();
		}

		/// <summary>
		/// Like ReferencesKey, except that string values are inserted without escaping.
		/// </summary>
		internal static string AssociatorsKey(INode key, bool nesting)
		{
			if (key.Count is not 0) return AssociatorsPath(key[_ReferencePath], key.GetReferenceClass(), nesting);
			return key.Get() switch
			{
				string => nesting ? key.Name + "=\\\"" + key.Get<string>() + "\\\"" : key.Name + "=\"" + key.Get<string>() + "\"",
				_ => key.Name + "=" + key.Get<string>()
			};
		}

		/// <summary>
		/// Recursively maps child names to either a nested dictionary, when a child has children,
		/// or its raw value. Duplicate child names make ToDictionary throw.
		/// </summary>
		internal static Dictionary<string, object?> Dictionary(INode path)
		{
			return path.ToDictionary(item => item.Name, item => item.Count > 0 ? Dictionary(item) : item.Get());
		}

		/// <summary>
		/// Same layout as the other path builders.
		/// </summary>
		internal static string CallPath(INode path, string type, bool nesting)
		{
			if (path.Count is 0) return $"{type}=@";
			return path.Select((node, index) => node.Count is 0 ? index > 0 ? $",{CallKey(node, nesting)}" : $"{type.Replace(@"\", @"\\")}.{CallKey(node, nesting)}" : index > 0 ? $",{node.Name}=\"{CallKey(node, true)}\"" : $"{type.Replace(@"\", @"\\")}.{node.Name}=\"{CallKey(node, true)}\"").Aggregate(new StringBuilder(), (builder, key) => builder.Append(key)).ToString();
		}

		/// <summary>
		/// Unlike the other key writers, a nested key is resolved through the call path and call
		/// class keys rather than the reference ones.
		/// </summary>
		internal static string CallKey(INode key, bool nesting)
		{
			if (key.Count is not 0) return CallPath(key[_CallPath], key.GetCallClass(), nesting);
			return key.Get() switch
			{
				string => nesting ? key.Name + "=\\\"" + key.Get<string>() + "\\\"" : key.Name + "=\"" + key.Get<string>() + "\"",
				_ => key.Name + "=" + key.Get<string>()
			};
		}

		/// <summary>
		/// Yields nothing when the call has no arguments key, so callers get an empty sequence
		/// instead of a failed lookup.
		/// </summary>
		internal static IEnumerable<INode> Arguments(INode call)
		{
			if (call.Contains(_CallArguments))
				for (var index = 0; index < call[_CallArguments].Count; index++)
					yield return call[_CallArguments][index];
		}

		/// <summary>
		/// Enumerates exactly the same nodes as Arguments and feeds the positional argument array.
		/// </summary>
		internal static IEnumerable<INode> Parameter(INode call)
		{
			if (call.Contains(_CallArguments))
				for (var index = 0; index < call[_CallArguments].Count; index++)
					yield return call[_CallArguments][index];
		}

		/// <summary>
		/// The only path builder that accepts a null path node, treating it like an empty one.
		/// </summary>
		internal static string InstancePath(INode? path, string type, bool nesting)
		{
			if (path is null || path.Count is 0) return $"{type}=@";
			return path.Select((node, index) => node.Count is 0 ? index > 0 ? $",{InstanceKey(node, nesting)}" : $"{type.Replace(@"\", @"\\")}.{InstanceKey(node, nesting)}" : index > 0 ? $",{node.Name}=\"{InstanceKey(node, true)}\"" : $"{type.Replace(@"\", @"\\")}.{node.Name}=\"{InstanceKey(node, true)}\"").Aggregate(new StringBuilder(), (builder, key) => builder.Append(key)).ToString();
		}

		/// <summary>
		/// Nested keys recurse through InstancePath using the reference path and reference class
		/// keys, and string values are inserted unescaped.
		/// </summary>
		internal static string InstanceKey(INode key, bool nesting)
		{
			if (key.Count is not 0) return InstancePath(key[_ReferencePath], key.GetReferenceClass(), nesting);
			return key.Get() switch
			{
				string => nesting ? key.Name + "=\\\"" + key.Get<string>() + "\\\"" : key.Name + "=\"" + key.Get<string>() + "\"",
				_ => key.Name + "=" + key.Get<string>()
			};
		}
	}
}
