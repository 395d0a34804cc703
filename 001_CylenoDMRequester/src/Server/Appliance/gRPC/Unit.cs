/*
 * Turns a protobuf message into a tree of nodes under one named root container. The constructor
 * creates the root, then Build walks the message's top-level fields in field-number order, keeps
 * those allowed by the select list, and passes each one to Process. Process reads the field value
 * and calls AppendUnit. AppendUnit switches on the protobuf field type: scalars become typed
 * values, repeated fields become typed child containers, and Timestamp, Duration, StringValue and
 * Empty map to .NET values. Other messages become nested containers by recursing through Process
 * for each subfield. Every node-interface member except TryGetType delegates to the root.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using pelrinor;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Viscera;
using Container = Cyleno.DM.Requester.Interaction.INode.Container;

namespace Cyleno.DM.Requester.Server.Appliance.gRPC;

internal class Unit : global::Cyleno.DM.Requester.Unit
{
    /// <summary>
    /// Created once in the constructor before Build runs; every node that AppendUnit writes ends up
    /// beneath it, and the overrides below read from it.
    /// </summary>
    private readonly Container _Root;

    private void Build(IMessage source, string[]? selectList, bool isCall, bool raw)
    {
        foreach (var field in source.Descriptor.Fields.InFieldNumberOrder())
        {
            // A field is kept only when the select list is null, empty or names it
            // (case-insensitive); with a list, every field it does not name is dropped.
            if (selectList == null || selectList.Length == 0 || selectList.Contains(field.Name, StringComparer.OrdinalIgnoreCase))
            {
                // In a call result the field named "result" is stored as ReturnValue; a null alias
                // makes Process fall back to the field's PropertyName.
                Process(_Root, source, field, raw, isCall && field.Name == "result" ? nameof(ISubjectRequestDM.ReturnValue) : null);
            }
        }
    }

    /// <summary>
    /// Returns null when there is no source message. A RepeatedField is turned into a plain array
    /// of exactly Count elements, so the type tests in AppendUnit (ByteString[], Timestamp[],
    /// Duration[]) can match. For example, a backing array of length 8 holding 3 items yields a
    /// 3-element array. If the private field is not found, the RepeatedField itself is returned.
    /// </summary>
    private static object? GetValue(FieldDescriptor field, IMessage? source)
    {
        object? value = source != null ? field.Accessor.GetValue(source) : null;
        var type = value?.GetType();
        if (type != null && type.Name.StartsWithOrdinal("RepeatedField") && type.Namespace.EqualsOrdinal("Google.Protobuf.Collections"))
        {
            // Reads the collection's private backing array by reflection, since its length can
            // exceed the number of stored items.
            FieldInfo? rFieldInfo = type.GetField("array", BindingFlags.NonPublic | BindingFlags.Instance);
            if (rFieldInfo != null)
            {
                var array = (Array)rFieldInfo.GetValue(value)!;
                int eCount = ((ICollection)value).Count;
                // The new array has the backing array's element type, or object if none is
                // reported, and its length is the collection's Count.
                var eArray = Array.CreateInstance(array.GetType().GetElementType() ?? typeof(object), eCount);
                // Math.Min keeps the copy inside both arrays if the backing array is ever shorter
                // than Count.
                Array.Copy(array, eArray, Math.Min(array.Length, eArray.Length));
                value = eArray;
            }
        }
        return value;
    }

    /// <summary>
    /// Appends one field value to the container, under name or unnamed when name is null. When
    /// isArray is set, objValue is an enumerable that is expanded into a child container. When raw
    /// is set, Timestamp and Duration values also get a sibling string entry named "raw." plus the
    /// name. Some branches convert the value and re-enter this method so that a later branch does
    /// the writing.
    /// </summary>
    private static void AppendUnit([DisallowNull] Container container, FieldDescriptor field, bool raw, bool isArray, string? name, object? objValue)
    {
        switch (field.FieldType)
        {
            // The signed 32-bit wire variants all share the int path; the cases below group the
            // other integer encodings the same way by width and sign.
            case FieldType.Int32:
            case FieldType.SInt32:
            case FieldType.SFixed32:
            {
                AppendStructValue<int>();
                break;
            }

            case FieldType.UInt32:
            case FieldType.Fixed32:
            {
                AppendStructValue<uint>();
                break;
            }

            case FieldType.Int64:
            case FieldType.SInt64:
            case FieldType.SFixed64:
            {
                AppendStructValue<long>();
                break;
            }

            case FieldType.UInt64:
            case FieldType.Fixed64:
            {
                AppendStructValue<ulong>();
                break;
            }

            case FieldType.Double:
            {
                AppendStructValue<double>();
                break;
            }

            case FieldType.Float:
            {
                AppendStructValue<float>();
                break;
            }

            case FieldType.Bool:
            {
                AppendStructValue<bool>();
                break;
            }

            case FieldType.String:
            {
                AppendClassValue<string>();
                break;
            }

            case FieldType.Bytes:
            {
                // A repeated bytes field becomes a container with one byte-array child per
                // element. Each child re-enters with isArray true, so it is written as a byte
                // container.
                if (objValue is ByteString[] fxa)
                {
                    var asContainer = AppendEmptyContainer();
                    foreach (var item in fxa)
                    {
                        AppendUnit(asContainer, field, raw, isArray: true, name: null, objValue: item.ToByteArray());
                    }
                }
                else if (objValue is ByteString fxbyts)
                {
                    // A single ByteString becomes a byte[] and re-enters with isArray true, so
                    // AppendStructValue<byte> writes it as a byte container under the same name.
                    AppendUnit(container, field, raw, true, name, fxbyts.ToByteArray());
                }
                else if (objValue is byte[] or null)
                {
                    // A null value of a non-repeated field is written as a null byte? value; a
                    // byte[] is written by AppendStructValue<byte>.
                    AppendStructValue<byte>();
                }
                else
                    throw new NotSupportedException();

                break;
            }

            case FieldType.Message:
            {
                // A StringValue wrapper field, or a value that is already a string or string
                // array, takes the string path.
                if (field.MessageType.ClrType == typeof(StringValue) || objValue is string or string[])
                {
                    AppendClassValue<string>();
                }
                else if (objValue is Timestamp[] fxta)
                {
                    // Repeated Timestamps become DateTime[] and re-enter, so the DateTime branch
                    // below writes them.
                    AppendUnit(container, field, raw, isArray, name, fxta.Select(x => x.ToDateTime()).ToArray());
                }
                else if (objValue is Timestamp ftxu)
                {
                    // A single Timestamp becomes a container holding a Utc DateTime and a null
                    // Offset. The raw string is added to the parent container, beside that
                    // container, not inside it.
                    var asContainer = name != null ? container.AppendContainer(name) : container.AppendContainer();
                    asContainer.AppendValue("Utc", ftxu.ToDateTime());
                    asContainer.AppendValue<TimeSpan?>("Offset", null);
                    if (raw)
                    {
                        container.AppendValue("raw." + name, ftxu.ToString());
                    }
                }
                else if (objValue is DateTime or DateTime[])
                {
                    AppendStructValue<DateTime>();
                }
                else if (objValue is Duration[] fxtda)
                {
                    // Repeated Durations become TimeSpan[] and re-enter, so the TimeSpan branch
                    // writes them.
                    AppendUnit(container, field, raw, isArray, name, fxtda.Select(x => x.ToTimeSpan()).ToArray());
                }
                else if (objValue is Duration dtxa)
                {
                    // A single Duration becomes a TimeSpan, written by the TimeSpan branch.
                    AppendUnit(container, field, raw, isArray, name, dtxa.ToTimeSpan());
                    if (raw)
                    {
                        container.AppendValue("raw." + name, dtxa.ToString());
                    }
                }
                else if (objValue is TimeSpan or TimeSpan[])
                {
                    AppendStructValue<TimeSpan>();
                }
                else if (objValue == null || objValue is Empty)
                {
                    // A missing message or an Empty message still produces a container, with no
                    // children.
                    AppendEmptyContainer();
                }
                else if (isArray)
                {
                    // Repeated messages give one unnamed child per element. Each child re-enters
                    // with isArray false, so it goes through the subfield walk below.
                    var asContainer = AppendEmptyContainer();
                    var asEnumerable = (objValue as IEnumerable)!;
                    foreach (var item in asEnumerable)
                    {
                        AppendUnit(asContainer, field, raw, isArray: false, name: null, objValue: item);
                    }
                }
                else
                {
                    // A single message normally gets its own child container, created on the first
                    // subfield. When IsFlatten holds, its subfields are appended straight into the
                    // current container under the aliases from ConsistentAlias.
                    Container? container1 = null;
                    var fxflat = IsFlatten(field, name);
                    foreach (var subfield in field.MessageType.Fields.InFieldNumberOrder())
                    {
                        if (!fxflat && container1 == null)
                            container1 = AppendEmptyContainer();

                        string? fxmyalias = ConsistentAlias(field, name, subfield);
                        Process(container1 ?? container, objValue as IMessage, subfield, raw, fxmyalias);
                    }
                    // When the message type has no fields, no container is created, so the message
                    // object itself is stored as a value.
                    if (container1 == null && !fxflat)
                        AppendObjectValue(objValue);
                }
                break;
            }

            default:
                throw new NotSupportedException();
        }
        return;

        // Has four outcomes. A repeated value fills a typed container, casting each item to T. A
        // single value is written as T. A null repeated value gives an empty typed container. A
        // null single value is written as a null T?. The casts require the boxed items to already
        // be of type T, which the field-type switch above ensures.
        void AppendStructValue<T>() where T : struct
        {
            if (isArray && objValue != null)
            {
                var asContainer = name != null ? container.AppendContainer<T>(name) : container.AppendContainer<T>();
                foreach (var item in (IEnumerable)objValue)
                {
                    asContainer.AppendValue<T>((T)item);
                }
            }
            else if (objValue != null)
            {
                if (name == null)
                    container.AppendValue<T>((T)objValue);
                else
                    container.AppendValue<T>(name, (T)objValue);
            }
            else
            {
                if (isArray)
                    if (name == null)
                        container.AppendContainer<T>();
                    else
                        container.AppendContainer<T>(name);
                else
                if (name == null)
                    container.AppendValue<T?>(null);
                else
                    container.AppendValue<T?>(name, null);
            }
        }
        // Mirrors AppendStructValue for reference types, so the same four outcomes apply to
        // strings.
        void AppendClassValue<T>() where T : class
        {
            if (isArray && objValue != null)
            {
                var asContainer = name != null ? container.AppendContainer<T>(name) : container.AppendContainer<T>();
                foreach (var item in (IEnumerable)objValue)
                {
                    asContainer.AppendValue<T>((T)item);
                }
            }
            else if (objValue != null)
            {
                if (name == null)
                    container.AppendValue<T>((T)objValue);
                else
                    container.AppendValue<T>(name, (T)objValue);
            }
            else
            {
                if (isArray)
                    if (name == null)
                        container.AppendContainer<T>();
                    else
                        container.AppendContainer<T>(name);
                else
                    if (name == null)
                    container.AppendValue<T?>(null);
                else
                    container.AppendValue<T?>(name, null);
            }
        }

        // The parameter shadows the outer objValue, so the caller chooses what object is stored.
        void AppendObjectValue(object? objValue)
        {
            if (name == null)
                container.AppendValue(objValue);
            else
                container.AppendValue(name, objValue);
        }

        // Creates a child container, named when name is not null, and returns it so that callers
        // can fill it.
        Container AppendEmptyContainer()
        {
            return name == null ? container.AppendContainer() : container.AppendContainer(name);
        }
    }

    /// <summary>
    /// Uses the alias when one is given, otherwise the field's PropertyName. Whether the field is
    /// repeated decides how AppendUnit treats the value.
    /// </summary>
    private static void Process(Container container, IMessage? source, FieldDescriptor field, bool raw, string? frm_a_alias)
    {
        var alias = frm_a_alias ?? field.PropertyName;
        object? value = GetValue(field, source);
        bool isArray = field.IsRepeated;
        AppendUnit(container, field, raw, isArray, alias, value);
    }

    ///<summary>Returns true when a subfield value should be flatten into the parent object.</summary>
    private static bool IsFlatten(FieldDescriptor field, string? name)
    {
        // Two cases are flattened: a field whose resolved name equals nameof(Run.Key), and any
        // field whose message type is Platform.
        if (name == nameof(Run.Key))
            return true;
        if (field.MessageType.ClrType == typeof(Platform))
            return true;
        return false;
    }

    /// <summary>
    /// For Platform fields only, the PlatformType subfield takes the parent's name and PlatformId
    /// takes the name plus "Id". For example, a field named "Host" yields the siblings "Host" and
    /// "HostId". Every other subfield gets null and so keeps its PropertyName.
    /// </summary>
    private static string? ConsistentAlias(FieldDescriptor field, string? name, FieldDescriptor subfield)
    {
        string? frm_my_result = null;
        if (field.MessageType.ClrType == typeof(Platform))
        {
            if (subfield.PropertyName == nameof(Platform.PlatformType))
                frm_my_result = name;
            else
            if (subfield.PropertyName == nameof(Platform.PlatformId))
                frm_my_result = name + "Id";
        }

        return frm_my_result;
    }

    private Unit(string name)
    {
        // The root must exist before Build appends anything to it.
        _Root = INode.CreateRoot(name);
    }

    public Unit(string name, IMessage source, string[]? selectList, bool isCall, bool raw = false) : this(name)
    {
        // The raw parameter defaults to false, so the extra "raw." string entries appear only when
        // raw is requested.
        Build(source, selectList, isCall, raw);
    }

    /// <summary>
    /// These members expose the root container as the unit itself.
    /// </summary>
    public override int Id => _Root.Id;
    public override string Name => _Root.Name;
    public override bool Contains(INode.Token id) => _Root.Contains(id);
    public override int Count => _Root.Count;
    public override INode this[INode.Token id] => _Root[id];
    public override object Get() => _Root.Get();
    public override T Get<T>() => _Root.Get<T>();
    public override bool TryGet<T>([NotNullWhen(true)] out T? value) where T : default => _Root.TryGet(out value);
    public override bool TryGetName([NotNullWhen(true)] out string? name) => _Root.TryGetName(out name);
    public override bool Is<T>([NotNullWhen(true)] out INode<T>? node) => _Root.Is(out node);
    public override INode<T> As<T>() => _Root.As<T>();
    public override bool TryGetType([NotNullWhen(true)] out System.Type? type)
    {
        System.Type? tType = null;
        type = null;
        return tType != null;
    }
    public override IEnumerator<INode> GetEnumerator() => _Root.GetEnumerator();
}
