/*
 * Renders an object's public readable instance properties as "Name:value" text for logging, using
 * compiled getters cached per runtime type. GetInfo asks GetGetters for the type's getter list,
 * builds it on first use and reuses it afterwards, then calls each getter and formats the result.
 * A getter that throws is written as ExceptionType(Message) instead of a value, so one failing
 * property does not stop the rest. By default the pairs go on one line, separated by ", "; with
 * oneLine false each pair gets its own line, indented by padding tabs.
 */
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace MelneRio.Agent.Interface;

internal static class FastObjectLogger
{
	//threadsafe cache of compiled accessor delegates
	private static readonly ConcurrentDictionary<Type, List<(string, Func<object, object?>)>> Cache = new();

	public static StringBuilder GetInfo(object? obj, StringBuilder? sb = null, int? padding = null, 
		bool? oneLine = null, Func<string, object?, Exception?, bool>? showOrNot = null, bool hideNulls = false)
	{
		sb ??= new StringBuilder();
		padding ??= 0;
		oneLine ??= true;

		if (obj == null)
		{
			if (!oneLine.Value && padding > 0)
				sb.Append(new string('\t', padding.Value));
			
			return sb.Append("null");
		}

		// Getters come from obj.GetType(), not a declared type, so a derived object lists its own
		// extra properties too.
		var getters = GetGetters(obj.GetType());

		var isFirstProp = true;
		foreach (var (propName, getter) in getters)
		{
			object? value = null;
			Exception? exception = null;
			try
			{
				value = getter.Invoke(obj);
			}
			catch (Exception e)
			{
				exception = e;
			}

			if (showOrNot != null && !showOrNot(propName, value, exception))
				continue;
			
			// A failed getter leaves value null, so hideNulls also drops properties whose getter
			// threw.
			if (hideNulls && value == null)
				continue;
			
			if (!isFirstProp)
			{
				if (oneLine.Value)
					sb.Append(", ");
				else
					sb.AppendLine();
			}
			else
				isFirstProp = false;

			if (!oneLine.Value && padding > 0)
				sb.Append(new string('\t', padding.Value));

			// A null value interpolates to nothing, so an object with A=1 and B=null renders "A:1,
			// B:".
			sb.Append($"{propName}:");
			
			if(exception == null)
				sb.Append($"{value}");
			else
				sb.Append($"{exception.GetType().Name}({exception.Message})");
		}
		return sb;
	}

	private static List<(string PropName, Func<object, object?> Getter)> GetGetters(Type type)
	{
		// The factory can run more than once if threads race on the same type, but only one list
		// is stored.
		return Cache.GetOrAdd(type, static t =>
		{
			var result = new List<(string PropName, Func<object, object> Getter)>();

			foreach (var prop in t.GetProperties(BindingFlags.Instance | BindingFlags.Public))
			{
				// Indexers are skipped because a parameterless getter cannot be built for them.
				if (prop.CanRead && prop.GetIndexParameters().Length == 0)
				{
					// This builds instance => (object)((T)instance).Prop, and the final conversion
					// boxes value-type properties.
					var instanceParam = Expression.Parameter(typeof(object), "instance");
					var castInstance = Expression.Convert(instanceParam, t);
					var property = Expression.Property(castInstance, prop);
					var convertResult = Expression.Convert(property, typeof(object));
					var lambda = Expression.Lambda<Func<object, object>>(convertResult, instanceParam);
					var compiled = lambda.Compile();

					result.Add((prop.Name, compiled));
				}
			}

			return result;
		});
	}
}
