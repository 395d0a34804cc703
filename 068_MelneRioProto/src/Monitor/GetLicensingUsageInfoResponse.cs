/*
 * Holds a licensing-usage reply as three nested protocol buffer messages: an optional UsageStat
 * with three double totals and a list of Item entries, where each Item carries a PlatformId
 * message, four int32 values and two doubles. Each class writes through WriteTo, which goes to
 * WriteRawMessage and then InternalWriteTo, and nested messages are written the same way. Each
 * class reads through Parser or MergeFrom(CodedInputStream), which goes to ReadRawMessage and then
 * the InternalMergeFrom tag loop. Zero and null fields are left off the wire. Tags the loops do
 * not recognise are kept in _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace MelneRio.Proto.Monitor {

  #region Messages
  /// <summary>
  /// Top-level reply message whose only declared field is Usage, field number 1; everything else it
  /// holds is unrecognised wire data kept in _unknownFields.
  /// </summary>
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class GetLicensingUsageInfoResponse : pb::IMessage<GetLicensingUsageInfoResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser for the type; its factory lambda gives each parse a new empty instance to
    /// merge the input into, so parses do not share state.
    /// </summary>
    private static readonly pb::MessageParser<GetLicensingUsageInfoResponse> _parser = new pb::MessageParser<GetLicensingUsageInfoResponse>(() => new GetLicensingUsageInfoResponse());
    /// <summary>
    /// Stays null until InternalMergeFrom meets a tag it has no case for, or MergeFrom brings in
    /// another message's unknown fields; equality, hashing, sizing and writing all include it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<GetLicensingUsageInfoResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this message's descriptor by its position in LicenseReflection's message list, so
      // the index has to match the order of messages in that descriptor or reflection will
      // describe the wrong type.
      get { return global::MelneRio.Proto.Monitor.LicenseReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit IMessage member returns the same static descriptor, so code that only holds
      // an IMessage sees the same metadata as code that uses the class directly.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetLicensingUsageInfoResponse() {
    }
    /// <summary>
    /// The copy constructor makes a deep copy: a changed Usage on the copy does not reach the
    /// original.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetLicensingUsageInfoResponse(GetLicensingUsageInfoResponse other) : this() {
      // A null Usage stays null, so the copy also has the field absent rather than an empty
      // UsageStat.
      usage_ = other.usage_ != null ? other.usage_.Clone() : null;
      // Unknown fields are cloned as well, so a copy writes the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetLicensingUsageInfoResponse Clone() {
      // Clone has no logic of its own and relies on the copy constructor for deep copying.
      return new GetLicensingUsageInfoResponse(this);
    }

    /// <summary>Field number for the "Usage" field.</summary>
    public const int UsageFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent. InternalWriteTo, CalculateSize and GetHashCode all skip it
    /// in that case.
    /// </summary>
    private global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Types.UsageStat usage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Types.UsageStat Usage {
      // Returns null when the field is absent. Nothing creates an empty UsageStat on read, so
      // callers must check before they touch its members.
      get { return usage_; }
      set {
        // The setter takes null, which clears the field. It does not copy the value, so the caller
        // and this message share the same UsageStat afterwards.
        usage_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The `as` cast turns an object of any other type into null, which the typed overload below
      // answers with false.
      return Equals(other as GetLicensingUsageInfoResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetLicensingUsageInfoResponse other) {
      // Null is never equal to an instance, so a.Equals(null) returns false and does not throw.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Comparing an object with itself returns at once without walking the fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals counts two nulls as equal and one null as unequal; when both are set it uses
      // UsageStat.Equals, which compares by value.
      if (!object.Equals(Usage, other.Usage)) return false;
      // Two replies that match on Usage but carry different unrecognised data are still unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only the parts that are present. An absent Usage adds
      // nothing, so an empty reply hashes to 1 unless it holds unknown fields.
      int hash = 1;
      if (usage_ != null) hash ^= Usage.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging; it is not a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to WriteRawMessage, which calls InternalWriteTo below with a WriteContext
      // over the same output.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // When Usage is null nothing is written, so an empty reply with no unknown fields serializes
      // to zero bytes.
      if (usage_ != null) {
        // Tag 10 is field 1 shifted left three bits and ORed with wire type 2 (length-delimited):
        // (1<<3)|2 = 10.
        output.WriteRawTag(10);
        // WriteMessage writes the nested message's length as a varint and then its body.
        output.WriteMessage(Usage);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after the known field, so bytes read in are passed on when
        // the message is written out again.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // This sum has to match the bytes InternalWriteTo writes, because callers use it to size
      // buffers. For example, a Usage with only TotalInst = 5 has an inner size of 9,
      // ComputeMessageSize adds 1 length byte to make 10, and the tag byte brings the total to 11.
      int size = 0;
      if (usage_ != null) {
        // The leading 1 is the single byte of tag 10; ComputeMessageSize already counts the length
        // prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Usage);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetLicensingUsageInfoResponse other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Usage merges field by field instead of being replaced. An empty UsageStat is created first
      // if ours is absent, and an absent Usage in other leaves ours as it is.
      if (other.usage_ != null) {
        if (usage_ == null) {
          Usage = new global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Types.UsageStat();
        }
        Usage.MergeFrom(other.Usage);
      }
      // Unknown fields from both messages are combined rather than one set replacing the other.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads into this existing instance, so fields already set stay unless the input overwrites
      // them; repeated fields are appended to.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the message or stream, which ends the loop; any other
      // value is a tag with the field number and wire type together.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag with no case, including a known field number sent with a different wire
            // type, is stored whole in _unknownFields instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Tag 10 is field 1, length-delimited, the Usage message.
          case 10: {
            // If Usage is already set, ReadMessage merges into it, so when field 1 appears twice
            // in the input the two parts are combined instead of the second replacing the first.
            if (usage_ == null) {
              Usage = new global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Types.UsageStat();
            }
            input.ReadMessage(Usage);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the GetLicensingUsageInfoResponse message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static class Types {
      /// <summary>
      /// Usage summary with three double totals, TotalInst, UsedInst and NewInst, and the Stat list
      /// of Item entries, fields 1 to 4.
      /// </summary>
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
      public sealed class UsageStat : pb::IMessage<UsageStat>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Shared parser whose factory gives each parse a new empty UsageStat.
        /// </summary>
        private static readonly pb::MessageParser<UsageStat> _parser = new pb::MessageParser<UsageStat>(() => new UsageStat());
        /// <summary>
        /// Kept and re-emitted in the same way as the parent message's unknown fields.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<UsageStat> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // The descriptor is the first nested type of the parent's descriptor, so its position
          // there has to stay first.
          get { return global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public UsageStat() {
        }
        /// <summary>
        /// Copies the three doubles as values and deep-copies the Item list, so the copy can be
        /// changed without affecting the source.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public UsageStat(UsageStat other) : this() {
          totalInst_ = other.totalInst_;
          usedInst_ = other.usedInst_;
          newInst_ = other.newInst_;
          // stat_ is never null, so Clone is called without a null check; the cloned list holds
          // cloned Items, not the source's objects.
          stat_ = other.stat_.Clone();
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public UsageStat Clone() {
          // Clone relies on the copy constructor for deep copying.
          return new UsageStat(this);
        }

        /// <summary>Field number for the "TotalInst" field.</summary>
        public const int TotalInstFieldNumber = 1;
        /// <summary>
        /// 0 is the default and counts as absent: it is neither written nor hashed, and it does not
        /// overwrite a value during MergeFrom.
        /// </summary>
        private double totalInst_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public double TotalInst {
          get { return totalInst_; }
          set {
            totalInst_ = value;
          }
        }

        /// <summary>Field number for the "UsedInst" field.</summary>
        public const int UsedInstFieldNumber = 2;
        private double usedInst_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public double UsedInst {
          get { return usedInst_; }
          set {
            usedInst_ = value;
          }
        }

        /// <summary>Field number for the "NewInst" field.</summary>
        public const int NewInstFieldNumber = 3;
        private double newInst_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public double NewInst {
          get { return newInst_; }
          set {
            newInst_ = value;
          }
        }

        /// <summary>Field number for the "Stat" field.</summary>
        public const int StatFieldNumber = 4;
        /// <summary>
        /// The codec is built once with tag 34, which is field 4, length-delimited: (4&lt;&lt;3)|2
        /// = 34. It writes each element behind that tag and reads each one with Item.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Types.UsageStat.Types.Item> _repeated_stat_codec
            = pb::FieldCodec.ForMessage(34, global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Types.UsageStat.Types.Item.Parser);
        /// <summary>
        /// Readonly and created when the object is built, so Stat is never null; an empty list
        /// means no entries.
        /// </summary>
        private readonly pbc::RepeatedField<global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Types.UsageStat.Types.Item> stat_ = new pbc::RepeatedField<global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Types.UsageStat.Types.Item>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public pbc::RepeatedField<global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Types.UsageStat.Types.Item> Stat {
          // There is no setter; callers change the list in place with Add, Remove or Clear instead
          // of assigning a new one.
          get { return stat_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as UsageStat);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(UsageStat other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Doubles are compared by their bit patterns, not with ==, so two NaN values with the
          // same bits count as equal, while 0.0 and -0.0 count as different.
          if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TotalInst, other.TotalInst)) return false;
          if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(UsedInst, other.UsedInst)) return false;
          if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(NewInst, other.NewInst)) return false;
          // The lists must have the same length and equal Items in the same order.
          if(!stat_.Equals(other.stat_)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          // Zero totals add nothing to the hash; each nonzero one XORs in its bitwise hash.
          if (TotalInst != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TotalInst);
          if (UsedInst != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(UsedInst);
          if (NewInst != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(NewInst);
          // The list is hashed whether or not it is empty, because stat_ is never null.
          hash ^= stat_.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // A zero total is not written, but NaN is, because NaN != 0D is true.
          if (TotalInst != 0D) {
            // Tag 9 is field 1 with wire type 1 (fixed 64-bit): (1<<3)|1 = 9. Tags 17 and 25 below
            // come from fields 2 and 3 the same way.
            output.WriteRawTag(9);
            output.WriteDouble(TotalInst);
          }
          if (UsedInst != 0D) {
            output.WriteRawTag(17);
            output.WriteDouble(UsedInst);
          }
          if (NewInst != 0D) {
            output.WriteRawTag(25);
            output.WriteDouble(NewInst);
          }
          // Each Item is written as tag 34, its length and its body, one after another in list
          // order; an empty list writes nothing.
          stat_.WriteTo(ref output, _repeated_stat_codec);
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
          // Each nonzero double costs one tag byte plus a fixed 8 bytes whatever its value, so
          // with all three totals set and no Items the size is 27.
          int size = 0;
          if (TotalInst != 0D) {
            size += 1 + 8;
          }
          if (UsedInst != 0D) {
            size += 1 + 8;
          }
          if (NewInst != 0D) {
            size += 1 + 8;
          }
          // The codec sizes each Item with its tag and length prefix, matching what stat_.WriteTo
          // writes.
          size += stat_.CalculateSize(_repeated_stat_codec);
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(UsageStat other) {
          // Merging from null is a no-op.
          if (other == null) {
            return;
          }
          // A zero total in other never clears a nonzero total here; only nonzero values
          // overwrite.
          if (other.TotalInst != 0D) {
            TotalInst = other.TotalInst;
          }
          if (other.UsedInst != 0D) {
            UsedInst = other.UsedInst;
          }
          if (other.NewInst != 0D) {
            NewInst = other.NewInst;
          }
          // Items are appended, not replaced or matched up: merging a UsageStat with 2 Items into
          // one with 3 leaves 5.
          stat_.Add(other.stat_);
          // Unknown fields from both sides are combined.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // Reads into this instance, so earlier field values may be overwritten and Items are
          // appended to the list.
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // The loop runs until ReadTag returns 0 at the end of this message's bytes.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              // When a scalar field repeats in the input, each read overwrites the one before, so
              // the last value wins.
              case 9: {
                TotalInst = input.ReadDouble();
                break;
              }
              case 17: {
                UsedInst = input.ReadDouble();
                break;
              }
              case 25: {
                NewInst = input.ReadDouble();
                break;
              }
              // Each occurrence of tag 34 adds one parsed Item to the end of stat_, keeping input
              // order.
              case 34: {
                stat_.AddEntriesFrom(ref input, _repeated_stat_codec);
                break;
              }
            }
          }
        }

        #region Nested types
        /// <summary>Container for nested types declared in the UsageStat message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static class Types {
          /// <summary>
          /// One entry per platform, holding a PlatformId message, the int32 values PlatformType,
          /// Platform, UsedObj and NewObj, and the doubles UsedInst and NewInst, fields 1 to 7.
          /// </summary>
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
          public sealed class Item : pb::IMessage<Item>
              , pb::IBufferMessage
          {
            /// <summary>
            /// Shared parser that gives each parse a new empty Item.
            /// </summary>
            private static readonly pb::MessageParser<Item> _parser = new pb::MessageParser<Item>(() => new Item());
            private pb::UnknownFieldSet _unknownFields;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public static pb::MessageParser<Item> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public static pbr::MessageDescriptor Descriptor {
              // First nested type of UsageStat's descriptor.
              get { return global::MelneRio.Proto.Monitor.GetLicensingUsageInfoResponse.Types.UsageStat.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public Item() {
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public Item(Item other) : this() {
              // PlatformId is cloned when present and otherwise stays null; the other six fields
              // are value types and are copied directly.
              platformId_ = other.platformId_ != null ? other.platformId_.Clone() : null;
              platformType_ = other.platformType_;
              platform_ = other.platform_;
              usedObj_ = other.usedObj_;
              newObj_ = other.newObj_;
              usedInst_ = other.usedInst_;
              newInst_ = other.newInst_;
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public Item Clone() {
              return new Item(this);
            }

            /// <summary>Field number for the "PlatformId" field.</summary>
            public const int PlatformIdFieldNumber = 1;
            /// <summary>
            /// Null means absent; the field is then skipped in writing, sizing and hashing.
            /// </summary>
            private global::MelneRio.Proto.Monitor.Guid platformId_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public global::MelneRio.Proto.Monitor.Guid PlatformId {
              get { return platformId_; }
              set {
                platformId_ = value;
              }
            }

            /// <summary>Field number for the "PlatformType" field.</summary>
            public const int PlatformTypeFieldNumber = 2;
            /// <summary>
            /// The int32 fields treat 0 as absent, the same way the doubles do.
            /// </summary>
            private int platformType_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public int PlatformType {
              get { return platformType_; }
              set {
                platformType_ = value;
              }
            }

            /// <summary>Field number for the "Platform" field.</summary>
            public const int PlatformFieldNumber = 3;
            private int platform_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public int Platform {
              get { return platform_; }
              set {
                platform_ = value;
              }
            }

            /// <summary>Field number for the "UsedObj" field.</summary>
            public const int UsedObjFieldNumber = 4;
            private int usedObj_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public int UsedObj {
              get { return usedObj_; }
              set {
                usedObj_ = value;
              }
            }

            /// <summary>Field number for the "NewObj" field.</summary>
            public const int NewObjFieldNumber = 5;
            private int newObj_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public int NewObj {
              get { return newObj_; }
              set {
                newObj_ = value;
              }
            }

            /// <summary>Field number for the "UsedInst" field.</summary>
            public const int UsedInstFieldNumber = 6;
            /// <summary>
            /// These UsedInst and NewInst fields belong to this Item and use field numbers 6 and 7;
            /// they are separate from UsageStat's own UsedInst and NewInst.
            /// </summary>
            private double usedInst_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public double UsedInst {
              get { return usedInst_; }
              set {
                usedInst_ = value;
              }
            }

            /// <summary>Field number for the "NewInst" field.</summary>
            public const int NewInstFieldNumber = 7;
            private double newInst_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public double NewInst {
              get { return newInst_; }
              set {
                newInst_ = value;
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public override bool Equals(object other) {
              // A non-Item argument becomes null through the `as` cast, so the result is false.
              return Equals(other as Item);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public bool Equals(Item other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              // PlatformId values are compared by value through object.Equals, and two absent ids
              // count as equal.
              if (!object.Equals(PlatformId, other.PlatformId)) return false;
              // The int32 fields are compared with plain !=.
              if (PlatformType != other.PlatformType) return false;
              if (Platform != other.Platform) return false;
              if (UsedObj != other.UsedObj) return false;
              if (NewObj != other.NewObj) return false;
              // The doubles use the bit-pattern comparer, so NaN matches NaN and 0.0 does not
              // match -0.0.
              if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(UsedInst, other.UsedInst)) return false;
              if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(NewInst, other.NewInst)) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public override int GetHashCode() {
              // Starts at 1 and XORs in each present field; zero-valued fields contribute nothing.
              int hash = 1;
              if (platformId_ != null) hash ^= PlatformId.GetHashCode();
              if (PlatformType != 0) hash ^= PlatformType.GetHashCode();
              if (Platform != 0) hash ^= Platform.GetHashCode();
              if (UsedObj != 0) hash ^= UsedObj.GetHashCode();
              if (NewObj != 0) hash ^= NewObj.GetHashCode();
              if (UsedInst != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(UsedInst);
              if (NewInst != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(NewInst);
              if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public override string ToString() {
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void WriteTo(pb::CodedOutputStream output) {
              output.WriteRawMessage(this);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              // Fields are written in field-number order, and every zero or null value is skipped.
              if (platformId_ != null) {
                // Tag 10 is field 1, length-delimited, the PlatformId message.
                output.WriteRawTag(10);
                output.WriteMessage(PlatformId);
              }
              if (PlatformType != 0) {
                // Tag 16 is field 2 as a varint: (2<<3)|0. Tags 24, 32 and 40 below come from
                // fields 3, 4 and 5 the same way.
                output.WriteRawTag(16);
                // WriteInt32 writes a varint, and a negative value is sign-extended to take 10
                // bytes.
                output.WriteInt32(PlatformType);
              }
              if (Platform != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(Platform);
              }
              if (UsedObj != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(UsedObj);
              }
              if (NewObj != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(NewObj);
              }
              if (UsedInst != 0D) {
                // Tag 49 is field 6 as fixed 64-bit: (6<<3)|1 = 49. Tag 57 is field 7: (7<<3)|1 =
                // 57.
                output.WriteRawTag(49);
                output.WriteDouble(UsedInst);
              }
              if (NewInst != 0D) {
                output.WriteRawTag(57);
                output.WriteDouble(NewInst);
              }
              if (_unknownFields != null) {
                // Unknown fields go last, after every known field.
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public int CalculateSize() {
              // This has to match InternalWriteTo byte for byte; each present field costs one tag
              // byte plus its encoded value.
              int size = 0;
              if (platformId_ != null) {
                // ComputeMessageSize includes the varint length prefix in front of the PlatformId
                // body.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlatformId);
              }
              if (PlatformType != 0) {
                // Varint size depends on the value: PlatformType = 300 takes 2 bytes, for 3 in
                // all, while -1 takes 10 bytes, for 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlatformType);
              }
              if (Platform != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Platform);
              }
              if (UsedObj != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UsedObj);
              }
              if (NewObj != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(NewObj);
              }
              if (UsedInst != 0D) {
                // A double is always 8 bytes on the wire, so each nonzero one adds 1 + 8.
                size += 1 + 8;
              }
              if (NewInst != 0D) {
                size += 1 + 8;
              }
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void MergeFrom(Item other) {
              // A null argument leaves this Item unchanged.
              if (other == null) {
                return;
              }
              // PlatformId is merged into, after an empty Guid is created here when ours is
              // absent; an absent id in other leaves ours as it is.
              if (other.platformId_ != null) {
                if (platformId_ == null) {
                  PlatformId = new global::MelneRio.Proto.Monitor.Guid();
                }
                PlatformId.MergeFrom(other.PlatformId);
              }
              // Only nonzero values in other overwrite, so zero never resets a field that is set
              // here.
              if (other.PlatformType != 0) {
                PlatformType = other.PlatformType;
              }
              if (other.Platform != 0) {
                Platform = other.Platform;
              }
              if (other.UsedObj != 0) {
                UsedObj = other.UsedObj;
              }
              if (other.NewObj != 0) {
                NewObj = other.NewObj;
              }
              if (other.UsedInst != 0D) {
                UsedInst = other.UsedInst;
              }
              if (other.NewInst != 0D) {
                NewInst = other.NewInst;
              }
              // Unknown fields from both Items are combined.
              _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void MergeFrom(pb::CodedInputStream input) {
              // Reads into this existing Item, merging with whatever it already holds.
              input.ReadRawMessage(this);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              // The loop ends when ReadTag returns 0 at the end of the Item's bytes.
              while ((tag = input.ReadTag()) != 0) {
              switch(tag) {
                  default:
                    // An unmatched tag, including a known field with an unexpected wire type, is
                    // kept in _unknownFields.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  case 10: {
                    // A second PlatformId in the input is merged into the first instead of
                    // replacing it.
                    if (platformId_ == null) {
                      PlatformId = new global::MelneRio.Proto.Monitor.Guid();
                    }
                    input.ReadMessage(PlatformId);
                    break;
                  }
                  // For a repeated int32 or double field, the last value read wins.
                  case 16: {
                    PlatformType = input.ReadInt32();
                    break;
                  }
                  case 24: {
                    Platform = input.ReadInt32();
                    break;
                  }
                  case 32: {
                    UsedObj = input.ReadInt32();
                    break;
                  }
                  case 40: {
                    NewObj = input.ReadInt32();
                    break;
                  }
                  // Tags 49 and 57 read fixed 8-byte doubles for UsedInst and NewInst.
                  case 49: {
                    UsedInst = input.ReadDouble();
                    break;
                  }
                  case 57: {
                    NewInst = input.ReadDouble();
                    break;
                  }
                }
              }
            }

          }

        }
        #endregion

      }

    }
    #endregion

  }

  #endregion Messages
}
