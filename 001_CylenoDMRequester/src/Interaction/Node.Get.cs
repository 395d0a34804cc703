using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;

namespace Cyleno.DM.Requester.Interaction
{
    public partial interface INode
    {
        protected partial class Value<T>
        {
            /// <summary>
            /// The value as Other: as it is when it is one, otherwise converted (numbers, enums,
            /// strings in the invariant culture). A null value gives default.
            /// </summary>
            public Other Get<Other>()
            {
                if (_Value is Other same)
                    return same;
                if (_Value is null)
                    return default!;
                if (typeof(Other) == typeof(string))
                    return (Other)(object)System.Convert.ToString(_Value, CultureInfo.InvariantCulture)!;

                var target = Nullable.GetUnderlyingType(typeof(Other)) ?? typeof(Other);
                return (Other)(target.IsEnum
                    ? Enum.ToObject(target, _Value)
                    : System.Convert.ChangeType(_Value, target, CultureInfo.InvariantCulture));
            }

            /// <summary>
            /// False when the value is null or cannot be converted.
            /// </summary>
            public bool TryGet<Other>([NotNullWhen(true)] out Other value)
            {
                try
                {
                    value = Get<Other>();
                    return value is not null;
                }
                catch (Exception exception) when (exception is InvalidCastException or FormatException or OverflowException)
                {
                    value = default!;
                    return false;
                }
            }
        }

        protected internal partial class Container
        {
            /// <summary>
            /// The content as Other: the single value of an untyped container holding one; the
            /// values as an array when Other is an array of the children's type (an empty container
            /// declared with that type gives an empty array); the child values as object[]; or, as a
            /// string, the child values joined with ", ".
            /// </summary>
            public Other Get<Other>()
            {
                if (TryGetSingle<Other>(out var single))
                    return single;

                var type = typeof(Other);
                if (type.IsArray && type != typeof(object[]))
                {
                    var element = type.GetElementType()!;
                    if ((bool)Invoke(nameof(IsEmptyOf), element)! || (bool)Invoke(nameof(AllOf), element)!)
                        return (Other)Invoke(nameof(GetValues), element)!;
                    throw new InvalidCastException($"The container does not hold only {element.Name} values");
                }

                if (type == typeof(string))
                    return (Other)(object)string.Join(", ", this.Select(node => node.Get<string>()));

                return (Other)(object)GetObjects<Other>();

                object? Invoke(string name, Type element) =>
                    typeof(Container).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)!
                        .MakeGenericMethod(type, element)
                        .Invoke(this, null);
            }
        }
    }
}
