/*
 * Defines a protobuf message holding a report id and a list of adjustment entries. Each entry
 * holds old and new object counts, old and new point values, a note, a nested platform-id message
 * and a platform type. Both classes share one cycle: properties hold field values, InternalWriteTo
 * and CalculateSize write or measure the binary form field by field, and InternalMergeFrom reads
 * tags back into the same fields. Parsing goes through the static Parser, which creates an empty
 * instance and merges input into it. Fields at their default value are not written, and tags the
 * code does not recognize are kept and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace MelneRio.Proto.Monitor {
  /// <summary>
  /// Top-level request message: a repeated list of AdjustDetailed entries (field 1) plus an int32
  /// report id (field 2).
  /// </summary>
  public sealed class AdjustLicensingUsageReportInfoRequest : pb::IMessage<AdjustLicensingUsageReportInfoRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The factory lambda only builds an empty message; the parser then fills it through MergeFrom,
    /// so parsing behaves like merging into a fresh instance.
    /// </summary>
    private static readonly pb::MessageParser<AdjustLicensingUsageReportInfoRequest> _parser = new pb::MessageParser<AdjustLicensingUsageReportInfoRequest>(() => new AdjustLicensingUsageReportInfoRequest());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in; writing, sizing and hashing all
    /// check for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<AdjustLicensingUsageReportInfoRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is picked by position in LicenseReflection's message list, so the index has
      // to match that list's order for reflection and JSON formatting to see the right schema.
      get { return global::MelneRio.Proto.Monitor.LicenseReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AdjustLicensingUsageReportInfoRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AdjustLicensingUsageReportInfoRequest(AdjustLicensingUsageReportInfoRequest other) : this() {
      // RepeatedField.Clone copies each element message as well, so editing an entry in the copy
      // leaves the source's entries unchanged.
      adjust_ = other.adjust_.Clone();
      reportId_ = other.reportId_;
      // Unknown fields are cloned too, so a copied message writes out the same unrecognized data
      // as the original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AdjustLicensingUsageReportInfoRequest Clone() {
      return new AdjustLicensingUsageReportInfoRequest(this);
    }

    /// <summary>Field number for the "adjust" field.</summary>
    public const int AdjustFieldNumber = 1;
    /// <summary>
    /// The codec is built with tag 10, which is field 1 with wire type 2 (length-delimited): (1
    /// &lt;&lt; 3) | 2 = 10. Every list element is written as tag 10, a length, then the entry's
    /// bytes, and is read back through AdjustDetailed.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::MelneRio.Proto.Monitor.AdjustLicensingUsageReportInfoRequest.Types.AdjustDetailed> _repeated_adjust_codec
        = pb::FieldCodec.ForMessage(10, global::MelneRio.Proto.Monitor.AdjustLicensingUsageReportInfoRequest.Types.AdjustDetailed.Parser);
    /// <summary>
    /// Readonly and never null: there is no setter, so callers change the list in place and an
    /// empty list is the default state.
    /// </summary>
    private readonly pbc::RepeatedField<global::MelneRio.Proto.Monitor.AdjustLicensingUsageReportInfoRequest.Types.AdjustDetailed> adjust_ = new pbc::RepeatedField<global::MelneRio.Proto.Monitor.AdjustLicensingUsageReportInfoRequest.Types.AdjustDetailed>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::MelneRio.Proto.Monitor.AdjustLicensingUsageReportInfoRequest.Types.AdjustDetailed> Adjust {
      get { return adjust_; }
    }

    /// <summary>Field number for the "reportId" field.</summary>
    public const int ReportIdFieldNumber = 2;
    /// <summary>
    /// Defaults to 0, and 0 is treated as "not set": it is neither written nor merged over an
    /// existing value.
    /// </summary>
    private int reportId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ReportId {
      get { return reportId_; }
      set {
        reportId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as AdjustLicensingUsageReportInfoRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(AdjustLicensingUsageReportInfoRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares element by element in order, so the same entries in a
      // different order make the messages unequal.
      if(!adjust_.Equals(other.adjust_)) return false;
      if (ReportId != other.ReportId) return false;
      // Unknown fields take part in equality, so two messages with equal known fields but
      // different unrecognized data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= adjust_.GetHashCode();
      // A zero ReportId is left out of the hash, which keeps the hash consistent with Equals for
      // messages that were never given an id.
      if (ReportId != 0) hash ^= ReportId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces a JSON-style text form for debugging; it is not meant as a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes through InternalWriteTo below, so the field order written there is
      // the order on the wire.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // An empty list writes nothing; each element gets its own tag-10 record.
      adjust_.WriteTo(ref output, _repeated_adjust_codec);
      if (ReportId != 0) {
        // 16 is field 2 with wire type 0 (varint): (2 << 3) | 0 = 16.
        output.WriteRawTag(16);
        output.WriteInt32(ReportId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // The codec counts each element's tag byte, its length prefix and its body, so the total
      // matches what WriteTo emits.
      size += adjust_.CalculateSize(_repeated_adjust_codec);
      if (ReportId != 0) {
        // One byte for tag 16 plus the varint length of the value. For example ReportId 300 needs
        // 2 varint bytes, giving 3; a negative int32 is sign-extended and takes 10 varint bytes,
        // giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReportId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(AdjustLicensingUsageReportInfoRequest other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // List entries from other are appended after the existing ones, so merging the same message
      // twice duplicates its entries.
      adjust_.Add(other.adjust_);
      // Only a non-zero id overwrites, so a merge can never reset ReportId back to 0.
      if (other.ReportId != 0) {
        ReportId = other.ReportId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage hands the stream to InternalMergeFrom, so reading into an already filled
      // message merges rather than replaces.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited message, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are stored instead of dropped, so data from fields this code does
            // not know survives a read and write round trip.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each tag-10 record adds one entry, so entries arrive in wire order and are appended
            // to anything already in the list.
            adjust_.AddEntriesFrom(ref input, _repeated_adjust_codec);
            break;
          }
          case 16: {
            // If field 2 appears more than once, the last value read wins.
            ReportId = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the AdjustLicensingUsageReportInfoRequest message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// One adjustment entry, pairing before and after values of object count and points with a
      /// note, a nested platform-id message and a platform type.
      /// </summary>
      public sealed class AdjustDetailed : pb::IMessage<AdjustDetailed>
          , pb::IBufferMessage
      {
        private static readonly pb::MessageParser<AdjustDetailed> _parser = new pb::MessageParser<AdjustDetailed>(() => new AdjustDetailed());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<AdjustDetailed> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Resolved as the first nested type of the parent's descriptor, so its schema follows
          // the parent's descriptor lookup.
          get { return global::MelneRio.Proto.Monitor.AdjustLicensingUsageReportInfoRequest.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AdjustDetailed() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AdjustDetailed(AdjustDetailed other) : this() {
          oldObjCount_ = other.oldObjCount_;
          newObjCount_ = other.newObjCount_;
          oldPoints_ = other.oldPoints_;
          newPoints_ = other.newPoints_;
          note_ = other.note_;
          // The nested platform-id message is cloned when present, so the copy does not share it
          // with the source; null stays null, meaning "not set".
          platformId_ = other.platformId_ != null ? other.platformId_.Clone() : null;
          platformType_ = other.platformType_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AdjustDetailed Clone() {
          return new AdjustDetailed(this);
        }

        /// <summary>Field number for the "oldObjCount" field.</summary>
        public const int OldObjCountFieldNumber = 1;
        private int oldObjCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int OldObjCount {
          get { return oldObjCount_; }
          set {
            oldObjCount_ = value;
          }
        }

        /// <summary>Field number for the "newObjCount" field.</summary>
        public const int NewObjCountFieldNumber = 2;
        private int newObjCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int NewObjCount {
          get { return newObjCount_; }
          set {
            newObjCount_ = value;
          }
        }

        /// <summary>Field number for the "oldPoints" field.</summary>
        public const int OldPointsFieldNumber = 3;
        private double oldPoints_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public double OldPoints {
          get { return oldPoints_; }
          set {
            oldPoints_ = value;
          }
        }

        /// <summary>Field number for the "newPoints" field.</summary>
        public const int NewPointsFieldNumber = 4;
        private double newPoints_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public double NewPoints {
          get { return newPoints_; }
          set {
            newPoints_ = value;
          }
        }

        /// <summary>Field number for the "note" field.</summary>
        public const int NoteFieldNumber = 5;
        private string note_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Note {
          get { return note_; }
          set {
            // Null is rejected with an ArgumentNullException, so Note is never null and the Length
            // checks elsewhere can read it directly.
            note_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "platformId" field.</summary>
        public const int PlatformIdFieldNumber = 6;
        /// <summary>
        /// A message-typed field, unlike the scalars: null means "absent" and is what the null
        /// checks in writing, sizing, hashing and merging test.
        /// </summary>
        private Guid platformId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Guid PlatformId {
          get { return platformId_; }
          set {
            platformId_ = value;
          }
        }

        /// <summary>Field number for the "platformType" field.</summary>
        public const int PlatformTypeFieldNumber = 7;
        private int platformType_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int PlatformType {
          get { return platformType_; }
          set {
            platformType_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as AdjustDetailed);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(AdjustDetailed other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (OldObjCount != other.OldObjCount) return false;
          if (NewObjCount != other.NewObjCount) return false;
          // The bitwise comparer compares the raw bits of the doubles, so a NaN equals an
          // identical NaN, which ordinary == would reject.
          if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OldPoints, other.OldPoints)) return false;
          if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(NewPoints, other.NewPoints)) return false;
          if (Note != other.Note) return false;
          // object.Equals treats two nulls as equal and a null against a set value as unequal,
          // then falls back to the nested message's own Equals.
          if (!object.Equals(PlatformId, other.PlatformId)) return false;
          if (PlatformType != other.PlatformType) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (OldObjCount != 0) hash ^= OldObjCount.GetHashCode();
          if (NewObjCount != 0) hash ^= NewObjCount.GetHashCode();
          if (OldPoints != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OldPoints);
          if (NewPoints != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(NewPoints);
          if (Note.Length != 0) hash ^= Note.GetHashCode();
          // Presence of the nested message is tested on the field itself; when absent, it adds
          // nothing to the hash.
          if (platformId_ != null) hash ^= PlatformId.GetHashCode();
          if (PlatformType != 0) hash ^= PlatformType.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (OldObjCount != 0) {
            // Tag 8 is field 1, varint. Each tag below is (field number << 3) | wire type: 25 and
            // 33 are fields 3 and 4 as 64-bit fixed (type 1), 42 and 50 are fields 5 and 6
            // length-delimited (type 2), and 56 is field 7 as varint.
            output.WriteRawTag(8);
            output.WriteInt32(OldObjCount);
          }
          if (NewObjCount != 0) {
            output.WriteRawTag(16);
            output.WriteInt32(NewObjCount);
          }
          if (OldPoints != 0D) {
            output.WriteRawTag(25);
            output.WriteDouble(OldPoints);
          }
          if (NewPoints != 0D) {
            output.WriteRawTag(33);
            output.WriteDouble(NewPoints);
          }
          if (Note.Length != 0) {
            output.WriteRawTag(42);
            output.WriteString(Note);
          }
          if (platformId_ != null) {
            output.WriteRawTag(50);
            // WriteMessage writes the nested message's length before its bytes, which lets the
            // reader know where it ends.
            output.WriteMessage(PlatformId);
          }
          if (PlatformType != 0) {
            output.WriteRawTag(56);
            output.WriteInt32(PlatformType);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (OldObjCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(OldObjCount);
          }
          if (NewObjCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(NewObjCount);
          }
          if (OldPoints != 0D) {
            // A double always takes one tag byte plus a fixed 8 bytes, whatever its value, so no
            // varint size is computed.
            size += 1 + 8;
          }
          if (NewPoints != 0D) {
            size += 1 + 8;
          }
          if (Note.Length != 0) {
            // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix, so a
            // 3-character ASCII note costs 1 + 1 + 3 = 5 bytes.
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Note);
          }
          if (platformId_ != null) {
            // Includes the nested message's own length prefix, matching what WriteMessage emits.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlatformId);
          }
          if (PlatformType != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlatformType);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(AdjustDetailed other) {
          if (other == null) {
            return;
          }
          // As in the parent, scalar fields only overwrite when the incoming value is non-zero or
          // non-empty, so defaults in other never erase values already set here.
          if (other.OldObjCount != 0) {
            OldObjCount = other.OldObjCount;
          }
          if (other.NewObjCount != 0) {
            NewObjCount = other.NewObjCount;
          }
          if (other.OldPoints != 0D) {
            OldPoints = other.OldPoints;
          }
          if (other.NewPoints != 0D) {
            NewPoints = other.NewPoints;
          }
          if (other.Note.Length != 0) {
            Note = other.Note;
          }
          if (other.platformId_ != null) {
            // An empty nested message is created only when none exists, and other's fields are
            // merged into it rather than replacing it, so sub-fields already set here stay unless
            // other sets them.
            if (platformId_ == null) {
              PlatformId = new Guid();
            }
            PlatformId.MergeFrom(other.PlatformId);
          }
          if (other.PlatformType != 0) {
            PlatformType = other.PlatformType;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // The same merge semantics as the parent's stream overload: existing field values are
          // overwritten or merged, not cleared first.
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 8: {
              OldObjCount = input.ReadInt32();
              break;
            }
            case 16: {
              NewObjCount = input.ReadInt32();
              break;
            }
            case 25: {
              OldPoints = input.ReadDouble();
              break;
            }
            case 33: {
              NewPoints = input.ReadDouble();
              break;
            }
            case 42: {
              // ReadString decodes the length-delimited UTF-8 bytes; an empty string read here
              // leaves Note at "", same as the default.
              Note = input.ReadString();
              break;
            }
            case 50: {
              // A second field-6 record in the input merges into the nested message already read
              // instead of starting a new one, matching how MergeFrom treats this field.
              if (platformId_ == null) {
                PlatformId = new Guid();
              }
              input.ReadMessage(PlatformId);
              break;
            }
            case 56: {
              // For repeated scalar tags in the input, the last value read wins.
              PlatformType = input.ReadInt32();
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

#endregion Designer generated code
