/*
 * Defines a protobuf tree message in which each Node carries an integer id, an optional name and
 * either one typed scalar Value or a Container of child Nodes, and converts it to and from the
 * program's INode tree. Outgoing, Create walks an INode with the nested Builder, whose parser
 * callbacks keep a stack of open containers and fill it through the AppendValue and
 * AppendContainer helpers. Incoming, Convert hands the message to Wrapper, which rebuilds an INode
 * tree recursively, restoring nullability from the Nullable and Null flags and element types from
 * ValueType. The rest implements protobuf cloning, equality, sizing, writing and merge-parsing.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code
using Google.Protobuf.WellKnownTypes;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbi = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Cyleno.DM.Requester.Interaction.Messages.Transport {

  #region Messages
  /// <summary>
  ///Represents a node in a stream of parameters.
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class Node : pb::IMessage<Node>
      , pb::IBufferMessage // INTERNAL USE ONLY
  {
    #region Construction

    /// <summary>
    /// Builds a whole message tree by letting Builder walk the INode; the result is the first
    /// container Builder entered. If the walk reports no container, Root stays null. If it reports
    /// a value before any container is open, Builder's Peek on an empty stack throws
    /// InvalidOperationException, so a bare scalar cannot be turned into a Node this way.
    /// </summary>
    public static Node Create(INode node)
    {
      return new Builder(node).Root;
    }

    /// <summary>
    /// Makes a detached, unnamed container node that no parent holds yet. A given type must be a
    /// key of _Convertion: typeof(int) and typeof(int?) both record ValueType.Int, while a type
    /// missing from the table, such as decimal, makes the dictionary indexer throw
    /// KeyNotFoundException. A null type records ValueType.None, which Wrapper reads back as no
    /// element type.
    /// </summary>
    public static Node CreateContainer(int id, System.Type type = null)
    {
      return new Node
      {
        Id = id,
        Container = new Container
        {
          Type = type == null ? ValueType.None : _Convertion[type],
        },
      };
    }

    /// <summary>
    /// Same as the unnamed overload but also sets Name. The Name setter rejects null, so passing a
    /// null name throws ArgumentNullException instead of leaving the name unset; use the unnamed
    /// overload for that.
    /// </summary>
    public static Node CreateContainer(int id, string name, System.Type type = null)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Container = new Container
        {
          Type = type == null ? ValueType.None : _Convertion[type],
        },
      };
    }

    /// <summary>
    /// The non-nullable scalar overloads, like this one, never touch Value.Nullable or Value.Null.
    /// Wrapper tests Nullable first, so these nodes come back as the plain type, here short rather
    /// than short?.
    /// </summary>
    public static Node CreateValue(int id, short value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Short = value,
        },
      };
    }

    /// <summary>
    /// The name is stored on the Node, not inside Value, so it is serialized as field 2 of the node
    /// whatever scalar type the Value holds.
    /// </summary>
    public static Node CreateValue(int id, string name, short value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Short = value,
        },
      };
    }

    /// <summary>
    /// The nullable overloads always set Nullable and record in Null whether the input was null,
    /// storing the type's default as a placeholder in that case. For example, null gives
    /// Nullable=true, Null=true, Short=0, while 7 gives Nullable=true, Null=false, Short=7. Wrapper
    /// restores null from the Null flag, never from the placeholder, so a real 0 and a null stay
    /// distinct.
    /// </summary>
    public static Node CreateValue(int id, short? value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Short = value ?? default,
        },
      };
    }

    /// <summary>
    /// Named form of the nullable short overload: the same Nullable and Null pair is written, and
    /// Name is set as well.
    /// </summary>
    public static Node CreateValue(int id, string name, short? value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Short = value ?? default,
        },
      };
    }

    /// <summary>
    /// The int, float, double, bool, sbyte, byte, ushort, uint, long, ulong and char overloads
    /// below follow the same four forms (plain, named, nullable, named nullable) and differ only in
    /// which Value field receives the data.
    /// </summary>
    public static Node CreateValue(int id, int value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Int = value,
        },
      };
    }

    public static Node CreateValue(int id, string name, int value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Int = value,
        },
      };
    }

    public static Node CreateValue(int id, int? value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Int = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, string name, int? value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Int = value ?? default,
        },
      };
    }

    /// <summary>
    /// float is kept in its own Float field rather than being widened into Double, which lets
    /// Wrapper rebuild it as float and not as double.
    /// </summary>
    public static Node CreateValue(int id, float value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Float = value,
        },
      };
    }

    public static Node CreateValue(int id, string name, float value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Float = value,
        },
      };
    }

    /// <summary>
    /// A null float? stores 0 in Float; only the Null flag marks it as absent.
    /// </summary>
    public static Node CreateValue(int id, float? value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Float = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, string name, float? value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Float = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, double value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Double = value,
        },
      };
    }

    public static Node CreateValue(int id, string name, double value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Double = value,
        },
      };
    }

    public static Node CreateValue(int id, double? value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Double = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, string name, double? value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Double = value ?? default,
        },
      };
    }

    /// <summary>
    /// Strings have no separate non-nullable form: every string node is marked Nullable, and null
    /// becomes Null=true with String set to the empty string. An empty input therefore stays
    /// distinct from null on the receiving side, because Wrapper checks Null and passes String
    /// through otherwise.
    /// </summary>
    public static Node CreateValue(int id, string value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          String = value ?? string.Empty,
        },
      };
    }

    /// <summary>
    /// Named string variant: a null value still yields Null=true with an empty String, but a null
    /// name throws from the Name setter.
    /// </summary>
    public static Node CreateValue(int id, string name, string value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          String = value ?? string.Empty,
        },
      };
    }

    /// <summary>
    /// bool values go into Value.Bool; Wrapper rebuilds them when Value's case is Bool, reading the
    /// flag pair exactly as for the numeric types.
    /// </summary>
    public static Node CreateValue(int id, bool value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Bool = value,
        },
      };
    }

    public static Node CreateValue(int id, string name, bool value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Bool = value,
        },
      };
    }

    public static Node CreateValue(int id, bool? value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Bool = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, string name, bool? value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Bool = value ?? default,
        },
      };
    }

    /// <summary>
    /// The sbyte, byte, short, ushort and char overloads store values that Wrapper later narrows
    /// again with System.Convert. A received message whose field holds a number outside the target
    /// type's range therefore fails there with OverflowException.
    /// </summary>
    public static Node CreateValue(int id, sbyte value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          SByte = value,
        },
      };
    }

    public static Node CreateValue(int id, string name, sbyte value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          SByte = value,
        },
      };
    }

    public static Node CreateValue(int id, sbyte? value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          SByte = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, string name, sbyte? value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          SByte = value ?? default,
        },
      };
    }

    /// <summary>
    /// byte follows the same four forms; Wrapper narrows it back with Convert.ToByte.
    /// </summary>
    public static Node CreateValue(int id, byte value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Byte = value,
        },
      };
    }

    public static Node CreateValue(int id, string name, byte value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Byte = value,
        },
      };
    }

    public static Node CreateValue(int id, byte? value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Byte = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, string name, byte? value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Byte = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, ushort value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          UShort = value,
        },
      };
    }

    public static Node CreateValue(int id, string name, ushort value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          UShort = value,
        },
      };
    }

    public static Node CreateValue(int id, ushort? value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          UShort = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, string name, ushort? value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          UShort = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, uint value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          UInt = value,
        },
      };
    }

    public static Node CreateValue(int id, string name, uint value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          UInt = value,
        },
      };
    }

    public static Node CreateValue(int id, uint? value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          UInt = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, string name, uint? value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          UInt = value ?? default,
        },
      };
    }

    /// <summary>
    /// long and ulong are rebuilt by Wrapper without any narrowing step, unlike the byte and short
    /// families.
    /// </summary>
    public static Node CreateValue(int id, long value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Long = value,
        },
      };
    }

    public static Node CreateValue(int id, string name, long value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Long = value,
        },
      };
    }

    public static Node CreateValue(int id, long? value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Long = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, string name, long? value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Long = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, ulong value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          ULong = value,
        },
      };
    }

    public static Node CreateValue(int id, string name, ulong value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          ULong = value,
        },
      };
    }

    public static Node CreateValue(int id, ulong? value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          ULong = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, string name, ulong? value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          ULong = value ?? default,
        },
      };
    }

    /// <summary>
    /// TimeSpan is sent as a protobuf Duration through ToDuration. Wrapper turns it back with
    /// ToTimeSpan.
    /// </summary>
    public static Node CreateValue(int id, System.TimeSpan value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          TimeSpan = value.ToDuration(),
        },
      };
    }

    public static Node CreateValue(int id, string name, System.TimeSpan value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          TimeSpan = value.ToDuration(),
        },
      };
    }

    /// <summary>
    /// For null the placeholder is a zero Duration made from default(TimeSpan); only the Null flag
    /// separates it from a real zero-length span.
    /// </summary>
    public static Node CreateValue(int id, System.TimeSpan? value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          TimeSpan = (value ?? default).ToDuration(),
        },
      };
    }

    public static Node CreateValue(int id, string name, System.TimeSpan? value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          TimeSpan = (value ?? default).ToDuration(),
        },
      };
    }

    /// <summary>
    /// ToTimestamp accepts only a DateTime whose Kind is Utc and throws ArgumentException for Local
    /// or Unspecified values. Callers of the plain DateTime overloads must therefore pass UTC
    /// values.
    /// </summary>
    public static Node CreateValue(int id, System.DateTime value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          DateTime = value.ToTimestamp(),
        },
      };
    }

    public static Node CreateValue(int id, string name, System.DateTime value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          DateTime = value.ToTimestamp(),
        },
      };
    }

    /// <summary>
    /// The nullable DateTime overloads first force Kind to Utc with SpecifyKind. This relabels the
    /// value without shifting its clock time, so a Local or Unspecified input is sent as if it
    /// already were UTC. Null becomes default(DateTime) marked Utc as the placeholder, and the Null
    /// flag carries the absence.
    /// </summary>
    public static Node CreateValue(int id, System.DateTime? value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          DateTime = System.DateTime.SpecifyKind(value ?? default, System.DateTimeKind.Utc).ToTimestamp(),
        },
      };
    }

    public static Node CreateValue(int id, string name, System.DateTime? value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          DateTime = System.DateTime.SpecifyKind(value ?? default, System.DateTimeKind.Utc).ToTimestamp(),
        },
      };
    }

    /// <summary>
    /// char is stored in Value.Char and narrowed back with Convert.ToChar in Wrapper.
    /// </summary>
    public static Node CreateValue(int id, char value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Char = value,
        },
      };
    }

    public static Node CreateValue(int id, string name, char value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Char = value,
        },
      };
    }

    public static Node CreateValue(int id, char? value)
    {
      return new Node
      {
        Id = id,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Char = value ?? default,
        },
      };
    }

    public static Node CreateValue(int id, string name, char? value)
    {
      return new Node
      {
        Id = id,
        Name = name,
        Value = new Value
        {
          Null = value == null,
          Nullable = true,
          Char = value ?? default,
        },
      };
    }

    /// <summary>
    /// Forwards to the Type overload with no element type. The named argument type: selects
    /// AppendContainer(int, Type) rather than this method, so the call does not recurse into
    /// itself.
    /// </summary>
    public Node AppendContainer(int id) => this.AppendContainer(id, type: null);

    /// <summary>
    /// Creates the child through CreateContainer, adds it to this node's Items and returns the
    /// child so the caller, usually Builder, can fill it next. This node must currently hold a
    /// Container: otherwise the Container getter returns null and the Items access throws
    /// NullReferenceException.
    /// </summary>
    public Node AppendContainer(int id, System.Type type = null)
    {
      var temp = CreateContainer(
        id: id,
        type: type
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    /// <summary>
    /// Named form with no element type, forwarding to the three-argument overload below.
    /// </summary>
    public Node AppendContainer(int id, string name) => this.AppendContainer(id, name, null);

    /// <summary>
    /// The returned child is what Builder pushes as the new innermost open container, so later
    /// values land inside it.
    /// </summary>
    public Node AppendContainer(int id, string name, System.Type type = null)
    {
      var temp = CreateContainer(
        id: id,
        name: name,
        type: type
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    /// <summary>
    /// Each AppendValue overload builds a detached node with the matching CreateValue overload,
    /// adds it to this container's Items in call order and returns the new child. Ids are stored as
    /// given; siblings are not checked for duplicate ids or names.
    /// </summary>
    public Node AppendValue(int id, short value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, short value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    /// <summary>
    /// Nullable appenders carry the Nullable and Null flags from CreateValue unchanged, so a null
    /// argument still adds a child node rather than skipping it.
    /// </summary>
    public Node AppendValue(int id, short? value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, short? value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, int value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, int value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, int? value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, int? value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, float value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, float value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, float? value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, float? value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, double value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, double value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, double? value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, double? value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    /// <summary>
    /// A null string appends a child with Null=true and an empty String, so the slot is still kept
    /// in the container.
    /// </summary>
    public Node AppendValue(int id, string value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, string value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, bool value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, bool value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, bool? value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, bool? value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    /// <summary>
    /// Like all appenders, this one requires that the current node hold a Container.
    /// </summary>
    public Node AppendValue(int id, sbyte value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, sbyte value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, sbyte? value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, sbyte? value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, byte value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, byte value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, byte? value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, byte? value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, ushort value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, ushort value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, ushort? value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, ushort? value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, uint value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, uint value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, uint? value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, uint? value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    /// <summary>
    /// long values are appended unchanged.
    /// </summary>
    public Node AppendValue(int id, long value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, long value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, long? value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, long? value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, ulong value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, ulong value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, ulong? value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, ulong? value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    /// <summary>
    /// TimeSpan appenders rely on CreateValue's ToDuration conversion and add nothing of their own.
    /// </summary>
    public Node AppendValue(int id, System.TimeSpan value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, System.TimeSpan value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, System.TimeSpan? value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, System.TimeSpan? value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    /// <summary>
    /// The DateTime appenders inherit CreateValue's rules: the plain forms throw for non-UTC kinds,
    /// while the nullable forms relabel any kind as UTC.
    /// </summary>
    public Node AppendValue(int id, System.DateTime value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, System.DateTime value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, System.DateTime? value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, System.DateTime? value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    /// <summary>
    /// char appenders store the character through CreateValue like the other scalar types.
    /// </summary>
    public Node AppendValue(int id, char value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, char value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, char? value)
    {
      var temp = CreateValue(
        id: id,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }

    public Node AppendValue(int id, string name, char? value)
    {
      var temp = CreateValue(
        id: id,
        name: name,
        value: value
      );

      this.Container.Items.Add(temp);

      return temp;
    }
    #endregion

    /// <summary>
    /// Returns null for a node with neither Value nor Container set. Otherwise the Wrapper
    /// constructor rebuilds the whole INode subtree right away, so a malformed child, such as a
    /// Value whose own case is None, throws NotSupportedException during this call rather than
    /// later.
    /// </summary>
    public INode Convert()
    {
      if (TypeCase == TypeOneofCase.None)
      {
        return null;
      }

      return new Wrapper(this);
    }

    /// <summary>
    /// Holds wire fields this message does not define, so they are written back and compared; null
    /// means none were read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Node> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbi::MessageDescriptor Descriptor {
      // The descriptor is the first message type listed in NodeReflection's file descriptor.
      get { return global::Cyleno.DM.Requester.Interaction.Messages.Transport.NodeReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbi::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Node() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Node(Node other) : this() {
      id_ = other.id_;
      name_ = other.name_;
      // Only the active oneof member is cloned; assigning it through the property also sets
      // typeCase_.
      switch (other.TypeCase) {
        case TypeOneofCase.Value:
          Value = other.Value.Clone();
          break;
        case TypeOneofCase.Container:
          Container = other.Container.Clone();
          break;
      }

      // Unknown fields are cloned too, so a copy serializes exactly like its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Node Clone() {
      return new Node(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Zero is the default and is never written, so an explicit id of 0 is indistinguishable from
    /// no id after a round trip, and MergeFrom never copies it.
    /// </summary>
    private int id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    /// <summary>
    /// name has presence: null means unset, which HasName reports, while an empty string counts as
    /// set and is serialized.
    /// </summary>
    private string name_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      // Reads fall back to the empty string, so callers never see null even when HasName is false.
      get { return name_ ?? ""; }
      set {
        // Null is rejected with ArgumentNullException; ClearName is the way to unset the field.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "name" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasName {
      get { return name_ != null; }
    }
    /// <summary>Clears the value of the "name" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearName() {
      name_ = null;
    }

    /// <summary>Field number for the "value" field.</summary>
    public const int ValueFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Value Value {
      // Value and Container share the type_ slot, and this getter returns null unless the stored
      // case is Value. Reading the other member after a switch therefore yields null rather than a
      // stale object.
      get { return typeCase_ == TypeOneofCase.Value ? (Value) type_ : null; }
      set {
        // Assigning replaces whichever member was stored, and assigning null clears the oneof to
        // None.
        type_ = value;
        typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.Value;
      }
    }

    /// <summary>Field number for the "container" field.</summary>
    public const int ContainerFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Container Container {
      get { return typeCase_ == TypeOneofCase.Container ? (Container) type_ : null; }
      set {
        type_ = value;
        typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.Container;
      }
    }

    /// <summary>
    /// Holds either a Value or a Container; typeCase_ records which, and the property getters cast
    /// by that case.
    /// </summary>
    private object type_;
    /// <summary>Enum of possible cases for the "type" oneof.</summary>
    public enum TypeOneofCase {
      None = 0,
      /// <summary>
      /// The case numbers equal the field numbers of value (3) and container (4).
      /// </summary>
      Value = 3,
      Container = 4,
    }
    private TypeOneofCase typeCase_ = TypeOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TypeOneofCase TypeCase {
      get { return typeCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearType() {
      // Clearing resets both the case and the stored object, so neither property returns the old
      // member afterwards.
      typeCase_ = TypeOneofCase.None;
      type_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Node);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Node other) {
      // Null never equals a node, and the same reference always does, before any field is
      // compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      // Name compares through the getter, so an unset name and an empty one compare equal here.
      if (Name != other.Name) return false;
      // object.Equals defers to each member's own Equals; for the member that is not set both
      // sides read null and pass.
      if (!object.Equals(Value, other.Value)) return false;
      if (!object.Equals(Container, other.Container)) return false;
      if (TypeCase != other.TypeCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each present field's hash, then the oneof case number.
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (HasName) hash ^= Name.GetHashCode();
      if (typeCase_ == TypeOneofCase.Value) hash ^= Value.GetHashCode();
      if (typeCase_ == TypeOneofCase.Container) hash ^= Container.GetHashCode();
      hash ^= (int) typeCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for diagnostics.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls InternalWriteTo below through IBufferMessage.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the field number shifted left three bits plus the wire type: 8 is field 1 as a
      // varint (1<<3|0), 18 is field 2 length-delimited (2<<3|2), and 26 and 34 are fields 3 and 4
      // length-delimited. Fields are written in number order, and an id of 0, an unset name or an
      // empty oneof is skipped.
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (HasName) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (typeCase_ == TypeOneofCase.Value) {
        output.WriteRawTag(26);
        output.WriteMessage(Value);
      }
      if (typeCase_ == TypeOneofCase.Container) {
        output.WriteRawTag(34);
        output.WriteMessage(Container);
      }
      // Unknown fields go last, so data this type does not define survives a read and rewrite.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must agree byte for byte with InternalWriteTo. Example: Id=5 and Name="ab" give 1+1 for
      // the tag and varint, plus 1 for the tag and 1+2 for the length and text, so 6 in total. A
      // negative id costs a 10-byte varint because int32 is sign-extended.
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (HasName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      // A nested message costs its tag byte plus what ComputeMessageSize returns: a length prefix
      // and the child's own size, computed recursively down the tree.
      if (typeCase_ == TypeOneofCase.Value) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Value);
      }
      if (typeCase_ == TypeOneofCase.Container) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Container);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Node other) {
      // Merging null is a no-op. Otherwise a nonzero id and a set name overwrite, and the oneof
      // member is merged into an existing member of the same kind. An id of 0 in other never
      // clears this id.
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.HasName) {
        Name = other.Name;
      }
      // If this holds a Container and other holds a Value, the Value getter returns null here. A
      // fresh Value is created, and assigning it discards the Container. A Value merged onto an
      // existing Value goes through Value.MergeFrom, which combines the two.
      switch (other.TypeCase) {
        case TypeOneofCase.Value:
          if (Value == null) {
            Value = new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Value();
          }
          Value.MergeFrom(other.Value);
          break;
        case TypeOneofCase.Container:
          if (Container == null) {
            Container = new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Container();
          }
          Container.MergeFrom(other.Container);
          break;
      }
      // Unknown fields from both sides are combined instead of replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parses into this instance, adding to its current fields rather than resetting them;
      // InternalMergeFrom does the decoding.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of input. Tags not listed below are kept in
      // _unknownFields instead of failing the parse.
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A repeated id or name tag overwrites the earlier value, so the last one read wins.
          case 8: {
            Id = input.ReadInt32();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 26: {
            // When the oneof already holds a Value, the existing one is copied into subBuilder
            // first, so two value fields in one message are merged instead of the later one
            // replacing the earlier. If the oneof held a Container, it is dropped when subBuilder
            // is assigned.
            global::Cyleno.DM.Requester.Interaction.Messages.Transport.Value subBuilder = new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Value();
            if (typeCase_ == TypeOneofCase.Value) {
              subBuilder.MergeFrom(Value);
            }
            input.ReadMessage(subBuilder);
            Value = subBuilder;
            break;
          }
          case 34: {
            // Mirrors the Value case: a second container field merges into the first through
            // Container.MergeFrom, and a Container read after a Value replaces that Value.
            global::Cyleno.DM.Requester.Interaction.Messages.Transport.Container subBuilder = new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Container();
            if (typeCase_ == TypeOneofCase.Container) {
              subBuilder.MergeFrom(Container);
            }
            input.ReadMessage(subBuilder);
            Container = subBuilder;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Maps CLR types to the wire ValueType for container element types. Each nullable type shares
    /// its underlying type's entry, so nullability is not kept: CreateContainer(1, typeof(long?))
    /// records Long, and Wrapper rebuilds typeof(long). string has a single entry because it is a
    /// reference type.
    /// </summary>
    private static readonly scg::Dictionary<System.Type, ValueType> _Convertion = new scg::Dictionary<System.Type, ValueType>
    {
      { typeof(double), ValueType.Double },
      { typeof(double?), ValueType.Double },
      { typeof(float), ValueType.Float },
      { typeof(float?), ValueType.Float },
      { typeof(int), ValueType.Int },
      { typeof(int?), ValueType.Int },
      { typeof(long), ValueType.Long },
      { typeof(long?), ValueType.Long },
      { typeof(uint), ValueType.UInt },
      { typeof(uint?), ValueType.UInt },
      { typeof(ulong), ValueType.ULong },
      { typeof(ulong?), ValueType.ULong },
      { typeof(bool), ValueType.Bool },
      { typeof(bool?), ValueType.Bool },
      { typeof(string), ValueType.String },
      { typeof(short), ValueType.Short },
      { typeof(short?), ValueType.Short },
      { typeof(ushort), ValueType.UShort },
      { typeof(ushort?), ValueType.UShort },
      { typeof(sbyte), ValueType.SByte },
      { typeof(sbyte?), ValueType.SByte },
      { typeof(byte), ValueType.Byte },
      { typeof(byte?), ValueType.Byte },
      { typeof(char), ValueType.Char },
      { typeof(char?), ValueType.Char },
      { typeof(System.DateTime), ValueType.DateTime },
      { typeof(System.DateTime?), ValueType.DateTime },
      { typeof(System.TimeSpan), ValueType.TimeSpan },
      { typeof(System.TimeSpan?), ValueType.TimeSpan },
    };

    /// <summary>
    /// Factory used by Parser; each parse gets a new empty Node.
    /// </summary>
    private static readonly pb::MessageParser<Node> _parser = new pb::MessageParser<Node>(() => new Node());

    /// <summary>
    /// Adapts a received Node to INode: the constructor builds the complete INode tree from the
    /// message and passes it to INode.Wrapper's constructor.
    /// </summary>
    private class Wrapper : INode.Wrapper
    {
      public Wrapper(Node source) : base(Build(source)) { }

      private static INode Build(Node source)
      {
        // A root that holds a Value becomes a standalone value node with no parent. Its id is
        // fixed at 0 and the node's name, empty when unset, becomes its Label.
        if (source.TypeCase == Node.TypeOneofCase.Value)
        {
          switch (source.Value.TypeCase)
          {
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Double:
              // Each arm picks one of three outcomes: Nullable and Null give an empty T?, Nullable
              // alone gives T? holding the stored value, and otherwise the plain T is used. For
              // example, Nullable=true, Null=false, Double=2.5 yields a double? of 2.5.
              return source.Value.Nullable ? source.Value.Null ? CreateValue<double?>(source.Name, default(double?)) : CreateValue<double?>(source.Name, source.Value.Double) : CreateValue<double>(source.Name, source.Value.Double);
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Float:
              return source.Value.Nullable ? source.Value.Null ? CreateValue<float?>(source.Name, default(float?)) : CreateValue<float?>(source.Name, source.Value.Float) : CreateValue<float>(source.Name, source.Value.Float);
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Int:
              return source.Value.Nullable ? source.Value.Null ? CreateValue<int?>(source.Name, default(int?)) : CreateValue<int?>(source.Name, source.Value.Int) : CreateValue<int>(source.Name, source.Value.Int);
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Long:
              return source.Value.Nullable ? source.Value.Null ? CreateValue<long?>(source.Name, default(long?)) : CreateValue<long?>(source.Name, source.Value.Long) : CreateValue<long>(source.Name, source.Value.Long);
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.UInt:
              return source.Value.Nullable ? source.Value.Null ? CreateValue<uint?>(source.Name, default(uint?)) : CreateValue<uint?>(source.Name, source.Value.UInt) : CreateValue<uint>(source.Name, source.Value.UInt);
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.ULong:
              return source.Value.Nullable ? source.Value.Null ? CreateValue<ulong?>(source.Name, default(ulong?)) : CreateValue<ulong?>(source.Name, source.Value.ULong) : CreateValue<ulong>(source.Name, source.Value.ULong);
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Bool:
              return source.Value.Nullable ? source.Value.Null ? CreateValue<bool?>(source.Name, default(bool?)) : CreateValue<bool?>(source.Name, source.Value.Bool) : CreateValue<bool>(source.Name, source.Value.Bool);
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.String:
              // Every branch builds a string node; the flags only decide whether null or the
              // stored text is passed, so a string without the Nullable flag still keeps its text.
              return source.Value.Nullable ? source.Value.Null ? CreateValue<string>(source.Name, default(string)) : CreateValue<string>(source.Name, source.Value.String) : CreateValue<string>(source.Name, source.Value.String);
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Short:
              // Short is narrowed with Convert.ToInt16, which throws OverflowException if the
              // stored number lies outside short's range. The UShort, SByte, Byte and Char arms
              // below narrow the same way.
              return source.Value.Nullable ? source.Value.Null ? CreateValue<short?>(source.Name, default(short?)) : CreateValue<short?>(source.Name, System.Convert.ToInt16(source.Value.Short)) : CreateValue<short>(source.Name, System.Convert.ToInt16(source.Value.Short));
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.UShort:
              return source.Value.Nullable ? source.Value.Null ? CreateValue<ushort?>(source.Name, default(ushort?)) : CreateValue<ushort?>(source.Name, System.Convert.ToUInt16(source.Value.UShort)) : CreateValue<ushort>(source.Name, System.Convert.ToUInt16(source.Value.UShort));
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.SByte:
              return source.Value.Nullable ? source.Value.Null ? CreateValue<sbyte?>(source.Name, default(sbyte?)) : CreateValue<sbyte?>(source.Name, System.Convert.ToSByte(source.Value.SByte)) : CreateValue<sbyte>(source.Name, System.Convert.ToSByte(source.Value.SByte));
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Byte:
              return source.Value.Nullable ? source.Value.Null ? CreateValue<byte?>(source.Name, default(byte?)) : CreateValue<byte?>(source.Name, System.Convert.ToByte(source.Value.Byte)) : CreateValue<byte>(source.Name, System.Convert.ToByte(source.Value.Byte));
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.DateTime:
              // ToDateTime returns a DateTime with Kind Utc, so every received timestamp comes
              // back as UTC.
              return source.Value.Nullable ? source.Value.Null ? CreateValue<System.DateTime?>(source.Name, default(System.DateTime?)) : CreateValue<System.DateTime?>(source.Name, source.Value.DateTime.ToDateTime()) : CreateValue<System.DateTime>(source.Name, source.Value.DateTime.ToDateTime());
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.TimeSpan:
              return source.Value.Nullable ? source.Value.Null ? CreateValue<System.TimeSpan?>(source.Name, default(System.TimeSpan?)) : CreateValue<System.TimeSpan?>(source.Name, source.Value.TimeSpan.ToTimeSpan()) : CreateValue<System.TimeSpan>(source.Name, source.Value.TimeSpan.ToTimeSpan());
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Char:
              return source.Value.Nullable ? source.Value.Null ? CreateValue<char?>(source.Name, default(char?)) : CreateValue<char?>(source.Name, System.Convert.ToChar(source.Value.Char)) : CreateValue<char>(source.Name, System.Convert.ToChar(source.Value.Char));
            // A Value whose case is None, such as an empty Value message, or any unlisted case is
            // rejected with NotSupportedException.
            case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.None:
            default:
              throw new System.NotSupportedException();
          }
        }

        // Otherwise the root holds a container. Its ValueType becomes a CLR element type, and
        // unrecognized enum numbers fall back to no element type rather than failing. This switch
        // yields the same mapping as GetType below.
        System.Type valueType;
        switch (source.Container.Type)
        {
          case ValueType.None: valueType = null; break;
          case ValueType.Double: valueType = typeof(double); break;
          case ValueType.Float: valueType = typeof(float); break;
          case ValueType.Int: valueType = typeof(int); break;
          case ValueType.Long: valueType = typeof(long); break;
          case ValueType.UInt: valueType = typeof(uint); break;
          case ValueType.ULong: valueType = typeof(ulong); break;
          case ValueType.Bool: valueType = typeof(bool); break;
          case ValueType.String: valueType = typeof(string); break;
          case ValueType.Short: valueType = typeof(short); break;
          case ValueType.UShort: valueType = typeof(ushort); break;
          case ValueType.SByte: valueType = typeof(sbyte); break;
          case ValueType.Byte: valueType = typeof(byte); break;
          case ValueType.Char: valueType = typeof(char); break;
          case ValueType.DateTime: valueType = typeof(System.DateTime); break;
          case ValueType.TimeSpan: valueType = typeof(System.TimeSpan); break;
          default: valueType = null; break;
        }

        // CreateRoot gets the name, empty when unset, and the element type only when one was
        // found.
        var container = (valueType == null) ? INode.CreateRoot(source.Name) : INode.CreateRoot(source.Name, valueType);

        // Children are added in message order. Traverse attaches each one to its parent itself, so
        // its return value is not needed here.
        foreach (var item in source.Container.Items)
        {
          Traverse(container, item);
        }

        return container;
      }

      /// <summary>
      /// Recreates one child under parent and returns the new INode. Values become leaves, and
      /// containers recurse through their own Items, so the depth of the message sets the recursion
      /// depth. The Node's id is not passed on to the INode tree.
      /// </summary>
      private static INode Traverse(INode.Container parent, Node source)
      {
        if (source.TypeCase == Node.TypeOneofCase.Value)
        {
           // HasName picks between the named and unnamed AppendValue overloads, so an unset name
           // stays unset in the INode instead of becoming an empty string. Build, by contrast,
           // always passes Name for the root.
           if (source.HasName)
           {
            switch (source.Value.TypeCase)
            {
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Double:
                // Same three-way flag logic as in Build, with the value appended to parent under
                // its name.
                return source.Value.Nullable ? source.Value.Null ? CreateValue<double?>(parent, source.Name, default(double?)) : CreateValue<double?>(parent, source.Name, source.Value.Double) : CreateValue<double>(parent, source.Name, source.Value.Double);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Float:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<float?>(parent, source.Name, default(float?)) : CreateValue<float?>(parent, source.Name, source.Value.Float) : CreateValue<float>(parent, source.Name, source.Value.Float);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Int:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<int?>(parent, source.Name, default(int?)) : CreateValue<int?>(parent, source.Name, source.Value.Int) : CreateValue<int>(parent, source.Name, source.Value.Int);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Long:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<long?>(parent, source.Name, default(long?)) : CreateValue<long?>(parent, source.Name, source.Value.Long) : CreateValue<long>(parent, source.Name, source.Value.Long);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.UInt:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<uint?>(parent, source.Name, default(uint?)) : CreateValue<uint?>(parent, source.Name, source.Value.UInt) : CreateValue<uint>(parent, source.Name, source.Value.UInt);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.ULong:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<ulong?>(parent, source.Name, default(ulong?)) : CreateValue<ulong?>(parent, source.Name, source.Value.ULong) : CreateValue<ulong>(parent, source.Name, source.Value.ULong);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Bool:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<bool?>(parent, source.Name, default(bool?)) : CreateValue<bool?>(parent, source.Name, source.Value.Bool) : CreateValue<bool>(parent, source.Name, source.Value.Bool);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.String:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<string>(parent, source.Name, default(string)) : CreateValue<string>(parent, source.Name, source.Value.String) : CreateValue<string>(parent, source.Name, source.Value.String);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Short:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<short?>(parent, source.Name, default(short?)) : CreateValue<short?>(parent, source.Name, System.Convert.ToInt16(source.Value.Short)) : CreateValue<short>(parent, source.Name, System.Convert.ToInt16(source.Value.Short));
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.UShort:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<ushort?>(parent, source.Name, default(ushort?)) : CreateValue<ushort?>(parent, source.Name, System.Convert.ToUInt16(source.Value.UShort)) : CreateValue<ushort>(parent, source.Name, System.Convert.ToUInt16(source.Value.UShort));
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.SByte:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<sbyte?>(parent, source.Name, default(sbyte?)) : CreateValue<sbyte?>(parent, source.Name, System.Convert.ToSByte(source.Value.SByte)) : CreateValue<sbyte>(parent, source.Name, System.Convert.ToSByte(source.Value.SByte));
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Byte:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<byte?>(parent, source.Name, default(byte?)) : CreateValue<byte?>(parent, source.Name, System.Convert.ToByte(source.Value.Byte)) : CreateValue<byte>(parent, source.Name, System.Convert.ToByte(source.Value.Byte));
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.DateTime:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<System.DateTime?>(parent, source.Name, default(System.DateTime?)) : CreateValue<System.DateTime?>(parent, source.Name, source.Value.DateTime.ToDateTime()) : CreateValue<System.DateTime>(parent, source.Name, source.Value.DateTime.ToDateTime());
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.TimeSpan:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<System.TimeSpan?>(parent, source.Name, default(System.TimeSpan?)) : CreateValue<System.TimeSpan?>(parent, source.Name, source.Value.TimeSpan.ToTimeSpan()) : CreateValue<System.TimeSpan>(parent, source.Name, source.Value.TimeSpan.ToTimeSpan());
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Char:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<char?>(parent, source.Name, default(char?)) : CreateValue<char?>(parent, source.Name, System.Convert.ToChar(source.Value.Char)) : CreateValue<char>(parent, source.Name, System.Convert.ToChar(source.Value.Char));
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.None:
              default: throw new System.NotSupportedException();
            }
          }
          else
          {
            // Unnamed branch: the same type table, appending through the parent-only overload.
            switch (source.Value.TypeCase)
            {
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Double:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<double?>(parent, default(double?)) : CreateValue<double?>(parent, source.Value.Double) : CreateValue<double>(parent, source.Value.Double);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Float:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<float?>(parent, default(float?)) : CreateValue<float?>(parent, source.Value.Float) : CreateValue<float>(parent, source.Value.Float);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Int:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<int?>(parent, default(int?)) : CreateValue<int?>(parent, source.Value.Int) : CreateValue<int>(parent, source.Value.Int);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Long:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<long?>(parent, default(long?)) : CreateValue<long?>(parent, source.Value.Long) : CreateValue<long>(parent, source.Value.Long);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.UInt:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<uint?>(parent, default(uint?)) : CreateValue<uint?>(parent, source.Value.UInt) : CreateValue<uint>(parent, source.Value.UInt);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.ULong:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<ulong?>(parent, default(ulong?)) : CreateValue<ulong?>(parent, source.Value.ULong) : CreateValue<ulong>(parent, source.Value.ULong);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Bool:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<bool?>(parent, default(bool?)) : CreateValue<bool?>(parent, source.Value.Bool) : CreateValue<bool>(parent, source.Value.Bool);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.String:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<string>(parent, default(string)) : CreateValue<string>(parent, source.Value.String) : CreateValue<string>(parent, source.Value.String);
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Short:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<short?>(parent, default(short?)) : CreateValue<short?>(parent, System.Convert.ToInt16(source.Value.Short)) : CreateValue<short>(parent, System.Convert.ToInt16(source.Value.Short));
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.UShort:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<ushort?>(parent, default(ushort?)) : CreateValue<ushort?>(parent, System.Convert.ToUInt16(source.Value.UShort)) : CreateValue<ushort>(parent, System.Convert.ToUInt16(source.Value.UShort));
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.SByte:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<sbyte?>(parent, default(sbyte?)) : CreateValue<sbyte?>(parent, System.Convert.ToSByte(source.Value.SByte)) : CreateValue<sbyte>(parent, System.Convert.ToSByte(source.Value.SByte));
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Byte:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<byte?>(parent, default(byte?)) : CreateValue<byte?>(parent, System.Convert.ToByte(source.Value.Byte)) : CreateValue<byte>(parent, System.Convert.ToByte(source.Value.Byte));
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.DateTime:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<System.DateTime?>(parent, default(System.DateTime?)) : CreateValue<System.DateTime?>(parent, source.Value.DateTime.ToDateTime()) : CreateValue<System.DateTime>(parent, source.Value.DateTime.ToDateTime());
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.TimeSpan:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<System.TimeSpan?>(parent, default(System.TimeSpan?)) : CreateValue<System.TimeSpan?>(parent, source.Value.TimeSpan.ToTimeSpan()) : CreateValue<System.TimeSpan>(parent, source.Value.TimeSpan.ToTimeSpan());
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.Char:
                return source.Value.Nullable ? source.Value.Null ? CreateValue<char?>(parent, default(char?)) : CreateValue<char?>(parent, System.Convert.ToChar(source.Value.Char)) : CreateValue<char>(parent, System.Convert.ToChar(source.Value.Char));
              case Cyleno.DM.Requester.Interaction.Messages.Transport.Value.TypeOneofCase.None:
              // An empty or unknown Value case aborts the whole conversion with
              // NotSupportedException.
              default: throw new System.NotSupportedException();
            }
          }
        }

        // A nested container is appended with or without a name, and with the element type from
        // GetType, which is null for None. The returned container becomes the parent for its own
        // Items.
        var container = source.HasName ? parent.AppendContainer(source.Name, GetType(source.Container.Type)) : parent.AppendContainer(GetType(source.Container.Type));

        foreach (var item in source.Container.Items)
        {
          Traverse(container, item);
        }

        return container;
      }

      /// <summary>
      /// Turns a wire ValueType back into a CLR type. Nullable entries of _Convertion collapse to
      /// their underlying type, and None or an unknown value gives null.
      /// </summary>
      private static System.Type GetType(ValueType type)
      {
        switch (type)
        {
          case ValueType.None: return null;
          case ValueType.Double: return typeof(double);
          case ValueType.Float: return typeof(float);
          case ValueType.Int: return typeof(int);
          case ValueType.Long: return typeof(long);
          case ValueType.UInt: return typeof(uint);
          case ValueType.ULong: return typeof(ulong);
          case ValueType.Bool: return typeof(bool);
          case ValueType.String: return typeof(string);
          case ValueType.Short: return typeof(short);
          case ValueType.UShort: return typeof(ushort);
          case ValueType.SByte: return typeof(sbyte);
          case ValueType.Byte: return typeof(byte);
          case ValueType.Char: return typeof(char);
          case ValueType.DateTime: return typeof(System.DateTime);
          case ValueType.TimeSpan: return typeof(System.TimeSpan);
          default: return null;
        }
      }

      /// <summary>
      /// Appends a named value to container and returns the node that AppendValue produced; T is
      /// fixed by the caller's arm, so the matching AppendValue overload is chosen at compile time.
      /// </summary>
      private static INode CreateValue<T>(INode.Container container, string name, T value)
      {
        return container.AppendValue(name, value);
      }

      /// <summary>
      /// Unnamed counterpart: appends the value to container without a label.
      /// </summary>
      private static INode CreateValue<T>(INode.Container container, T value)
      {
        return container.AppendValue(value);
      }

      /// <summary>
      /// Builds an unparented value node for a root-level Value, with id 0 and the name stored as
      /// Label.
      /// </summary>
      internal static INode CreateValue<T>(string name, T value)
      {
        return new INode.Value<T>(0, value)
        {
          Label = name
        };
      }
    }

    /// <summary>
    /// Receives INode.Parser's callbacks while walking an INode and mirrors them into Node
    /// messages. _Stack holds the open containers, innermost on top, and _Root keeps the first one
    /// after everything has been popped.
    /// </summary>
    private class Builder : INode.Parser
    {
      /// <summary>
      /// Set once, by the first EnterContainer; later containers are appended below the top of the
      /// stack instead.
      /// </summary>
      private Node _Root;

      /// <summary>
      /// Open containers in nesting order; the top is where values and new containers are appended.
      /// </summary>
      private readonly global::System.Collections.Generic.Stack<Node> _Stack = new global::System.Collections.Generic.Stack<Node>();

      public Builder(INode node)
      {
        // Parsing runs entirely within the constructor, so Root is final once construction
        // returns.
        Parse(node, 0, 0, 1);
      }

      public Node Root { get { return _Root; } }

      protected override void EnterContainer(int level, int id, int count)
      {
        // The first call creates the root and pushes it; later calls append a child to the
        // innermost open container and push that child. Example: enter A, enter B, leave, enter C
        // gives root A with children B then C. level and count are ignored; nesting comes only
        // from the stack.
        _Stack.Push((_Root != null) ? _Stack.Peek().AppendContainer(id) : _Root = CreateContainer(id));
      }

      protected override void EnterContainer(int level, int id, int count, System.Type type = null)
      {
        // A type missing from _Convertion throws KeyNotFoundException from CreateContainer, which
        // stops the walk.
        _Stack.Push((_Root != null) ? _Stack.Peek().AppendContainer(id, type) : _Root = CreateContainer(id, type));
      }

      protected override void EnterContainer(int level, int id, int count, string name)
      {
        // Named container; a null name throws from the Name setter.
        _Stack.Push((_Root != null) ? _Stack.Peek().AppendContainer(id, name) : _Root = CreateContainer(id, name));
      }

      protected override void EnterContainer(int level, int id, int count, string name, System.Type type)
      {
        _Stack.Push((_Root != null) ? _Stack.Peek().AppendContainer(id, name, type) : _Root = CreateContainer(id, name, type));
      }

      /// <summary>
      /// Each value callback appends a leaf to the innermost open container and pushes nothing. A
      /// value reported while no container is open makes Peek throw InvalidOperationException.
      /// </summary>
      protected override void Value(int level, int id, int count, short value) { _Stack.Peek().AppendValue(id, value); }
      /// <summary>
      /// The callbacks take the value before the name while AppendValue takes the name first, so
      /// the arguments are swapped here and in every named callback below.
      /// </summary>
      protected override void Value(int level, int id, int count, short value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, short? value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, short? value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, int value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, int value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, int? value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, int? value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, float value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, float value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, float? value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, float? value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, double value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, double value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, double? value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, double? value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      /// <summary>
      /// A null string is kept as a child with Null set, not dropped.
      /// </summary>
      protected override void Value(int level, int id, int count, string value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, string value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, bool value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, bool value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, bool? value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, bool? value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, sbyte value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, sbyte value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, sbyte? value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, sbyte? value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, byte value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, byte value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, byte? value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, byte? value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, ushort value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, ushort value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, ushort? value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, ushort? value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, uint value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, uint value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, uint? value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, uint? value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, long value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, long value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, long? value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, long? value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, ulong value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, ulong value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, ulong? value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, ulong? value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, System.TimeSpan value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, System.TimeSpan value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, System.TimeSpan? value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, System.TimeSpan? value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      /// <summary>
      /// DateTime callbacks inherit CreateValue's rule: a plain DateTime must have Kind Utc or
      /// ToTimestamp throws.
      /// </summary>
      protected override void Value(int level, int id, int count, System.DateTime value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, System.DateTime value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, System.DateTime? value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, System.DateTime? value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, char value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, char value, string name) { _Stack.Peek().AppendValue(id, name, value); }
      protected override void Value(int level, int id, int count, char? value) { _Stack.Peek().AppendValue(id, value); }
      protected override void Value(int level, int id, int count, char? value, string name) { _Stack.Peek().AppendValue(id, name, value); }

      protected override void LeaveContainer()
      {
        // Pops the container opened by the matching EnterContainer. Once the outermost one is
        // popped the stack is empty, but _Root still holds the finished tree.
        _Stack.Pop();
      }
    }
  }
  #endregion

}

#endregion Designer generated code
