#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GrpcReporterProto {

  /// <summary>
  /// Wire numbers of a change operation. Create is 0, the proto3 default, so a change whose
  /// operation is Create sends no field 1 at all, and a reader sees Create whenever that field is
  /// absent.
  /// </summary>
  public enum OneAgentChangeOperation {
    [pbr::OriginalName("CREATE")] Create = 0,
    [pbr::OriginalName("UPDATE")] Update = 1,
    [pbr::OriginalName("REMOVE")] Remove = 2,
  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class OneAgentChangesData : pb::IMessage<OneAgentChangesData>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser per message type. It builds each instance through the parameterless
    /// constructor, so every parsed message starts from the field defaults declared below.
    /// </summary>
    private static readonly pb::MessageParser<OneAgentChangesData> _parser = new pb::MessageParser<OneAgentChangesData>(() => new OneAgentChangesData());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<OneAgentChangesData> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is this message's position among the top-level messages of the service's file
      // descriptor. It must follow the declaration order there, or reflection and JSON formatting
      // will describe another message's layout.
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public OneAgentChangesData() {
      // OnConstruction is a partial hook that does nothing unless another part of this partial
      // class implements it. It runs before the copy constructor copies any field.
      OnConstruction();
    }

    partial void OnConstruction();

    public OneAgentChangesData(OneAgentChangesData other) : this() {
      // The list is cloned rather than shared, so adding to or removing from the copy's Changes
      // leaves the original's list as it was.
      changes_ = other.changes_.Clone();
      // Unknown fields travel with the copy so they are written back out when the copy is
      // serialized.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public OneAgentChangesData Clone() {
      return new OneAgentChangesData(this);
    }

    public const int ChangesFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2 = 10). Each element goes out as its own
    /// length-prefixed record under that tag, not as one packed block.
    /// </summary>
    private static readonly pb::FieldCodec<global::GrpcReporterProto.OneAgentChangesData.Types.OneAgentChangeInfo> _repeated_changes_codec
        = pb::FieldCodec.ForMessage(10, global::GrpcReporterProto.OneAgentChangesData.Types.OneAgentChangeInfo.Parser);
    /// <summary>
    /// The list instance lives as long as the message and Changes has no setter, so callers change
    /// its contents with Add, Remove or Clear rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::GrpcReporterProto.OneAgentChangesData.Types.OneAgentChangeInfo> changes_ = new pbc::RepeatedField<global::GrpcReporterProto.OneAgentChangesData.Types.OneAgentChangeInfo>();
    public pbc::RepeatedField<global::GrpcReporterProto.OneAgentChangesData.Types.OneAgentChangeInfo> Changes {
      get { return changes_; }
    }

    public override bool Equals(object other) {
      return Equals(other as OneAgentChangesData);
    }

    public bool Equals(OneAgentChangesData other) {
      // The null check comes before the identity check. After the fields, unknown fields are
      // compared too, so two messages that differ only in unrecognised data are unequal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality is element by element in order, so the same changes in a different
      // order compare unequal.
      if(!changes_.Equals(other.changes_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      // The hash starts at 1 and XORs in each part. It has to cover the same state Equals
      // compares, so that equal messages hash alike.
      int hash = 1;
      hash ^= changes_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      // For logging and debugging. The output is diagnostic JSON, not a format to parse back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // An empty list writes nothing. Known fields are written first and unknown fields after
      // them, so re-serializing keeps the received extras but not their original position.
      changes_.WriteTo(ref output, _repeated_changes_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Must agree exactly with InternalWriteTo. An enclosing message writes this number as the
    /// length prefix, so a field written there but not counted here, or the reverse, corrupts that
    /// prefix and every byte after it.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      size += changes_.CalculateSize(_repeated_changes_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(OneAgentChangesData other) {
      // Merging from null does nothing and does not throw.
      if (other == null) {
        return;
      }
      // Repeated fields merge by appending. Other's changes follow the existing ones, and
      // duplicates are kept.
      changes_.Add(other.changes_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Reads to the end of the stream and merges into this instance. Fields that are already set
      // are overwritten or appended to under the same rules as the parse loop below.
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
      // nested message, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group. Returning here hands control back to the caller that
      // opened the group, which checks that the tag matches.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // Cases match the whole tag, field number and wire type together. A known field number that
      // arrives with another wire type falls to default and is kept as an unknown field rather
      // than read.
      switch(tag) {
          default:
            // Unrecognised fields are stored, not dropped, so they survive a read, change and
            // write through this type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each tag-10 record adds one element. Records may be interleaved with other fields,
            // and they are still appended in arrival order.
            changes_.AddEntriesFrom(ref input, _repeated_changes_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the OneAgentChangesData message type.</summary>
    public static partial class Types {
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class OneAgentChangeInfo : pb::IMessage<OneAgentChangeInfo>
          , pb::IBufferMessage
      {
        private static readonly pb::MessageParser<OneAgentChangeInfo> _parser = new pb::MessageParser<OneAgentChangeInfo>(() => new OneAgentChangeInfo());
        private pb::UnknownFieldSet _unknownFields;
        public static pb::MessageParser<OneAgentChangeInfo> Parser { get { return _parser; } }

        public static pbr::MessageDescriptor Descriptor {
          // This is a nested message, so its descriptor is the first nested type of
          // OneAgentChangesData rather than a top-level entry.
          get { return global::GrpcReporterProto.OneAgentChangesData.Descriptor.NestedTypes[0]; }
        }

        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        public OneAgentChangeInfo() {
          OnConstruction();
        }

        partial void OnConstruction();

        public OneAgentChangeInfo(OneAgentChangeInfo other) : this() {
          changeOperation_ = other.changeOperation_;
          oneAgentId_ = other.oneAgentId_;
          // The summary is cloned so that the copy can be edited without touching the original. A
          // null summary stays null.
          oneAgentSummaryData_ = other.oneAgentSummaryData_ != null ? other.oneAgentSummaryData_.Clone() : null;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        public OneAgentChangeInfo Clone() {
          return new OneAgentChangeInfo(this);
        }

        public const int ChangeOperationFieldNumber = 1;
        /// <summary>
        /// Create is the enum's zero, so this initial value is the same as the unset state.
        /// </summary>
        private global::GrpcReporterProto.OneAgentChangeOperation changeOperation_ = global::GrpcReporterProto.OneAgentChangeOperation.Create;
        /// <summary>
        /// Any int can be stored, including numbers with no named member. Such values read from the
        /// wire are kept as they are and written back unchanged.
        /// </summary>
        public global::GrpcReporterProto.OneAgentChangeOperation ChangeOperation {
          get { return changeOperation_; }
          set {
            changeOperation_ = value;
          }
        }

        public const int OneAgentIdFieldNumber = 2;
        /// <summary>
        /// Zero is the unset value. An id of 0 is never written and reads back the same as a
        /// missing id.
        /// </summary>
        private long oneAgentId_;
        public long OneAgentId {
          get { return oneAgentId_; }
          set {
            oneAgentId_ = value;
          }
        }

        public const int OneAgentSummaryDataFieldNumber = 3;
        /// <summary>
        /// Null means absent. A present but empty summary is still written as tag 26 with a zero
        /// length byte (2 bytes), so null and empty stay distinct on the wire.
        /// </summary>
        private global::GrpcReporterProto.OneAgentSummaryData oneAgentSummaryData_;
        public global::GrpcReporterProto.OneAgentSummaryData OneAgentSummaryData {
          get { return oneAgentSummaryData_; }
          set {
            oneAgentSummaryData_ = value;
          }
        }

        public override bool Equals(object other) {
          return Equals(other as OneAgentChangeInfo);
        }

        public bool Equals(OneAgentChangeInfo other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (ChangeOperation != other.ChangeOperation) return false;
          if (OneAgentId != other.OneAgentId) return false;
          // object.Equals covers the null cases: two nulls are equal, and null never equals an
          // empty summary.
          if (!object.Equals(OneAgentSummaryData, other.OneAgentSummaryData)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode() {
          int hash = 1;
          // Fields at their default are left out, which is the same rule InternalWriteTo uses to
          // decide what goes on the wire.
          if (ChangeOperation != global::GrpcReporterProto.OneAgentChangeOperation.Create) hash ^= ChangeOperation.GetHashCode();
          if (OneAgentId != 0L) hash ^= OneAgentId.GetHashCode();
          if (oneAgentSummaryData_ != null) hash ^= OneAgentSummaryData.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Tag 8 is field 1 as a varint (1 << 3 | 0). Create is skipped because it is the
          // default.
          if (ChangeOperation != global::GrpcReporterProto.OneAgentChangeOperation.Create) {
            output.WriteRawTag(8);
            output.WriteEnum((int) ChangeOperation);
          }
          if (OneAgentId != 0L) {
            // Tag 16 is field 2 as a varint. Int64 uses a plain varint, so a negative id always
            // takes 10 bytes after the tag.
            output.WriteRawTag(16);
            output.WriteInt64(OneAgentId);
          }
          if (oneAgentSummaryData_ != null) {
            // Tag 26 is field 3, length-delimited. WriteMessage writes the nested size first, then
            // the nested bytes.
            output.WriteRawTag(26);
            output.WriteMessage(OneAgentSummaryData);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        public int CalculateSize() {
          int size = 0;
          if (ChangeOperation != global::GrpcReporterProto.OneAgentChangeOperation.Create) {
            // One byte for the tag plus the varint size of the value. Enums are sized like int32,
            // so a negative enum number costs 10 bytes.
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ChangeOperation);
          }
          if (OneAgentId != 0L) {
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(OneAgentId);
          }
          if (oneAgentSummaryData_ != null) {
            // ComputeMessageSize counts the nested length prefix as well as the body. For example,
            // a 130-byte summary costs 1 + 2 + 130 = 133 bytes here, because 130 needs a two-byte
            // varint.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(OneAgentSummaryData);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        public void MergeFrom(OneAgentChangeInfo other) {
          if (other == null) {
            return;
          }
          // Proto3 merge rule: only non-default values overwrite. Merging can therefore never set
          // ChangeOperation back to Create or OneAgentId back to 0.
          if (other.ChangeOperation != global::GrpcReporterProto.OneAgentChangeOperation.Create) {
            ChangeOperation = other.ChangeOperation;
          }
          if (other.OneAgentId != 0L) {
            OneAgentId = other.OneAgentId;
          }
          if (other.oneAgentSummaryData_ != null) {
            // Nested messages merge field by field into the existing instance instead of being
            // replaced. A new one is created only when this side has none.
            if (oneAgentSummaryData_ == null) {
              OneAgentSummaryData = new global::GrpcReporterProto.OneAgentSummaryData();
            }
            // Other's summary is read from, never stored by reference, so later edits to it do not
            // show up here.
            OneAgentSummaryData.MergeFrom(other.OneAgentSummaryData);
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                // The enum number is cast without a range check, so unnamed values are accepted
                // and kept.
                ChangeOperation = (global::GrpcReporterProto.OneAgentChangeOperation) input.ReadEnum();
                break;
              }
              case 16: {
                // If the field appears more than once in the stream, the last value wins.
                OneAgentId = input.ReadInt64();
                break;
              }
              case 26: {
                // A second occurrence of field 3 merges into the summary read so far instead of
                // replacing it, as protobuf requires for embedded messages.
                if (oneAgentSummaryData_ == null) {
                  OneAgentSummaryData = new global::GrpcReporterProto.OneAgentSummaryData();
                }
                input.ReadMessage(OneAgentSummaryData);
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class OneAgentSummaryData : pb::IMessage<OneAgentSummaryData>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<OneAgentSummaryData> _parser = new pb::MessageParser<OneAgentSummaryData>(() => new OneAgentSummaryData());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the optional scalar fields: 1 is RemedyEnabled, 2 LoganEnabled, 4
    /// LoganScheduleOffset, 8 Port. The optional string LoganScheduleTimezone tracks presence
    /// through null instead. A further optional scalar would take the next free bit, 16.
    /// </summary>
    private int _hasBits0;
    public static pb::MessageParser<OneAgentSummaryData> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[1]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public OneAgentSummaryData() {
      OnConstruction();
    }

    partial void OnConstruction();

    public OneAgentSummaryData(OneAgentSummaryData other) : this() {
      // The presence bits are copied along with the values, so a false or 0 that was set
      // explicitly stays present in the copy.
      _hasBits0 = other._hasBits0;
      serverId_ = other.serverId_;
      serverName_ = other.serverName_;
      serverSummaryState_ = other.serverSummaryState_;
      agentSummaryState_ = other.agentSummaryState_;
      agentStateDescription_ = other.agentStateDescription_;
      agentStateDetailedDescription_ = other.agentStateDetailedDescription_;
      remedyEnabled_ = other.remedyEnabled_;
      loganEnabled_ = other.loganEnabled_;
      loganScheduleTimezone_ = other.loganScheduleTimezone_;
      loganScheduleOffset_ = other.loganScheduleOffset_;
      loganStateDescription_ = other.loganStateDescription_;
      loganStateHistoryAvailable_ = other.loganStateHistoryAvailable_;
      port_ = other.port_;
      installActionAvailable_ = other.installActionAvailable_;
      removeActionAvailable_ = other.removeActionAvailable_;
      repairActionAvailable_ = other.repairActionAvailable_;
      settingsActionAvailable_ = other.settingsActionAvailable_;
      startLoganActionAvailable_ = other.startLoganActionAvailable_;
      stopLoganActionAvailable_ = other.stopLoganActionAvailable_;
      scheduleLoganActionAvailable_ = other.scheduleLoganActionAvailable_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public OneAgentSummaryData Clone() {
      return new OneAgentSummaryData(this);
    }

    public const int ServerIdFieldNumber = 1;
    private long serverId_;
    public long ServerId {
      get { return serverId_; }
      set {
        serverId_ = value;
      }
    }

    public const int ServerNameFieldNumber = 2;
    /// <summary>
    /// Plain proto3 strings start as "" and never hold null. The setter throws on null, and an
    /// empty string is never written.
    /// </summary>
    private string serverName_ = "";
    public string ServerName {
      get { return serverName_; }
      set {
        serverName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int ServerSummaryStateFieldNumber = 3;
    /// <summary>
    /// None is the value left off the wire, so a state of None cannot be told apart from a missing
    /// one.
    /// </summary>
    private global::MelneRio.Proto.OneAgentSummaryState serverSummaryState_ = global::MelneRio.Proto.OneAgentSummaryState.None;
    public global::MelneRio.Proto.OneAgentSummaryState ServerSummaryState {
      get { return serverSummaryState_; }
      set {
        serverSummaryState_ = value;
      }
    }

    public const int AgentSummaryStateFieldNumber = 4;
    private global::MelneRio.Proto.OneAgentSummaryState agentSummaryState_ = global::MelneRio.Proto.OneAgentSummaryState.None;
    public global::MelneRio.Proto.OneAgentSummaryState AgentSummaryState {
      get { return agentSummaryState_; }
      set {
        agentSummaryState_ = value;
      }
    }

    public const int AgentStateDescriptionFieldNumber = 5;
    private string agentStateDescription_ = "";
    public string AgentStateDescription {
      get { return agentStateDescription_; }
      set {
        agentStateDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int AgentStateDetailedDescriptionFieldNumber = 6;
    private string agentStateDetailedDescription_ = "";
    public string AgentStateDetailedDescription {
      get { return agentStateDetailedDescription_; }
      set {
        agentStateDetailedDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int RemedyEnabledFieldNumber = 7;
    /// <summary>
    /// This is the value the getter reports while bit 1 is clear.
    /// </summary>
    private readonly static bool RemedyEnabledDefaultValue = false;

    private bool remedyEnabled_;
    public bool RemedyEnabled {
      // While bit 1 is clear, the stored field is ignored, so a value left behind by
      // ClearRemedyEnabled is never returned.
      get { if ((_hasBits0 & 1) != 0) { return remedyEnabled_; } else { return RemedyEnabledDefaultValue; } }
      set {
        // Any set, even to false, marks the field present. It is then written as tag 56 followed
        // by a zero byte, 2 bytes in all.
        _hasBits0 |= 1;
        remedyEnabled_ = value;
      }
    }
    /// <summary>Gets whether the "RemedyEnabled" field is set</summary>
    public bool HasRemedyEnabled {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "RemedyEnabled" field</summary>
    public void ClearRemedyEnabled() {
      // Only the bit is cleared. remedyEnabled_ keeps its old value, but the getter hides it until
      // the next set.
      _hasBits0 &= ~1;
    }

    public const int LoganEnabledFieldNumber = 8;
    private readonly static bool LoganEnabledDefaultValue = false;

    private bool loganEnabled_;
    public bool LoganEnabled {
      get { if ((_hasBits0 & 2) != 0) { return loganEnabled_; } else { return LoganEnabledDefaultValue; } }
      set {
        // Bit 2 follows the same scheme as RemedyEnabled.
        _hasBits0 |= 2;
        loganEnabled_ = value;
      }
    }
    /// <summary>Gets whether the "LoganEnabled" field is set</summary>
    public bool HasLoganEnabled {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "LoganEnabled" field</summary>
    public void ClearLoganEnabled() {
      _hasBits0 &= ~2;
    }

    public const int LoganScheduleTimezoneFieldNumber = 9;
    private readonly static string LoganScheduleTimezoneDefaultValue = "";

    /// <summary>
    /// Null means unset. A string set explicitly to "" counts as present and is written as tag 74
    /// with a zero length, 2 bytes.
    /// </summary>
    private string loganScheduleTimezone_;
    public string LoganScheduleTimezone {
      // Unset reads as "", which is the same as a set empty string. HasLoganScheduleTimezone is
      // the only way to tell the two apart.
      get { return loganScheduleTimezone_ ?? LoganScheduleTimezoneDefaultValue; }
      set {
        loganScheduleTimezone_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "LoganScheduleTimezone" field is set</summary>
    public bool HasLoganScheduleTimezone {
      get { return loganScheduleTimezone_ != null; }
    }
    /// <summary>Clears the value of the "LoganScheduleTimezone" field</summary>
    public void ClearLoganScheduleTimezone() {
      // Returning to null makes the field unset again, and it is omitted from the output.
      loganScheduleTimezone_ = null;
    }

    public const int LoganScheduleOffsetFieldNumber = 10;
    private readonly static int LoganScheduleOffsetDefaultValue = 0;

    /// <summary>
    /// Optional int32 tracked by bit 4. Unlike the plain int32 fields, a 0 set on purpose is still
    /// sent.
    /// </summary>
    private int loganScheduleOffset_;
    public int LoganScheduleOffset {
      get { if ((_hasBits0 & 4) != 0) { return loganScheduleOffset_; } else { return LoganScheduleOffsetDefaultValue; } }
      set {
        _hasBits0 |= 4;
        // A negative offset is accepted but costs a 10-byte varint. For example, -60 is written as
        // tag 80 plus 10 bytes, 11 bytes in all.
        loganScheduleOffset_ = value;
      }
    }
    /// <summary>Gets whether the "LoganScheduleOffset" field is set</summary>
    public bool HasLoganScheduleOffset {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "LoganScheduleOffset" field</summary>
    public void ClearLoganScheduleOffset() {
      _hasBits0 &= ~4;
    }

    public const int LoganStateDescriptionFieldNumber = 11;
    private string loganStateDescription_ = "";
    public string LoganStateDescription {
      get { return loganStateDescription_; }
      set {
        loganStateDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int LoganStateHistoryAvailableFieldNumber = 12;
    /// <summary>
    /// There is no presence tracking here. False is the default and is never written, so it cannot
    /// be told apart from unset.
    /// </summary>
    private bool loganStateHistoryAvailable_;
    public bool LoganStateHistoryAvailable {
      get { return loganStateHistoryAvailable_; }
      set {
        loganStateHistoryAvailable_ = value;
      }
    }

    public const int PortFieldNumber = 13;
    private readonly static int PortDefaultValue = 0;

    /// <summary>
    /// Port is tracked by bit 8, so a port explicitly set to 0 is still written as tag 104 and one
    /// zero byte.
    /// </summary>
    private int port_;
    public int Port {
      get { if ((_hasBits0 & 8) != 0) { return port_; } else { return PortDefaultValue; } }
      set {
        _hasBits0 |= 8;
        port_ = value;
      }
    }
    /// <summary>Gets whether the "Port" field is set</summary>
    public bool HasPort {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "Port" field</summary>
    public void ClearPort() {
      _hasBits0 &= ~8;
    }

    public const int InstallActionAvailableFieldNumber = 14;
    private bool installActionAvailable_;
    public bool InstallActionAvailable {
      get { return installActionAvailable_; }
      set {
        installActionAvailable_ = value;
      }
    }

    public const int RemoveActionAvailableFieldNumber = 15;
    private bool removeActionAvailable_;
    public bool RemoveActionAvailable {
      get { return removeActionAvailable_; }
      set {
        removeActionAvailable_ = value;
      }
    }

    /// <summary>
    /// Fields 16 and above need a two-byte tag, because 16 &lt;&lt; 3 = 128 no longer fits in a
    /// single varint byte.
    /// </summary>
    public const int RepairActionAvailableFieldNumber = 16;
    private bool repairActionAvailable_;
    public bool RepairActionAvailable {
      get { return repairActionAvailable_; }
      set {
        repairActionAvailable_ = value;
      }
    }

    public const int SettingsActionAvailableFieldNumber = 17;
    private bool settingsActionAvailable_;
    public bool SettingsActionAvailable {
      get { return settingsActionAvailable_; }
      set {
        settingsActionAvailable_ = value;
      }
    }

    public const int StartLoganActionAvailableFieldNumber = 18;
    private bool startLoganActionAvailable_;
    public bool StartLoganActionAvailable {
      get { return startLoganActionAvailable_; }
      set {
        startLoganActionAvailable_ = value;
      }
    }

    public const int StopLoganActionAvailableFieldNumber = 19;
    private bool stopLoganActionAvailable_;
    public bool StopLoganActionAvailable {
      get { return stopLoganActionAvailable_; }
      set {
        stopLoganActionAvailable_ = value;
      }
    }

    public const int ScheduleLoganActionAvailableFieldNumber = 20;
    private bool scheduleLoganActionAvailable_;
    public bool ScheduleLoganActionAvailable {
      get { return scheduleLoganActionAvailable_; }
      set {
        scheduleLoganActionAvailable_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as OneAgentSummaryData);
    }

    public bool Equals(OneAgentSummaryData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equals compares through the getters. An unset optional field therefore equals one set to
      // its default; for example, RemedyEnabled unset compares equal to RemedyEnabled set to
      // false.
      if (ServerId != other.ServerId) return false;
      if (ServerName != other.ServerName) return false;
      if (ServerSummaryState != other.ServerSummaryState) return false;
      if (AgentSummaryState != other.AgentSummaryState) return false;
      if (AgentStateDescription != other.AgentStateDescription) return false;
      if (AgentStateDetailedDescription != other.AgentStateDetailedDescription) return false;
      if (RemedyEnabled != other.RemedyEnabled) return false;
      if (LoganEnabled != other.LoganEnabled) return false;
      if (LoganScheduleTimezone != other.LoganScheduleTimezone) return false;
      if (LoganScheduleOffset != other.LoganScheduleOffset) return false;
      if (LoganStateDescription != other.LoganStateDescription) return false;
      if (LoganStateHistoryAvailable != other.LoganStateHistoryAvailable) return false;
      if (Port != other.Port) return false;
      if (InstallActionAvailable != other.InstallActionAvailable) return false;
      if (RemoveActionAvailable != other.RemoveActionAvailable) return false;
      if (RepairActionAvailable != other.RepairActionAvailable) return false;
      if (SettingsActionAvailable != other.SettingsActionAvailable) return false;
      if (StartLoganActionAvailable != other.StartLoganActionAvailable) return false;
      if (StopLoganActionAvailable != other.StopLoganActionAvailable) return false;
      if (ScheduleLoganActionAvailable != other.ScheduleLoganActionAvailable) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ServerId != 0L) hash ^= ServerId.GetHashCode();
      if (ServerName.Length != 0) hash ^= ServerName.GetHashCode();
      if (ServerSummaryState != global::MelneRio.Proto.OneAgentSummaryState.None) hash ^= ServerSummaryState.GetHashCode();
      if (AgentSummaryState != global::MelneRio.Proto.OneAgentSummaryState.None) hash ^= AgentSummaryState.GetHashCode();
      if (AgentStateDescription.Length != 0) hash ^= AgentStateDescription.GetHashCode();
      if (AgentStateDetailedDescription.Length != 0) hash ^= AgentStateDetailedDescription.GetHashCode();
      if (HasRemedyEnabled) hash ^= RemedyEnabled.GetHashCode();
      if (HasLoganEnabled) hash ^= LoganEnabled.GetHashCode();
      if (HasLoganScheduleTimezone) hash ^= LoganScheduleTimezone.GetHashCode();
      if (HasLoganScheduleOffset) hash ^= LoganScheduleOffset.GetHashCode();
      if (LoganStateDescription.Length != 0) hash ^= LoganStateDescription.GetHashCode();
      if (LoganStateHistoryAvailable != false) hash ^= LoganStateHistoryAvailable.GetHashCode();
      if (HasPort) hash ^= Port.GetHashCode();
      if (InstallActionAvailable != false) hash ^= InstallActionAvailable.GetHashCode();
      if (RemoveActionAvailable != false) hash ^= RemoveActionAvailable.GetHashCode();
      if (RepairActionAvailable != false) hash ^= RepairActionAvailable.GetHashCode();
      if (SettingsActionAvailable != false) hash ^= SettingsActionAvailable.GetHashCode();
      if (StartLoganActionAvailable != false) hash ^= StartLoganActionAvailable.GetHashCode();
      if (StopLoganActionAvailable != false) hash ^= StopLoganActionAvailable.GetHashCode();
      if (ScheduleLoganActionAvailable != false) hash ^= ScheduleLoganActionAvailable.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields without a Has member are written only when not at their default. Optional fields
      // are written whenever they are present, even at the default.
      if (ServerId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ServerId);
      }
      if (ServerName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ServerName);
      }
      if (ServerSummaryState != global::MelneRio.Proto.OneAgentSummaryState.None) {
        output.WriteRawTag(24);
        output.WriteEnum((int) ServerSummaryState);
      }
      if (AgentSummaryState != global::MelneRio.Proto.OneAgentSummaryState.None) {
        output.WriteRawTag(32);
        output.WriteEnum((int) AgentSummaryState);
      }
      if (AgentStateDescription.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(AgentStateDescription);
      }
      if (AgentStateDetailedDescription.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(AgentStateDetailedDescription);
      }
      // Presence, not the value, decides here, so a RemedyEnabled set to false is written.
      if (HasRemedyEnabled) {
        output.WriteRawTag(56);
        output.WriteBool(RemedyEnabled);
      }
      if (HasLoganEnabled) {
        output.WriteRawTag(64);
        output.WriteBool(LoganEnabled);
      }
      if (HasLoganScheduleTimezone) {
        output.WriteRawTag(74);
        output.WriteString(LoganScheduleTimezone);
      }
      if (HasLoganScheduleOffset) {
        output.WriteRawTag(80);
        output.WriteInt32(LoganScheduleOffset);
      }
      if (LoganStateDescription.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(LoganStateDescription);
      }
      if (LoganStateHistoryAvailable != false) {
        output.WriteRawTag(96);
        output.WriteBool(LoganStateHistoryAvailable);
      }
      if (HasPort) {
        output.WriteRawTag(104);
        output.WriteInt32(Port);
      }
      if (InstallActionAvailable != false) {
        output.WriteRawTag(112);
        output.WriteBool(InstallActionAvailable);
      }
      if (RemoveActionAvailable != false) {
        output.WriteRawTag(120);
        output.WriteBool(RemoveActionAvailable);
      }
      if (RepairActionAvailable != false) {
        // Field 16 as a varint: 16 << 3 | 0 = 128, which encodes as the two bytes 0x80 0x01.
        output.WriteRawTag(128, 1);
        output.WriteBool(RepairActionAvailable);
      }
      if (SettingsActionAvailable != false) {
        // 136 = 17 << 3, encoded as 0x88 0x01.
        output.WriteRawTag(136, 1);
        output.WriteBool(SettingsActionAvailable);
      }
      if (StartLoganActionAvailable != false) {
        // 144 = 18 << 3, encoded as 0x90 0x01.
        output.WriteRawTag(144, 1);
        output.WriteBool(StartLoganActionAvailable);
      }
      if (StopLoganActionAvailable != false) {
        // 152 = 19 << 3, encoded as 0x98 0x01.
        output.WriteRawTag(152, 1);
        output.WriteBool(StopLoganActionAvailable);
      }
      if (ScheduleLoganActionAvailable != false) {
        // 160 = 20 << 3, encoded as 0xA0 0x01.
        output.WriteRawTag(160, 1);
        output.WriteBool(ScheduleLoganActionAvailable);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ServerId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ServerId);
      }
      if (ServerName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServerName);
      }
      if (ServerSummaryState != global::MelneRio.Proto.OneAgentSummaryState.None) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ServerSummaryState);
      }
      if (AgentSummaryState != global::MelneRio.Proto.OneAgentSummaryState.None) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AgentSummaryState);
      }
      if (AgentStateDescription.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AgentStateDescription);
      }
      if (AgentStateDetailedDescription.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AgentStateDetailedDescription);
      }
      if (HasRemedyEnabled) {
        // One tag byte plus one byte for the bool.
        size += 1 + 1;
      }
      if (HasLoganEnabled) {
        size += 1 + 1;
      }
      if (HasLoganScheduleTimezone) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LoganScheduleTimezone);
      }
      if (HasLoganScheduleOffset) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LoganScheduleOffset);
      }
      if (LoganStateDescription.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LoganStateDescription);
      }
      if (LoganStateHistoryAvailable != false) {
        size += 1 + 1;
      }
      if (HasPort) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Port);
      }
      if (InstallActionAvailable != false) {
        size += 1 + 1;
      }
      if (RemoveActionAvailable != false) {
        size += 1 + 1;
      }
      if (RepairActionAvailable != false) {
        // Two tag bytes plus one bool byte. This must stay in step with the two-byte WriteRawTag
        // calls in InternalWriteTo.
        size += 2 + 1;
      }
      if (SettingsActionAvailable != false) {
        size += 2 + 1;
      }
      if (StartLoganActionAvailable != false) {
        size += 2 + 1;
      }
      if (StopLoganActionAvailable != false) {
        size += 2 + 1;
      }
      if (ScheduleLoganActionAvailable != false) {
        size += 2 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(OneAgentSummaryData other) {
      if (other == null) {
        return;
      }
      if (other.ServerId != 0L) {
        ServerId = other.ServerId;
      }
      // An empty incoming string does not overwrite, so a merge can never clear ServerName.
      if (other.ServerName.Length != 0) {
        ServerName = other.ServerName;
      }
      if (other.ServerSummaryState != global::MelneRio.Proto.OneAgentSummaryState.None) {
        ServerSummaryState = other.ServerSummaryState;
      }
      if (other.AgentSummaryState != global::MelneRio.Proto.OneAgentSummaryState.None) {
        AgentSummaryState = other.AgentSummaryState;
      }
      if (other.AgentStateDescription.Length != 0) {
        AgentStateDescription = other.AgentStateDescription;
      }
      if (other.AgentStateDetailedDescription.Length != 0) {
        AgentStateDetailedDescription = other.AgentStateDetailedDescription;
      }
      // For optional fields, presence decides. A false that was set explicitly in other does
      // overwrite a true here.
      if (other.HasRemedyEnabled) {
        RemedyEnabled = other.RemedyEnabled;
      }
      if (other.HasLoganEnabled) {
        LoganEnabled = other.LoganEnabled;
      }
      if (other.HasLoganScheduleTimezone) {
        LoganScheduleTimezone = other.LoganScheduleTimezone;
      }
      if (other.HasLoganScheduleOffset) {
        LoganScheduleOffset = other.LoganScheduleOffset;
      }
      if (other.LoganStateDescription.Length != 0) {
        LoganStateDescription = other.LoganStateDescription;
      }
      // For this plain bool, only true is copied. A merge can turn LoganStateHistoryAvailable on
      // but never off.
      if (other.LoganStateHistoryAvailable != false) {
        LoganStateHistoryAvailable = other.LoganStateHistoryAvailable;
      }
      if (other.HasPort) {
        Port = other.Port;
      }
      if (other.InstallActionAvailable != false) {
        InstallActionAvailable = other.InstallActionAvailable;
      }
      if (other.RemoveActionAvailable != false) {
        RemoveActionAvailable = other.RemoveActionAvailable;
      }
      if (other.RepairActionAvailable != false) {
        RepairActionAvailable = other.RepairActionAvailable;
      }
      if (other.SettingsActionAvailable != false) {
        SettingsActionAvailable = other.SettingsActionAvailable;
      }
      if (other.StartLoganActionAvailable != false) {
        StartLoganActionAvailable = other.StartLoganActionAvailable;
      }
      if (other.StopLoganActionAvailable != false) {
        StopLoganActionAvailable = other.StopLoganActionAvailable;
      }
      if (other.ScheduleLoganActionAvailable != false) {
        ScheduleLoganActionAvailable = other.ScheduleLoganActionAvailable;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            ServerId = input.ReadInt64();
            break;
          }
          case 18: {
            ServerName = input.ReadString();
            break;
          }
          case 24: {
            ServerSummaryState = (global::MelneRio.Proto.OneAgentSummaryState) input.ReadEnum();
            break;
          }
          case 32: {
            AgentSummaryState = (global::MelneRio.Proto.OneAgentSummaryState) input.ReadEnum();
            break;
          }
          case 42: {
            AgentStateDescription = input.ReadString();
            break;
          }
          case 50: {
            AgentStateDetailedDescription = input.ReadString();
            break;
          }
          // Going through the setter sets bit 1, so a received false stays present.
          case 56: {
            RemedyEnabled = input.ReadBool();
            break;
          }
          case 64: {
            LoganEnabled = input.ReadBool();
            break;
          }
          // Going through the setter, a received "" makes the field present.
          case 74: {
            LoganScheduleTimezone = input.ReadString();
            break;
          }
          case 80: {
            LoganScheduleOffset = input.ReadInt32();
            break;
          }
          case 90: {
            LoganStateDescription = input.ReadString();
            break;
          }
          case 96: {
            LoganStateHistoryAvailable = input.ReadBool();
            break;
          }
          case 104: {
            Port = input.ReadInt32();
            break;
          }
          case 112: {
            InstallActionAvailable = input.ReadBool();
            break;
          }
          case 120: {
            RemoveActionAvailable = input.ReadBool();
            break;
          }
          // The switch matches the decoded tag value 128, not the first raw byte, because ReadTag
          // has already combined 0x80 0x01.
          case 128: {
            RepairActionAvailable = input.ReadBool();
            break;
          }
          case 136: {
            SettingsActionAvailable = input.ReadBool();
            break;
          }
          case 144: {
            StartLoganActionAvailable = input.ReadBool();
            break;
          }
          case 152: {
            StopLoganActionAvailable = input.ReadBool();
            break;
          }
          case 160: {
            ScheduleLoganActionAvailable = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class GrpcClientFingerprint : pb::IMessage<GrpcClientFingerprint>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<GrpcClientFingerprint> _parser = new pb::MessageParser<GrpcClientFingerprint>(() => new GrpcClientFingerprint());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GrpcClientFingerprint> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 4 is this message's position in the file's list of top-level messages.
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[4]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GrpcClientFingerprint() {
      OnConstruction();
    }

    partial void OnConstruction();

    public GrpcClientFingerprint(GrpcClientFingerprint other) : this() {
      // This assigns through the properties. Because their setters are plain, that is the same as
      // copying the fields.
      ClientIpAddress = other.ClientIpAddress;
      ClientUserAgent = other.ClientUserAgent;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GrpcClientFingerprint Clone() {
      return new GrpcClientFingerprint(this);
    }

    public const int ClientIpAddressFieldNumber = 1;
    /// <summary>
    /// Wrapper codec: the string travels as a google.protobuf.StringValue message under tag 10, and
    /// null in C# means the field is absent.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_clientIpAddress_codec = pb::FieldCodec.ForClassWrapper<string>(10);
    /// <summary>
    /// There is no default and no null check. Null is the unset state, unlike the "" default of
    /// plain strings.
    /// </summary>
    private string clientIpAddress_;
    public string ClientIpAddress {
      get { return clientIpAddress_; }
      set {
        clientIpAddress_ = value;
      }
    }

    public const int ClientUserAgentFieldNumber = 2;
    private static readonly pb::FieldCodec<string> _single_clientUserAgent_codec = pb::FieldCodec.ForClassWrapper<string>(18);
    private string clientUserAgent_;
    public string ClientUserAgent {
      get { return clientUserAgent_; }
      set {
        clientUserAgent_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as GrpcClientFingerprint);
    }

    public bool Equals(GrpcClientFingerprint other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ClientIpAddress != other.ClientIpAddress) return false;
      if (ClientUserAgent != other.ClientUserAgent) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (clientIpAddress_ != null) hash ^= ClientIpAddress.GetHashCode();
      if (clientUserAgent_ != null) hash ^= ClientUserAgent.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (clientIpAddress_ != null) {
        // Writes tag 10, the wrapper's length, and the wrapped string inside it. For example,
        // "abc" costs 1 + 1 + (1 + 1 + 3) = 7 bytes.
        _single_clientIpAddress_codec.WriteTagAndValue(ref output, ClientIpAddress);
      }
      if (clientUserAgent_ != null) {
        _single_clientUserAgent_codec.WriteTagAndValue(ref output, ClientUserAgent);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (clientIpAddress_ != null) {
        size += _single_clientIpAddress_codec.CalculateSizeWithTag(ClientIpAddress);
      }
      if (clientUserAgent_ != null) {
        size += _single_clientUserAgent_codec.CalculateSizeWithTag(ClientUserAgent);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(GrpcClientFingerprint other) {
      if (other == null) {
        return;
      }
      if (other.clientIpAddress_ != null) {
        // Wrapper merge rule: take other's value if this side is unset, otherwise only if other's
        // value is non-empty. A present "" fills an unset field but does not erase one that is
        // set.
        if (clientIpAddress_ == null || other.ClientIpAddress != "") {
          ClientIpAddress = other.ClientIpAddress;
        }
      }
      if (other.clientUserAgent_ != null) {
        if (clientUserAgent_ == null || other.ClientUserAgent != "") {
          ClientUserAgent = other.ClientUserAgent;
        }
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            string value = _single_clientIpAddress_codec.Read(ref input);
            // The same rule applies while parsing. A later tag-10 record holding "" does not erase
            // an earlier non-empty value.
            if (clientIpAddress_ == null || value != "") {
              ClientIpAddress = value;
            }
            break;
          }
          case 18: {
            string value = _single_clientUserAgent_codec.Read(ref input);
            if (clientUserAgent_ == null || value != "") {
              ClientUserAgent = value;
            }
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class GrpcLoginRequest : pb::IMessage<GrpcLoginRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<GrpcLoginRequest> _parser = new pb::MessageParser<GrpcLoginRequest>(() => new GrpcLoginRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GrpcLoginRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[5]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GrpcLoginRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public GrpcLoginRequest(GrpcLoginRequest other) : this() {
      // Identity, credential and fingerprint are cloned so the copy owns them. TokenPurpose is an
      // immutable string and is simply assigned.
      knownIdentity_ = other.knownIdentity_ != null ? other.knownIdentity_.Clone() : null;
      loginCredential_ = other.loginCredential_ != null ? other.loginCredential_.Clone() : null;
      flags_ = other.flags_;
      TokenPurpose = other.TokenPurpose;
      clientFingerprint_ = other.clientFingerprint_ != null ? other.clientFingerprint_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GrpcLoginRequest Clone() {
      return new GrpcLoginRequest(this);
    }

    public const int KnownIdentityFieldNumber = 1;
    private global::GrpcReporterProto.GrpcLoginIdentity knownIdentity_;
    public global::GrpcReporterProto.GrpcLoginIdentity KnownIdentity {
      get { return knownIdentity_; }
      set {
        knownIdentity_ = value;
      }
    }

    public const int LoginCredentialFieldNumber = 2;
    private global::GrpcReporterProto.GrpcLoginCredential loginCredential_;
    public global::GrpcReporterProto.GrpcLoginCredential LoginCredential {
      get { return loginCredential_; }
      set {
        loginCredential_ = value;
      }
    }

    public const int FlagsFieldNumber = 3;
    /// <summary>
    /// Plain int32: 0 is never written, and a negative value costs 10 bytes as a varint.
    /// </summary>
    private int flags_;
    public int Flags {
      get { return flags_; }
      set {
        flags_ = value;
      }
    }

    public const int TokenPurposeFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4, length-delimited, and carries the StringValue wrapper.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_tokenPurpose_codec = pb::FieldCodec.ForClassWrapper<string>(34);
    private string tokenPurpose_;
    public string TokenPurpose {
      get { return tokenPurpose_; }
      set {
        tokenPurpose_ = value;
      }
    }

    public const int ClientFingerprintFieldNumber = 5;
    private global::GrpcReporterProto.GrpcClientFingerprint clientFingerprint_;
    public global::GrpcReporterProto.GrpcClientFingerprint ClientFingerprint {
      get { return clientFingerprint_; }
      set {
        clientFingerprint_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as GrpcLoginRequest);
    }

    public bool Equals(GrpcLoginRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(KnownIdentity, other.KnownIdentity)) return false;
      if (!object.Equals(LoginCredential, other.LoginCredential)) return false;
      if (Flags != other.Flags) return false;
      if (TokenPurpose != other.TokenPurpose) return false;
      if (!object.Equals(ClientFingerprint, other.ClientFingerprint)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (knownIdentity_ != null) hash ^= KnownIdentity.GetHashCode();
      if (loginCredential_ != null) hash ^= LoginCredential.GetHashCode();
      if (Flags != 0) hash ^= Flags.GetHashCode();
      if (tokenPurpose_ != null) hash ^= TokenPurpose.GetHashCode();
      if (clientFingerprint_ != null) hash ^= ClientFingerprint.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (knownIdentity_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(KnownIdentity);
      }
      if (loginCredential_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(LoginCredential);
      }
      if (Flags != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Flags);
      }
      // Presence is decided by null, so a TokenPurpose set to "" is still written.
      if (tokenPurpose_ != null) {
        _single_tokenPurpose_codec.WriteTagAndValue(ref output, TokenPurpose);
      }
      if (clientFingerprint_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(ClientFingerprint);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (knownIdentity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(KnownIdentity);
      }
      if (loginCredential_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LoginCredential);
      }
      if (Flags != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Flags);
      }
      if (tokenPurpose_ != null) {
        size += _single_tokenPurpose_codec.CalculateSizeWithTag(TokenPurpose);
      }
      if (clientFingerprint_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientFingerprint);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(GrpcLoginRequest other) {
      if (other == null) {
        return;
      }
      if (other.knownIdentity_ != null) {
        if (knownIdentity_ == null) {
          // The identity merges into any instance already present rather than replacing it.
          KnownIdentity = new global::GrpcReporterProto.GrpcLoginIdentity();
        }
        KnownIdentity.MergeFrom(other.KnownIdentity);
      }
      if (other.loginCredential_ != null) {
        if (loginCredential_ == null) {
          LoginCredential = new global::GrpcReporterProto.GrpcLoginCredential();
        }
        LoginCredential.MergeFrom(other.LoginCredential);
      }
      if (other.Flags != 0) {
        Flags = other.Flags;
      }
      if (other.tokenPurpose_ != null) {
        // This is the wrapper merge rule again: an empty incoming value only fills a TokenPurpose
        // that is unset.
        if (tokenPurpose_ == null || other.TokenPurpose != "") {
          TokenPurpose = other.TokenPurpose;
        }
      }
      if (other.clientFingerprint_ != null) {
        if (clientFingerprint_ == null) {
          ClientFingerprint = new global::GrpcReporterProto.GrpcClientFingerprint();
        }
        ClientFingerprint.MergeFrom(other.ClientFingerprint);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (knownIdentity_ == null) {
              KnownIdentity = new global::GrpcReporterProto.GrpcLoginIdentity();
            }
            // A repeated field 1 in the stream merges into the identity read so far.
            input.ReadMessage(KnownIdentity);
            break;
          }
          case 18: {
            if (loginCredential_ == null) {
              LoginCredential = new global::GrpcReporterProto.GrpcLoginCredential();
            }
            input.ReadMessage(LoginCredential);
            break;
          }
          case 24: {
            Flags = input.ReadInt32();
            break;
          }
          case 34: {
            string value = _single_tokenPurpose_codec.Read(ref input);
            if (tokenPurpose_ == null || value != "") {
              TokenPurpose = value;
            }
            break;
          }
          case 42: {
            if (clientFingerprint_ == null) {
              ClientFingerprint = new global::GrpcReporterProto.GrpcClientFingerprint();
            }
            input.ReadMessage(ClientFingerprint);
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class GrpcWebApiTicketResponse : pb::IMessage<GrpcWebApiTicketResponse>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<GrpcWebApiTicketResponse> _parser = new pb::MessageParser<GrpcWebApiTicketResponse>(() => new GrpcWebApiTicketResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GrpcWebApiTicketResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[6]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GrpcWebApiTicketResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    public GrpcWebApiTicketResponse(GrpcWebApiTicketResponse other) : this() {
      identity_ = other.identity_ != null ? other.identity_.Clone() : null;
      // The tokens are strings and are assigned through their properties. Identity and Cookies are
      // cloned so the copy does not share them.
      AccessToken = other.AccessToken;
      RefreshToken = other.RefreshToken;
      TokenType = other.TokenType;
      ExpiresIn = other.ExpiresIn;
      options_ = other.options_;
      cookies_ = other.cookies_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GrpcWebApiTicketResponse Clone() {
      return new GrpcWebApiTicketResponse(this);
    }

    public const int IdentityFieldNumber = 1;
    private global::GrpcReporterProto.GrpcLoginIdentity identity_;
    public global::GrpcReporterProto.GrpcLoginIdentity Identity {
      get { return identity_; }
      set {
        identity_ = value;
      }
    }

    public const int AccessTokenFieldNumber = 2;
    private static readonly pb::FieldCodec<string> _single_accessToken_codec = pb::FieldCodec.ForClassWrapper<string>(18);
    private string accessToken_;
    public string AccessToken {
      get { return accessToken_; }
      set {
        accessToken_ = value;
      }
    }

    public const int RefreshTokenFieldNumber = 3;
    private static readonly pb::FieldCodec<string> _single_refreshToken_codec = pb::FieldCodec.ForClassWrapper<string>(26);
    private string refreshToken_;
    public string RefreshToken {
      get { return refreshToken_; }
      set {
        refreshToken_ = value;
      }
    }

    public const int TokenTypeFieldNumber = 4;
    private static readonly pb::FieldCodec<string> _single_tokenType_codec = pb::FieldCodec.ForClassWrapper<string>(34);
    private string tokenType_;
    public string TokenType {
      get { return tokenType_; }
      set {
        tokenType_ = value;
      }
    }

    public const int ExpiresInFieldNumber = 5;
    /// <summary>
    /// ExpiresIn uses an Int32Value wrapper under tag 42. Null means absent, and 0 is a present
    /// value distinct from null.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_expiresIn_codec = pb::FieldCodec.ForStructWrapper<int>(42);
    private int? expiresIn_;
    public int? ExpiresIn {
      get { return expiresIn_; }
      set {
        expiresIn_ = value;
      }
    }

    public const int OptionsFieldNumber = 6;
    private int options_;
    public int Options {
      get { return options_; }
      set {
        options_ = value;
      }
    }

    public const int CookiesFieldNumber = 7;
    private static readonly pb::FieldCodec<global::GrpcReporterProto.GrpcWebApiTicketResponse.Types.GrpcHttpCookie> _repeated_cookies_codec
        = pb::FieldCodec.ForMessage(58, global::GrpcReporterProto.GrpcWebApiTicketResponse.Types.GrpcHttpCookie.Parser);
    private readonly pbc::RepeatedField<global::GrpcReporterProto.GrpcWebApiTicketResponse.Types.GrpcHttpCookie> cookies_ = new pbc::RepeatedField<global::GrpcReporterProto.GrpcWebApiTicketResponse.Types.GrpcHttpCookie>();
    public pbc::RepeatedField<global::GrpcReporterProto.GrpcWebApiTicketResponse.Types.GrpcHttpCookie> Cookies {
      get { return cookies_; }
    }

    public override bool Equals(object other) {
      return Equals(other as GrpcWebApiTicketResponse);
    }

    public bool Equals(GrpcWebApiTicketResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Identity, other.Identity)) return false;
      if (AccessToken != other.AccessToken) return false;
      if (RefreshToken != other.RefreshToken) return false;
      if (TokenType != other.TokenType) return false;
      // Nullable comparison: null equals null, and null never equals 0.
      if (ExpiresIn != other.ExpiresIn) return false;
      if (Options != other.Options) return false;
      if(!cookies_.Equals(other.cookies_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (identity_ != null) hash ^= Identity.GetHashCode();
      if (accessToken_ != null) hash ^= AccessToken.GetHashCode();
      if (refreshToken_ != null) hash ^= RefreshToken.GetHashCode();
      if (tokenType_ != null) hash ^= TokenType.GetHashCode();
      if (expiresIn_ != null) hash ^= ExpiresIn.GetHashCode();
      if (Options != 0) hash ^= Options.GetHashCode();
      hash ^= cookies_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (identity_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Identity);
      }
      if (accessToken_ != null) {
        _single_accessToken_codec.WriteTagAndValue(ref output, AccessToken);
      }
      if (refreshToken_ != null) {
        _single_refreshToken_codec.WriteTagAndValue(ref output, RefreshToken);
      }
      if (tokenType_ != null) {
        _single_tokenType_codec.WriteTagAndValue(ref output, TokenType);
      }
      if (expiresIn_ != null) {
        // The wrapper writes its own length, then the int inside. For example, 3600 costs 1 + 1 +
        // (1 + 2) = 5 bytes, since 3600 is a two-byte varint.
        _single_expiresIn_codec.WriteTagAndValue(ref output, ExpiresIn);
      }
      if (Options != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Options);
      }
      // Each cookie is written as its own tag-58 record (7 << 3 | 2 = 58).
      cookies_.WriteTo(ref output, _repeated_cookies_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (identity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Identity);
      }
      if (accessToken_ != null) {
        size += _single_accessToken_codec.CalculateSizeWithTag(AccessToken);
      }
      if (refreshToken_ != null) {
        size += _single_refreshToken_codec.CalculateSizeWithTag(RefreshToken);
      }
      if (tokenType_ != null) {
        size += _single_tokenType_codec.CalculateSizeWithTag(TokenType);
      }
      if (expiresIn_ != null) {
        size += _single_expiresIn_codec.CalculateSizeWithTag(ExpiresIn);
      }
      if (Options != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Options);
      }
      size += cookies_.CalculateSize(_repeated_cookies_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(GrpcWebApiTicketResponse other) {
      if (other == null) {
        return;
      }
      if (other.identity_ != null) {
        if (identity_ == null) {
          Identity = new global::GrpcReporterProto.GrpcLoginIdentity();
        }
        Identity.MergeFrom(other.Identity);
      }
      if (other.accessToken_ != null) {
        if (accessToken_ == null || other.AccessToken != "") {
          AccessToken = other.AccessToken;
        }
      }
      if (other.refreshToken_ != null) {
        if (refreshToken_ == null || other.RefreshToken != "") {
          RefreshToken = other.RefreshToken;
        }
      }
      if (other.tokenType_ != null) {
        if (tokenType_ == null || other.TokenType != "") {
          TokenType = other.TokenType;
        }
      }
      if (other.expiresIn_ != null) {
        // A present 0 fills an unset ExpiresIn but does not overwrite one that is already set.
        if (expiresIn_ == null || other.ExpiresIn != 0) {
          ExpiresIn = other.ExpiresIn;
        }
      }
      if (other.Options != 0) {
        Options = other.Options;
      }
      // Cookies are appended, so merging the same response twice duplicates them.
      cookies_.Add(other.cookies_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (identity_ == null) {
              Identity = new global::GrpcReporterProto.GrpcLoginIdentity();
            }
            input.ReadMessage(Identity);
            break;
          }
          case 18: {
            string value = _single_accessToken_codec.Read(ref input);
            if (accessToken_ == null || value != "") {
              AccessToken = value;
            }
            break;
          }
          case 26: {
            string value = _single_refreshToken_codec.Read(ref input);
            if (refreshToken_ == null || value != "") {
              RefreshToken = value;
            }
            break;
          }
          case 34: {
            string value = _single_tokenType_codec.Read(ref input);
            if (tokenType_ == null || value != "") {
              TokenType = value;
            }
            break;
          }
          case 42: {
            int? value = _single_expiresIn_codec.Read(ref input);
            // The same rule applies while parsing: a later 0 does not replace an earlier non-zero
            // ExpiresIn.
            if (expiresIn_ == null || value != 0) {
              ExpiresIn = value;
            }
            break;
          }
          case 48: {
            Options = input.ReadInt32();
            break;
          }
          case 58: {
            cookies_.AddEntriesFrom(ref input, _repeated_cookies_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the GrpcWebApiTicketResponse message type.</summary>
    public static partial class Types {
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class GrpcHttpCookie : pb::IMessage<GrpcHttpCookie>
          , pb::IBufferMessage
      {
        private static readonly pb::MessageParser<GrpcHttpCookie> _parser = new pb::MessageParser<GrpcHttpCookie>(() => new GrpcHttpCookie());
        private pb::UnknownFieldSet _unknownFields;
        public static pb::MessageParser<GrpcHttpCookie> Parser { get { return _parser; } }

        public static pbr::MessageDescriptor Descriptor {
          // This is the first nested type of GrpcWebApiTicketResponse, not a top-level message.
          get { return global::GrpcReporterProto.GrpcWebApiTicketResponse.Descriptor.NestedTypes[0]; }
        }

        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        public GrpcHttpCookie() {
          OnConstruction();
        }

        partial void OnConstruction();

        public GrpcHttpCookie(GrpcHttpCookie other) : this() {
          key_ = other.key_;
          value_ = other.value_;
          path_ = other.path_;
          // Expires is cloned. The strings and scalars are copied by value or by immutable
          // reference.
          expires_ = other.expires_ != null ? other.expires_.Clone() : null;
          secure_ = other.secure_;
          httpOnly_ = other.httpOnly_;
          sameSite_ = other.sameSite_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        public GrpcHttpCookie Clone() {
          return new GrpcHttpCookie(this);
        }

        public const int KeyFieldNumber = 1;
        /// <summary>
        /// Plain string: the default is "", the setter throws on null, and "" is not written.
        /// </summary>
        private string key_ = "";
        public string Key {
          get { return key_; }
          set {
            key_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        public const int ValueFieldNumber = 2;
        private string value_ = "";
        public string Value {
          get { return value_; }
          set {
            value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        public const int PathFieldNumber = 3;
        private string path_ = "";
        public string Path {
          get { return path_; }
          set {
            path_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        public const int ExpiresFieldNumber = 4;
        /// <summary>
        /// Null means no Expires message is sent. When present, it is a nested message under tag
        /// 34.
        /// </summary>
        private global::GrpcReporterProto.GrpcDateTimeOffset expires_;
        public global::GrpcReporterProto.GrpcDateTimeOffset Expires {
          get { return expires_; }
          set {
            expires_ = value;
          }
        }

        public const int SecureFieldNumber = 5;
        private bool secure_;
        public bool Secure {
          get { return secure_; }
          set {
            secure_ = value;
          }
        }

        public const int HttpOnlyFieldNumber = 6;
        private bool httpOnly_;
        public bool HttpOnly {
          get { return httpOnly_; }
          set {
            httpOnly_ = value;
          }
        }

        public const int SameSiteFieldNumber = 7;
        /// <summary>
        /// Plain int32: 0 is the default and is not written.
        /// </summary>
        private int sameSite_;
        public int SameSite {
          get { return sameSite_; }
          set {
            sameSite_ = value;
          }
        }

        public override bool Equals(object other) {
          return Equals(other as GrpcHttpCookie);
        }

        public bool Equals(GrpcHttpCookie other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Key != other.Key) return false;
          if (Value != other.Value) return false;
          if (Path != other.Path) return false;
          if (!object.Equals(Expires, other.Expires)) return false;
          if (Secure != other.Secure) return false;
          if (HttpOnly != other.HttpOnly) return false;
          if (SameSite != other.SameSite) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode() {
          int hash = 1;
          if (Key.Length != 0) hash ^= Key.GetHashCode();
          if (Value.Length != 0) hash ^= Value.GetHashCode();
          if (Path.Length != 0) hash ^= Path.GetHashCode();
          if (expires_ != null) hash ^= Expires.GetHashCode();
          if (Secure != false) hash ^= Secure.GetHashCode();
          if (HttpOnly != false) hash ^= HttpOnly.GetHashCode();
          if (SameSite != 0) hash ^= SameSite.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (Key.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(Key);
          }
          if (Value.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(Value);
          }
          if (Path.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(Path);
          }
          if (expires_ != null) {
            output.WriteRawTag(34);
            output.WriteMessage(Expires);
          }
          // Tag 40 is field 5 as a varint. False is never written.
          if (Secure != false) {
            output.WriteRawTag(40);
            output.WriteBool(Secure);
          }
          if (HttpOnly != false) {
            output.WriteRawTag(48);
            output.WriteBool(HttpOnly);
          }
          if (SameSite != 0) {
            output.WriteRawTag(56);
            output.WriteInt32(SameSite);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        public int CalculateSize() {
          int size = 0;
          if (Key.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Key);
          }
          if (Value.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
          }
          if (Path.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Path);
          }
          if (expires_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Expires);
          }
          if (Secure != false) {
            size += 1 + 1;
          }
          if (HttpOnly != false) {
            size += 1 + 1;
          }
          if (SameSite != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(SameSite);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        public void MergeFrom(GrpcHttpCookie other) {
          if (other == null) {
            return;
          }
          if (other.Key.Length != 0) {
            Key = other.Key;
          }
          if (other.Value.Length != 0) {
            Value = other.Value;
          }
          if (other.Path.Length != 0) {
            Path = other.Path;
          }
          // Expires merges into the existing instance, so only Ticks and Offset that are non-zero
          // in other overwrite.
          if (other.expires_ != null) {
            if (expires_ == null) {
              Expires = new global::GrpcReporterProto.GrpcDateTimeOffset();
            }
            Expires.MergeFrom(other.Expires);
          }
          if (other.Secure != false) {
            Secure = other.Secure;
          }
          if (other.HttpOnly != false) {
            HttpOnly = other.HttpOnly;
          }
          if (other.SameSite != 0) {
            SameSite = other.SameSite;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                Key = input.ReadString();
                break;
              }
              case 18: {
                Value = input.ReadString();
                break;
              }
              case 26: {
                Path = input.ReadString();
                break;
              }
              case 34: {
                if (expires_ == null) {
                  Expires = new global::GrpcReporterProto.GrpcDateTimeOffset();
                }
                input.ReadMessage(Expires);
                break;
              }
              case 40: {
                Secure = input.ReadBool();
                break;
              }
              case 48: {
                HttpOnly = input.ReadBool();
                break;
              }
              case 56: {
                SameSite = input.ReadInt32();
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class GrpcRefreshWebApiTokenRequest : pb::IMessage<GrpcRefreshWebApiTokenRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<GrpcRefreshWebApiTokenRequest> _parser = new pb::MessageParser<GrpcRefreshWebApiTokenRequest>(() => new GrpcRefreshWebApiTokenRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GrpcRefreshWebApiTokenRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[7]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GrpcRefreshWebApiTokenRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public GrpcRefreshWebApiTokenRequest(GrpcRefreshWebApiTokenRequest other) : this() {
      // RefreshToken is a plain string, ProtectionToken a wrapper, and the fingerprint is cloned.
      refreshToken_ = other.refreshToken_;
      isSharedLink_ = other.isSharedLink_;
      ProtectionToken = other.ProtectionToken;
      clientFingerprint_ = other.clientFingerprint_ != null ? other.clientFingerprint_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GrpcRefreshWebApiTokenRequest Clone() {
      return new GrpcRefreshWebApiTokenRequest(this);
    }

    public const int RefreshTokenFieldNumber = 1;
    /// <summary>
    /// "" is not written, so an empty refresh token cannot be told apart from a missing one.
    /// </summary>
    private string refreshToken_ = "";
    public string RefreshToken {
      get { return refreshToken_; }
      set {
        refreshToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int IsSharedLinkFieldNumber = 2;
    private bool isSharedLink_;
    public bool IsSharedLink {
      get { return isSharedLink_; }
      set {
        isSharedLink_ = value;
      }
    }

    public const int ProtectionTokenFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3, length-delimited, and carries the StringValue wrapper. Null means absent.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_protectionToken_codec = pb::FieldCodec.ForClassWrapper<string>(26);
    private string protectionToken_;
    public string ProtectionToken {
      get { return protectionToken_; }
      set {
        protectionToken_ = value;
      }
    }

    public const int ClientFingerprintFieldNumber = 4;
    private global::GrpcReporterProto.GrpcClientFingerprint clientFingerprint_;
    public global::GrpcReporterProto.GrpcClientFingerprint ClientFingerprint {
      get { return clientFingerprint_; }
      set {
        clientFingerprint_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as GrpcRefreshWebApiTokenRequest);
    }

    public bool Equals(GrpcRefreshWebApiTokenRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RefreshToken != other.RefreshToken) return false;
      if (IsSharedLink != other.IsSharedLink) return false;
      if (ProtectionToken != other.ProtectionToken) return false;
      if (!object.Equals(ClientFingerprint, other.ClientFingerprint)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (RefreshToken.Length != 0) hash ^= RefreshToken.GetHashCode();
      if (IsSharedLink != false) hash ^= IsSharedLink.GetHashCode();
      if (protectionToken_ != null) hash ^= ProtectionToken.GetHashCode();
      if (clientFingerprint_ != null) hash ^= ClientFingerprint.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (RefreshToken.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RefreshToken);
      }
      if (IsSharedLink != false) {
        // Tag 16 is field 2 as a varint. Only true is written.
        output.WriteRawTag(16);
        output.WriteBool(IsSharedLink);
      }
      if (protectionToken_ != null) {
        _single_protectionToken_codec.WriteTagAndValue(ref output, ProtectionToken);
      }
      if (clientFingerprint_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(ClientFingerprint);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RefreshToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RefreshToken);
      }
      if (IsSharedLink != false) {
        size += 1 + 1;
      }
      if (protectionToken_ != null) {
        size += _single_protectionToken_codec.CalculateSizeWithTag(ProtectionToken);
      }
      if (clientFingerprint_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientFingerprint);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(GrpcRefreshWebApiTokenRequest other) {
      if (other == null) {
        return;
      }
      if (other.RefreshToken.Length != 0) {
        RefreshToken = other.RefreshToken;
      }
      if (other.IsSharedLink != false) {
        IsSharedLink = other.IsSharedLink;
      }
      if (other.protectionToken_ != null) {
        // Wrapper merge rule: an empty incoming ProtectionToken only fills an unset one.
        if (protectionToken_ == null || other.ProtectionToken != "") {
          ProtectionToken = other.ProtectionToken;
        }
      }
      if (other.clientFingerprint_ != null) {
        if (clientFingerprint_ == null) {
          ClientFingerprint = new global::GrpcReporterProto.GrpcClientFingerprint();
        }
        ClientFingerprint.MergeFrom(other.ClientFingerprint);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            RefreshToken = input.ReadString();
            break;
          }
          case 16: {
            IsSharedLink = input.ReadBool();
            break;
          }
          case 26: {
            string value = _single_protectionToken_codec.Read(ref input);
            if (protectionToken_ == null || value != "") {
              ProtectionToken = value;
            }
            break;
          }
          case 34: {
            if (clientFingerprint_ == null) {
              ClientFingerprint = new global::GrpcReporterProto.GrpcClientFingerprint();
            }
            input.ReadMessage(ClientFingerprint);
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class LicenseUsageRequest : pb::IMessage<LicenseUsageRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<LicenseUsageRequest> _parser = new pb::MessageParser<LicenseUsageRequest>(() => new LicenseUsageRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<LicenseUsageRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[8]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public LicenseUsageRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public LicenseUsageRequest(LicenseUsageRequest other) : this() {
      licenseUsageId_ = other.licenseUsageId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public LicenseUsageRequest Clone() {
      return new LicenseUsageRequest(this);
    }

    public const int LicenseUsageIdFieldNumber = 1;
    /// <summary>
    /// Plain int32: 0 is never written and reads back the same as a missing id.
    /// </summary>
    private int licenseUsageId_;
    public int LicenseUsageId {
      get { return licenseUsageId_; }
      set {
        licenseUsageId_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as LicenseUsageRequest);
    }

    public bool Equals(LicenseUsageRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (LicenseUsageId != other.LicenseUsageId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (LicenseUsageId != 0) hash ^= LicenseUsageId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (LicenseUsageId != 0) {
        output.WriteRawTag(8);
        // Tag 8 is field 1 as a varint, and a negative id takes 10 bytes.
        output.WriteInt32(LicenseUsageId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (LicenseUsageId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LicenseUsageId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(LicenseUsageRequest other) {
      if (other == null) {
        return;
      }
      if (other.LicenseUsageId != 0) {
        LicenseUsageId = other.LicenseUsageId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            LicenseUsageId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class NotificationRequest : pb::IMessage<NotificationRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<NotificationRequest> _parser = new pb::MessageParser<NotificationRequest>(() => new NotificationRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<NotificationRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[9]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public NotificationRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public NotificationRequest(NotificationRequest other) : this() {
      key_ = other.key_;
      caption_ = other.caption_;
      description_ = other.description_;
      creationDate_ = other.creationDate_ != null ? other.creationDate_.Clone() : null;
      reporterNotificationSeverity_ = other.reporterNotificationSeverity_;
      hostName_ = other.hostName_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public NotificationRequest Clone() {
      return new NotificationRequest(this);
    }

    public const int KeyFieldNumber = 1;
    private string key_ = "";
    public string Key {
      get { return key_; }
      set {
        key_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int CaptionFieldNumber = 2;
    private string caption_ = "";
    public string Caption {
      get { return caption_; }
      set {
        caption_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int DescriptionFieldNumber = 3;
    private string description_ = "";
    public string Description {
      get { return description_; }
      set {
        description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int CreationDateFieldNumber = 4;
    /// <summary>
    /// This is GrpcReporterProto.DateTime, the message declared further down in this namespace, not
    /// System.DateTime.
    /// </summary>
    private global::GrpcReporterProto.DateTime creationDate_;
    public global::GrpcReporterProto.DateTime CreationDate {
      get { return creationDate_; }
      set {
        creationDate_ = value;
      }
    }

    public const int ReporterNotificationSeverityFieldNumber = 5;
    private int reporterNotificationSeverity_;
    public int ReporterNotificationSeverity {
      get { return reporterNotificationSeverity_; }
      set {
        reporterNotificationSeverity_ = value;
      }
    }

    public const int HostNameFieldNumber = 6;
    private readonly static string HostNameDefaultValue = "";

    /// <summary>
    /// Optional string: null means unset, and an explicitly set "" is present and written.
    /// </summary>
    private string hostName_;
    public string HostName {
      // Unset reads as "". HasHostName separates that case from a HostName set to "".
      get { return hostName_ ?? HostNameDefaultValue; }
      set {
        hostName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "HostName" field is set</summary>
    public bool HasHostName {
      get { return hostName_ != null; }
    }
    /// <summary>Clears the value of the "HostName" field</summary>
    public void ClearHostName() {
      hostName_ = null;
    }

    public override bool Equals(object other) {
      return Equals(other as NotificationRequest);
    }

    public bool Equals(NotificationRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Key != other.Key) return false;
      if (Caption != other.Caption) return false;
      if (Description != other.Description) return false;
      if (!object.Equals(CreationDate, other.CreationDate)) return false;
      if (ReporterNotificationSeverity != other.ReporterNotificationSeverity) return false;
      if (HostName != other.HostName) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Key.Length != 0) hash ^= Key.GetHashCode();
      if (Caption.Length != 0) hash ^= Caption.GetHashCode();
      if (Description.Length != 0) hash ^= Description.GetHashCode();
      if (creationDate_ != null) hash ^= CreationDate.GetHashCode();
      if (ReporterNotificationSeverity != 0) hash ^= ReporterNotificationSeverity.GetHashCode();
      if (HasHostName) hash ^= HostName.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Key.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Key);
      }
      if (Caption.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Caption);
      }
      if (Description.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Description);
      }
      if (creationDate_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(CreationDate);
      }
      if (ReporterNotificationSeverity != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(ReporterNotificationSeverity);
      }
      if (HasHostName) {
        output.WriteRawTag(50);
        output.WriteString(HostName);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Key.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Key);
      }
      if (Caption.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Caption);
      }
      if (Description.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
      }
      if (creationDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreationDate);
      }
      if (ReporterNotificationSeverity != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReporterNotificationSeverity);
      }
      if (HasHostName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(HostName);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(NotificationRequest other) {
      if (other == null) {
        return;
      }
      if (other.Key.Length != 0) {
        Key = other.Key;
      }
      if (other.Caption.Length != 0) {
        Caption = other.Caption;
      }
      if (other.Description.Length != 0) {
        Description = other.Description;
      }
      if (other.creationDate_ != null) {
        if (creationDate_ == null) {
          CreationDate = new global::GrpcReporterProto.DateTime();
        }
        CreationDate.MergeFrom(other.CreationDate);
      }
      if (other.ReporterNotificationSeverity != 0) {
        ReporterNotificationSeverity = other.ReporterNotificationSeverity;
      }
      // Presence decides here, so a set "" in other overwrites a non-empty HostName, unlike Key,
      // Caption and Description.
      if (other.HasHostName) {
        HostName = other.HostName;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Key = input.ReadString();
            break;
          }
          case 18: {
            Caption = input.ReadString();
            break;
          }
          case 26: {
            Description = input.ReadString();
            break;
          }
          case 34: {
            if (creationDate_ == null) {
              CreationDate = new global::GrpcReporterProto.DateTime();
            }
            input.ReadMessage(CreationDate);
            break;
          }
          case 40: {
            ReporterNotificationSeverity = input.ReadInt32();
            break;
          }
          case 50: {
            HostName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class NotificationDeleteRequest : pb::IMessage<NotificationDeleteRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<NotificationDeleteRequest> _parser = new pb::MessageParser<NotificationDeleteRequest>(() => new NotificationDeleteRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<NotificationDeleteRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[10]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public NotificationDeleteRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public NotificationDeleteRequest(NotificationDeleteRequest other) : this() {
      key_ = other.key_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public NotificationDeleteRequest Clone() {
      return new NotificationDeleteRequest(this);
    }

    public const int KeyFieldNumber = 1;
    private string key_ = "";
    public string Key {
      get { return key_; }
      set {
        key_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as NotificationDeleteRequest);
    }

    public bool Equals(NotificationDeleteRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Key != other.Key) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Key.Length != 0) hash ^= Key.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Key.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Key);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Key.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Key);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(NotificationDeleteRequest other) {
      if (other == null) {
        return;
      }
      // An empty incoming Key never overwrites, so merging cannot clear it.
      if (other.Key.Length != 0) {
        Key = other.Key;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Key = input.ReadString();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class VbrCrossAppDataRequest : pb::IMessage<VbrCrossAppDataRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<VbrCrossAppDataRequest> _parser = new pb::MessageParser<VbrCrossAppDataRequest>(() => new VbrCrossAppDataRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<VbrCrossAppDataRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[11]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public VbrCrossAppDataRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public VbrCrossAppDataRequest(VbrCrossAppDataRequest other) : this() {
      vbrEntityId_ = other.vbrEntityId_;
      vbrHostName_ = other.vbrHostName_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public VbrCrossAppDataRequest Clone() {
      return new VbrCrossAppDataRequest(this);
    }

    public const int VbrEntityIdFieldNumber = 1;
    /// <summary>
    /// Int64 zero is the unset value and is never written.
    /// </summary>
    private long vbrEntityId_;
    public long VbrEntityId {
      get { return vbrEntityId_; }
      set {
        vbrEntityId_ = value;
      }
    }

    public const int VbrHostNameFieldNumber = 2;
    /// <summary>
    /// Plain string: "" is not written, and the setter throws on null.
    /// </summary>
    private string vbrHostName_ = "";
    public string VbrHostName {
      get { return vbrHostName_; }
      set {
        vbrHostName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as VbrCrossAppDataRequest);
    }

    public bool Equals(VbrCrossAppDataRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (VbrEntityId != other.VbrEntityId) return false;
      if (VbrHostName != other.VbrHostName) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (VbrEntityId != 0L) hash ^= VbrEntityId.GetHashCode();
      if (VbrHostName.Length != 0) hash ^= VbrHostName.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (VbrEntityId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(VbrEntityId);
      }
      if (VbrHostName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(VbrHostName);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (VbrEntityId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(VbrEntityId);
      }
      if (VbrHostName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(VbrHostName);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(VbrCrossAppDataRequest other) {
      if (other == null) {
        return;
      }
      if (other.VbrEntityId != 0L) {
        VbrEntityId = other.VbrEntityId;
      }
      if (other.VbrHostName.Length != 0) {
        VbrHostName = other.VbrHostName;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            VbrEntityId = input.ReadInt64();
            break;
          }
          case 18: {
            VbrHostName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class VbrCrossAppDataResponse : pb::IMessage<VbrCrossAppDataResponse>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<VbrCrossAppDataResponse> _parser = new pb::MessageParser<VbrCrossAppDataResponse>(() => new VbrCrossAppDataResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<VbrCrossAppDataResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[12]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public VbrCrossAppDataResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    public VbrCrossAppDataResponse(VbrCrossAppDataResponse other) : this() {
      crossAppUid_ = other.crossAppUid_;
      crossAppJsonWebKey_ = other.crossAppJsonWebKey_;
      restApiUrl_ = other.restApiUrl_;
      restApiCertificate_ = other.restApiCertificate_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public VbrCrossAppDataResponse Clone() {
      return new VbrCrossAppDataResponse(this);
    }

    public const int CrossAppUidFieldNumber = 1;
    /// <summary>
    /// All four fields are plain strings. An empty value is left off the wire and reads back as "".
    /// </summary>
    private string crossAppUid_ = "";
    public string CrossAppUid {
      get { return crossAppUid_; }
      set {
        crossAppUid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int CrossAppJsonWebKeyFieldNumber = 2;
    private string crossAppJsonWebKey_ = "";
    public string CrossAppJsonWebKey {
      get { return crossAppJsonWebKey_; }
      set {
        crossAppJsonWebKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int RestApiUrlFieldNumber = 3;
    private string restApiUrl_ = "";
    public string RestApiUrl {
      get { return restApiUrl_; }
      set {
        restApiUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int RestApiCertificateFieldNumber = 4;
    private string restApiCertificate_ = "";
    public string RestApiCertificate {
      get { return restApiCertificate_; }
      set {
        restApiCertificate_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as VbrCrossAppDataResponse);
    }

    public bool Equals(VbrCrossAppDataResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CrossAppUid != other.CrossAppUid) return false;
      if (CrossAppJsonWebKey != other.CrossAppJsonWebKey) return false;
      if (RestApiUrl != other.RestApiUrl) return false;
      if (RestApiCertificate != other.RestApiCertificate) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (CrossAppUid.Length != 0) hash ^= CrossAppUid.GetHashCode();
      if (CrossAppJsonWebKey.Length != 0) hash ^= CrossAppJsonWebKey.GetHashCode();
      if (RestApiUrl.Length != 0) hash ^= RestApiUrl.GetHashCode();
      if (RestApiCertificate.Length != 0) hash ^= RestApiCertificate.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (CrossAppUid.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(CrossAppUid);
      }
      if (CrossAppJsonWebKey.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(CrossAppJsonWebKey);
      }
      if (RestApiUrl.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(RestApiUrl);
      }
      if (RestApiCertificate.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(RestApiCertificate);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CrossAppUid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CrossAppUid);
      }
      if (CrossAppJsonWebKey.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CrossAppJsonWebKey);
      }
      if (RestApiUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RestApiUrl);
      }
      if (RestApiCertificate.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RestApiCertificate);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(VbrCrossAppDataResponse other) {
      if (other == null) {
        return;
      }
      // Only non-empty strings overwrite during a merge, so none of these fields can be cleared by
      // merging.
      if (other.CrossAppUid.Length != 0) {
        CrossAppUid = other.CrossAppUid;
      }
      if (other.CrossAppJsonWebKey.Length != 0) {
        CrossAppJsonWebKey = other.CrossAppJsonWebKey;
      }
      if (other.RestApiUrl.Length != 0) {
        RestApiUrl = other.RestApiUrl;
      }
      if (other.RestApiCertificate.Length != 0) {
        RestApiCertificate = other.RestApiCertificate;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            CrossAppUid = input.ReadString();
            break;
          }
          case 18: {
            CrossAppJsonWebKey = input.ReadString();
            break;
          }
          case 26: {
            RestApiUrl = input.ReadString();
            break;
          }
          case 34: {
            RestApiCertificate = input.ReadString();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class VbrRemoveCrossAppRequest : pb::IMessage<VbrRemoveCrossAppRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<VbrRemoveCrossAppRequest> _parser = new pb::MessageParser<VbrRemoveCrossAppRequest>(() => new VbrRemoveCrossAppRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<VbrRemoveCrossAppRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[13]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public VbrRemoveCrossAppRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public VbrRemoveCrossAppRequest(VbrRemoveCrossAppRequest other) : this() {
      vbrEntityId_ = other.vbrEntityId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public VbrRemoveCrossAppRequest Clone() {
      return new VbrRemoveCrossAppRequest(this);
    }

    public const int VbrEntityIdFieldNumber = 1;
    private long vbrEntityId_;
    public long VbrEntityId {
      get { return vbrEntityId_; }
      set {
        vbrEntityId_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as VbrRemoveCrossAppRequest);
    }

    public bool Equals(VbrRemoveCrossAppRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (VbrEntityId != other.VbrEntityId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (VbrEntityId != 0L) hash ^= VbrEntityId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (VbrEntityId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(VbrEntityId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (VbrEntityId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(VbrEntityId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(VbrRemoveCrossAppRequest other) {
      if (other == null) {
        return;
      }
      if (other.VbrEntityId != 0L) {
        VbrEntityId = other.VbrEntityId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            VbrEntityId = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class DateTime : pb::IMessage<DateTime>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Inside this namespace, this type's name hides System.DateTime. A bare DateTime written in
    /// code of this namespace binds to this message before any type imported by a using directive.
    /// </summary>
    private static readonly pb::MessageParser<DateTime> _parser = new pb::MessageParser<DateTime>(() => new DateTime());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DateTime> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[14]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public DateTime() {
      OnConstruction();
    }

    partial void OnConstruction();

    public DateTime(DateTime other) : this() {
      value_ = other.value_ != null ? other.value_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public DateTime Clone() {
      return new DateTime(this);
    }

    public const int ValueFieldNumber = 1;
    /// <summary>
    /// The value is a google.protobuf.Timestamp. Null means no value, and a DateTime without one
    /// serializes to zero bytes.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp value_;
    public global::Google.Protobuf.WellKnownTypes.Timestamp Value {
      get { return value_; }
      set {
        value_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as DateTime);
    }

    public bool Equals(DateTime other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Value, other.Value)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (value_ != null) hash ^= Value.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (value_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Value);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (value_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Value);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(DateTime other) {
      if (other == null) {
        return;
      }
      if (other.value_ != null) {
        if (value_ == null) {
          // The timestamp merges into the existing one, so other's seconds and nanos overwrite
          // only where they are non-zero.
          Value = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        Value.MergeFrom(other.Value);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (value_ == null) {
              Value = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(Value);
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class GrpcDateTimeOffset : pb::IMessage<GrpcDateTimeOffset>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<GrpcDateTimeOffset> _parser = new pb::MessageParser<GrpcDateTimeOffset>(() => new GrpcDateTimeOffset());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GrpcDateTimeOffset> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[15]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GrpcDateTimeOffset() {
      OnConstruction();
    }

    partial void OnConstruction();

    public GrpcDateTimeOffset(GrpcDateTimeOffset other) : this() {
      ticks_ = other.ticks_;
      offset_ = other.offset_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GrpcDateTimeOffset Clone() {
      return new GrpcDateTimeOffset(this);
    }

    public const int TicksFieldNumber = 1;
    /// <summary>
    /// Zero is the unset value, so Ticks of 0 is never written.
    /// </summary>
    private long ticks_;
    public long Ticks {
      get { return ticks_; }
      set {
        ticks_ = value;
      }
    }

    public const int OffsetFieldNumber = 2;
    /// <summary>
    /// An Offset of 0 is not written, so a zero offset and a missing one read back the same. A
    /// negative offset costs 10 bytes as a varint.
    /// </summary>
    private long offset_;
    public long Offset {
      get { return offset_; }
      set {
        offset_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as GrpcDateTimeOffset);
    }

    public bool Equals(GrpcDateTimeOffset other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Ticks != other.Ticks) return false;
      if (Offset != other.Offset) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Ticks != 0L) hash ^= Ticks.GetHashCode();
      if (Offset != 0L) hash ^= Offset.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Ticks != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Ticks);
      }
      if (Offset != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(Offset);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Ticks != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Ticks);
      }
      if (Offset != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Offset);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(GrpcDateTimeOffset other) {
      if (other == null) {
        return;
      }
      // A merge cannot reset Ticks or Offset to zero, because only non-zero values are copied.
      if (other.Ticks != 0L) {
        Ticks = other.Ticks;
      }
      if (other.Offset != 0L) {
        Offset = other.Offset;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Ticks = input.ReadInt64();
            break;
          }
          case 16: {
            Offset = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
