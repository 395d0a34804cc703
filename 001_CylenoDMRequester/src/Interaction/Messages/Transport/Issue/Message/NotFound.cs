/*
 * Defines a protobuf message whose single oneof, Type, holds one of three sub-messages (Class,
 * Instance or Method), and converts a received transport message into a logic-level reply of the
 * matching kind. Parsing enters through Parser or MergeFrom(CodedInputStream), which the library
 * routes into InternalMergeFrom. Writing goes from WriteTo into InternalWriteTo, and CalculateSize
 * must report the same byte count that InternalWriteTo produces. Every accessor reads and writes
 * the shared pair type_ and typeCase_, so at most one case is live at a time. Convert dispatches
 * on that case to the nested type's Convert, which builds its result from the transport message
 * passed in, not from the sub-message's own contents.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message {

  /// <summary>
  /// Wire fields 1, 2 and 3 map to Class, Instance and Method. Bytes for any other field number are
  /// kept in _unknownFields, so they survive a parse followed by a write.
  /// </summary>
  public sealed class NotFound : Nested, pb::IMessage<NotFound>, pb::IBufferMessage {
    /// <summary>
    /// A single parser is shared by all callers. Its factory lambda gives each parse a fresh
    /// NotFound, so parsed results never share state through the parser.
    /// </summary>
    private static readonly pb::MessageParser<NotFound> _parser = new pb::MessageParser<NotFound>(() => new NotFound());
    /// <summary>
    /// Holds wire data that this type does not declare. It stays null until such data is read or
    /// merged, and every method below checks for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<NotFound> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 selects this message from the file descriptor's top-level message list. The nested
      // types below index this descriptor's NestedTypes in turn, so these positions must follow
      // the message order in the schema.
      get { return IssueMessageReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public NotFound() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public NotFound(NotFound other) : this() {
      // Makes a deep copy of the live case only, so the copy never aliases the source's
      // sub-message. A source with TypeCase None leaves both oneof fields at their defaults.
      switch (other.TypeCase) {
        case TypeOneofCase.Class:
          Class = other.Class.Clone();
          break;
        case TypeOneofCase.Instance:
          Instance = other.Instance.Clone();
          break;
        case TypeOneofCase.Method:
          Method = other.Method.Clone();
          break;
      }

      // The copy also carries the source's unknown fields, so it writes out the same extra wire
      // data.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public NotFound Clone() {
      return new NotFound(this);
    }

    /// <summary>Field number for the "Class" field.</summary>
    public const int ClassFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Class Class {
      // Returns the shared slot only while Class is the live case; otherwise it returns null. A
      // null result therefore does not show whether nothing is set or another case is live; check
      // TypeCase to tell them apart.
      get { return typeCase_ == TypeOneofCase.Class ? (global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Class) type_ : null; }
      set {
        // Assigning a value replaces whatever case was live. Assigning null clears the whole
        // oneof, even when another case was live: with Instance live, Class = null leaves TypeCase
        // None and Instance returning null.
        type_ = value;
        typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.Class;
      }
    }

    /// <summary>Field number for the "Instance" field.</summary>
    public const int InstanceFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Instance Instance {
      get { return typeCase_ == TypeOneofCase.Instance ? (global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Instance) type_ : null; }
      set {
        // Same rule as for Class: a non-null value makes Instance live and drops any other case,
        // and null clears the oneof.
        type_ = value;
        typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.Instance;
      }
    }

    /// <summary>Field number for the "Method" field.</summary>
    public const int MethodFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Method Method {
      get { return typeCase_ == TypeOneofCase.Method ? (global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Method) type_ : null; }
      set {
        // Same rule again: a non-null Method becomes the live case, and null resets the oneof to
        // None.
        type_ = value;
        typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.Method;
      }
    }

    /// <summary>
    /// Single storage slot for whichever oneof member is live. The setters, ClearType and the parse
    /// path always change it together with typeCase_, which is what the casts in the getters rely
    /// on.
    /// </summary>
    private object type_;
    /// <summary>Enum of possible cases for the "Type" oneof.</summary>
    public enum TypeOneofCase {
      /// <summary>
      /// None is the value a new message starts with. The other values equal the wire field numbers
      /// of their members.
      /// </summary>
      None = 0,
      Class = 1,
      Instance = 2,
      Method = 3,
    }
    private TypeOneofCase typeCase_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public TypeOneofCase TypeCase {
      get { return typeCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearType() {
      // Resets both halves of the oneof together, so all three getters return null afterwards.
      typeCase_ = TypeOneofCase.None;
      type_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // An argument that is not a NotFound becomes null through the as cast and so compares
      // unequal.
      return Equals(other as NotFound);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(NotFound other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // A getter is null unless its case is live, and object.Equals treats two nulls as equal. Two
      // messages with different live cases therefore fail at the first pair where one side is
      // null. When the cases match, the sub-messages' own Equals decides.
      if (!object.Equals(Class, other.Class)) return false;
      if (!object.Equals(Instance, other.Instance)) return false;
      if (!object.Equals(Method, other.Method)) return false;
      if (TypeCase != other.TypeCase) return false;
      // Unknown fields take part in equality, so two messages with the same live case but
      // different extra wire data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the live member's hash and then the case number. With an empty
      // Method live, Method.GetHashCode() is 1, so hash goes 1 ^ 1 = 0, then 0 ^ 3 = 3.
      int hash = 1;
      if (typeCase_ == TypeOneofCase.Class) hash ^= Class.GetHashCode();
      if (typeCase_ == TypeOneofCase.Instance) hash ^= Instance.GetHashCode();
      if (typeCase_ == TypeOneofCase.Method) hash ^= Method.GetHashCode();
      // An empty Class gives 1 ^ 1 ^ 1 = 1, the same hash as a message with no case (1 ^ 0 = 1).
      // Equals still tells the two apart through the getters.
      hash ^= (int) typeCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON through the library's diagnostic formatter, for display and
      // logging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the library, which calls InternalWriteTo below through the
      // IBufferMessage path.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // At most one of these three branches runs, because typeCase_ has a single value. Tag 10 is
      // field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10. Fields 2 and 3 likewise
      // give 18 and 26.
      if (typeCase_ == TypeOneofCase.Class) {
        output.WriteRawTag(10);
        // Writes the sub-message's length prefix and then its body.
        output.WriteMessage(Class);
      }
      if (typeCase_ == TypeOneofCase.Instance) {
        output.WriteRawTag(18);
        output.WriteMessage(Instance);
      }
      if (typeCase_ == TypeOneofCase.Method) {
        output.WriteRawTag(26);
        output.WriteMessage(Method);
      }
      // Unknown fields are written after the known field, so data this type does not understand is
      // passed on rather than lost.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo exactly. Each branch adds 1 for the single-byte tag plus the
      // sub-message's length-prefixed size. With an empty Class live, ComputeMessageSize gives 1
      // (a zero length prefix and no body), so the total is 1 + 1 = 2.
      int size = 0;
      if (typeCase_ == TypeOneofCase.Class) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Class);
      }
      if (typeCase_ == TypeOneofCase.Instance) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Instance);
      }
      if (typeCase_ == TypeOneofCase.Method) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Method);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(NotFound other) {
      // A null source is ignored rather than treated as an error.
      if (other == null) {
        return;
      }
      // Only the source's live case is merged. A source with TypeCase None leaves this message's
      // oneof untouched and contributes only its unknown fields.
      switch (other.TypeCase) {
        case TypeOneofCase.Class:
          // The getter returns null both when nothing is set and when another case is live.
          // Merging a Class into a message that holds Instance therefore creates a new Class, and
          // the Instance is dropped. When Class is already live, the source is merged into the
          // existing object.
          if (Class == null) {
            Class = new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Class();
          }
          // Merges in place, so an existing Class keeps its identity and gains the source's
          // unknown fields.
          Class.MergeFrom(other.Class);
          break;
        case TypeOneofCase.Instance:
          if (Instance == null) {
            Instance = new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Instance();
          }
          Instance.MergeFrom(other.Instance);
          break;
        case TypeOneofCase.Method:
          if (Method == null) {
            Method = new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Method();
          }
          Method.MergeFrom(other.Method);
          break;
      }

      // UnknownFieldSet.MergeFrom returns the combined set, which is stored back because
      // _unknownFields may have started as null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to the library, which calls InternalMergeFrom below.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
      // sub-message, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any tag other than 10, 18 or 26 is stored as an unknown field rather than rejected.
          // This includes a known field number sent with a different wire type, such as tag 8 for
          // field 1 as a varint.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Builds the incoming sub-message in a new object. If Class is already live, its
            // contents are copied in first, so repeated Class fields in the input accumulate. If
            // another case is live, the new Class replaces it.
            global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Class subBuilder = new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Class();
            if (typeCase_ == TypeOneofCase.Class) {
              subBuilder.MergeFrom(Class);
            }
            // Reads the length prefix, then exactly that many bytes into subBuilder.
            input.ReadMessage(subBuilder);
            // Assigning through the setter switches the oneof to Class. When the input holds
            // several oneof fields, the last one read decides the case; for example, tags 10 then
            // 18 leave Instance live.
            Class = subBuilder;
            break;
          }
          case 18: {
            global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Instance subBuilder = new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Instance();
            if (typeCase_ == TypeOneofCase.Instance) {
              // Same merge-before-replace step as for Class, so repeated Instance fields
              // accumulate.
              subBuilder.MergeFrom(Instance);
            }
            input.ReadMessage(subBuilder);
            Instance = subBuilder;
            break;
          }
          case 26: {
            global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Method subBuilder = new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Types.Method();
            if (typeCase_ == TypeOneofCase.Method) {
              // Same pattern for field 3: an existing live Method is folded into the new object
              // before the read.
              subBuilder.MergeFrom(Method);
            }
            input.ReadMessage(subBuilder);
            Method = subBuilder;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Turns the transport message into its logic-level form by dispatching on the live case.
    /// message is passed unchanged to the nested Convert. With TypeCase None there is nothing to
    /// dispatch to, and a SwitchExpressionException carrying the case value is thrown.
    /// </summary>
    internal override global::Cyleno.DM.Requester.Interaction.Message Convert(global::Cyleno.DM.Requester.Interaction.Messages.Transport.Message message) {
      return TypeCase switch
                       {
                           TypeOneofCase.Class => Class.Convert(message),
                           TypeOneofCase.Instance => Instance.Convert(message),
                           TypeOneofCase.Method => Method.Convert(message),
                           _ => throw new global::System.Runtime.CompilerServices.
                                   SwitchExpressionException(this.TypeCase),
                       };
    }

    #region Nested types
    /// <summary>Container for nested types declared in the NotFound message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static class Types {
      /// <summary>
      /// Declares no fields of its own. Whatever arrives inside it on the wire is kept as unknown
      /// fields, and what it signals comes from which oneof case it occupies in NotFound.
      /// </summary>
      public sealed class Class : Nested, pb::IMessage<Class>, pb::IBufferMessage {
        private static readonly pb::MessageParser<Class> _parser = new pb::MessageParser<Class>(() => new Class());
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// Builds the result from the transport message alone, not from this object. It creates a
        /// logic-level NotFound.Class from message.Block.Issue.Message and passes it to
        /// MessageExtension.Reply together with message.Reply's On, Part and Total.
        /// </summary>
        internal override global::Cyleno.DM.Requester.Interaction.Message Convert(global::Cyleno.DM.Requester.Interaction.Messages.Transport.Message message) {
          return global::Cyleno.DM.Requester.Interaction.Messages.Logic.MessageExtension.Reply(new global::Cyleno.DM.Requester.Interaction.Messages.Logic.Issue.Message.NotFound.Class(message.Block.Issue.Message), message.Reply.On, message.Reply.Part, message.Reply.Total);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<Class> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Index 0 of the parent's nested types. Instance and Method use 1 and 2, so these
          // indices must follow the nested declaration order in the schema.
          get { return global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Class() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Class(Class other) : this() {
          // Unknown fields are the only state this type has, so copying them copies everything.
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Class Clone() {
          return new Class(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as Class);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(Class other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // With no declared fields, equality comes down to the unknown fields. Two new instances,
          // both with null sets, compare equal.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
          // An instance without unknown fields always hashes to 1.
          int hash = 1;
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Writes only unknown fields, so an empty Class writes zero bytes; the parent still
          // writes the tag and a zero length before it.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
          // Zero for an instance without unknown fields, matching what InternalWriteTo writes.
          int size = 0;
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(Class other) {
          if (other == null) {
            return;
          }
          // Merging only combines unknown fields, since no declared fields exist.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // Every tag becomes an unknown field, because this type declares none. The loop ends
          // when ReadTag returns 0.
          while ((tag = input.ReadTag()) != 0) {
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          }
        }
      }

      /// <summary>
      /// Carries no fields, like Class. It is distinguished only by occupying field 2 of the
      /// parent's oneof.
      /// </summary>
      public sealed class Instance : Nested, pb::IMessage<Instance>, pb::IBufferMessage {
        private static readonly pb::MessageParser<Instance> _parser = new pb::MessageParser<Instance>(() => new Instance());
        private pb::UnknownFieldSet _unknownFields;
        internal override global::Cyleno.DM.Requester.Interaction.Message Convert(global::Cyleno.DM.Requester.Interaction.Messages.Transport.Message message) {
          // Same construction as Class.Convert, except that it creates the logic-level
          // NotFound.Instance from message.Block.Issue.Message before handing it to
          // MessageExtension.Reply with message.Reply's On, Part and Total.
          return global::Cyleno.DM.Requester.Interaction.Messages.Logic.MessageExtension.Reply(new global::Cyleno.DM.Requester.Interaction.Messages.Logic.Issue.Message.NotFound.Instance(message.Block.Issue.Message), message.Reply.On, message.Reply.Part, message.Reply.Total);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<Instance> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Index 1 of the parent's nested types; it must stay in step with the schema's nested
          // message order.
          get { return global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Descriptor.NestedTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Instance() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Instance(Instance other) : this() {
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Instance Clone() {
          return new Instance(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as Instance);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(Instance other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Equality depends only on the unknown fields, so two instances read from empty payloads
          // are equal.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Writes only unknown fields, so an empty Instance writes nothing and its parent emits
          // only tag 18 and a zero length, 2 bytes in total.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(Instance other) {
          if (other == null) {
            return;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          // All incoming fields are treated as unknown and kept, so re-serialising passes them
          // through.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          }
        }
      }

      /// <summary>
      /// The third empty sub-message, occupying field 3 of the parent's oneof and encoded under tag
      /// 26 there.
      /// </summary>
      public sealed class Method : Nested, pb::IMessage<Method>, pb::IBufferMessage {
        private static readonly pb::MessageParser<Method> _parser = new pb::MessageParser<Method>(() => new Method());
        private pb::UnknownFieldSet _unknownFields;
        internal override global::Cyleno.DM.Requester.Interaction.Message Convert(global::Cyleno.DM.Requester.Interaction.Messages.Transport.Message message) {
          // Same construction as the other two Convert methods, producing a logic-level
          // NotFound.Method from message.Block.Issue.Message and passing message.Reply's On, Part
          // and Total to MessageExtension.Reply.
          return global::Cyleno.DM.Requester.Interaction.Messages.Logic.MessageExtension.Reply(new global::Cyleno.DM.Requester.Interaction.Messages.Logic.Issue.Message.NotFound.Method(message.Block.Issue.Message), message.Reply.On, message.Reply.Part, message.Reply.Total);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<Method> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Index 2 of the parent's nested types, matching Method's position after Class and
          // Instance in the schema.
          get { return global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message.NotFound.Descriptor.NestedTypes[2]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Method() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Method(Method other) : this() {
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Method Clone() {
          return new Method(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
          // Arguments of any other type, including the sibling Class and Instance types, become
          // null through the cast and compare unequal.
          return Equals(other as Method);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(Method other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
          // Starts at 1, so an instance without unknown fields hashes to 1, the same value an
          // empty Class or Instance gives.
          int hash = 1;
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
          // Zero when no unknown fields are held. The parent then adds 1 for tag 26 and 1 for the
          // zero length prefix.
          int size = 0;
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(Method other) {
          if (other == null) {
            return;
          }
          // Combines the source's unknown fields with this instance's own; a null source returned
          // early above.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          // As in the siblings, each field read is appended to the unknown set until ReadTag
          // returns 0.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          }
        }
      }

    }
    #endregion

  }

  #endregion Designer generated code
}
