/*
 * Defines two protocol buffer message classes for a report service. One is a request that says
 * which view data to fetch: a type, an identity, a user sid, a parameters key, a string-to-string
 * parameter map and two flags. The other is a chunk that carries one piece of a streamed response
 * as bytes, with ids, a group name and a chunk type. Each class reads and writes the proto3 wire
 * format through Google.Protobuf: CalculateSize and InternalWriteTo skip any field that holds its
 * default, InternalMergeFrom loops over tags until the input ends, and unrecognised tags are kept
 * in _unknownFields so they are written back out. Descriptors are looked up in
 * ReportServiceReflection by message index, so they depend on that descriptor listing the messages
 * in this order.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GrpcProto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class ReportViewDataRequest : pb::IMessage<ReportViewDataRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared static parser builds empty instances through the parameterless constructor and
    /// then fills them through MergeFrom, so all parsing of this type goes through this factory.
    /// </summary>
    private static readonly pb::MessageParser<ReportViewDataRequest> _parser = new pb::MessageParser<ReportViewDataRequest>(() => new ReportViewDataRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ReportViewDataRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 15 selects this message from the file descriptor's message list. If the messages in
      // that descriptor were reordered, this index would point at another message's schema, and
      // reflection, JSON formatting and ToString would describe the wrong fields.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Holds fields read from input whose tag matches none of the known cases. It stays null until
    /// such a field arrives, and every method that reads it checks for null or passes it to
    /// UnknownFieldSet helpers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ReportViewDataRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ReportViewDataRequest(ReportViewDataRequest other) : this() {
      type_ = other.type_;
      identity_ = other.identity_;
      userSid_ = other.userSid_;
      parametersKey_ = other.parametersKey_;
      // The map is cloned so that edits to one copy's Parameters do not show in the other. The
      // strings, the enum and the bools are immutable values, so plain assignment already gives
      // independent copies.
      parameters_ = other.parameters_.Clone();
      skipDataTables_ = other.skipDataTables_;
      isSchedule_ = other.isSchedule_;
      // Unknown fields are cloned as well, so serialising the copy reproduces them.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ReportViewDataRequest Clone() {
      // A deep copy made through the copy constructor above.
      return new ReportViewDataRequest(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Starts at ReportViewData, which every method below treats as the default: it is never
    /// written to the wire, adds nothing to the hash, and a merge never copies it over another
    /// value.
    /// </summary>
    private global::GrpcProto.ViewDataType type_ = global::GrpcProto.ViewDataType.ReportViewData;
    /// <summary>
    /// Type of view data to retrieve
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::GrpcProto.ViewDataType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "identity" field.</summary>
    public const int IdentityFieldNumber = 2;
    private string identity_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Identity {
      get { return identity_; }
      set {
        // CheckNotNull rejects null with an ArgumentNullException, so Identity is never null and
        // the .Length checks below cannot throw. An empty string stands for unset.
        identity_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "user_sid" field.</summary>
    public const int UserSidFieldNumber = 3;
    private string userSid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string UserSid {
      get { return userSid_; }
      set {
        // Follows the same null rule as Identity, and an empty UserSid is not sent on the wire.
        userSid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "parameters_key" field.</summary>
    public const int ParametersKeyFieldNumber = 4;
    private string parametersKey_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ParametersKey {
      get { return parametersKey_; }
      set {
        // Follows the same null rule, and an empty key is omitted when writing and left alone by
        // MergeFrom.
        parametersKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "parameters" field.</summary>
    public const int ParametersFieldNumber = 5;
    /// <summary>
    /// Codec for one map entry: the key is field 1 with tag 10 ((1 &lt;&lt; 3) | 2, a
    /// length-delimited string), the value is field 2 with tag 18 ((2 &lt;&lt; 3) | 2), and each
    /// whole entry is framed as field 5 with tag 42 ((5 &lt;&lt; 3) | 2). Writing, sizing and
    /// parsing all use this one codec, so they agree on the layout.
    /// </summary>
    private static readonly pbc::MapField<string, string>.Codec _map_parameters_codec
        = new pbc::MapField<string, string>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForString(18), 42);
    /// <summary>
    /// Readonly and exposed without a setter, so callers change the contents but never replace the
    /// map. Clone, MergeFrom and parsing all work on this one instance.
    /// </summary>
    private readonly pbc::MapField<string, string> parameters_ = new pbc::MapField<string, string>();
    /// <summary>
    /// Request parameters as key-value pairs
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::MapField<string, string> Parameters {
      get { return parameters_; }
    }

    /// <summary>Field number for the "skip_data_tables" field.</summary>
    public const int SkipDataTablesFieldNumber = 6;
    /// <summary>
    /// False is the default and is left off the wire. True is sent as tag 48 ((6 &lt;&lt; 3) | 0)
    /// followed by a one-byte varint.
    /// </summary>
    private bool skipDataTables_;
    /// <summary>
    /// Whether to skip including data tables in the response
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool SkipDataTables {
      get { return skipDataTables_; }
      set {
        skipDataTables_ = value;
      }
    }

    /// <summary>Field number for the "is_schedule" field.</summary>
    public const int IsScheduleFieldNumber = 7;
    /// <summary>
    /// Encoded the same way as SkipDataTables, but under tag 56 ((7 &lt;&lt; 3) | 0).
    /// </summary>
    private bool isSchedule_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsSchedule {
      get { return isSchedule_; }
      set {
        isSchedule_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // An object of another type becomes null through 'as' and so compares unequal.
      return Equals(other as ReportViewDataRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ReportViewDataRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (Identity != other.Identity) return false;
      if (UserSid != other.UserSid) return false;
      if (ParametersKey != other.ParametersKey) return false;
      // MapField equality compares entries by key and value, so two separately built maps holding
      // the same pairs are equal.
      if (!Parameters.Equals(other.Parameters)) return false;
      if (SkipDataTables != other.SkipDataTables) return false;
      if (IsSchedule != other.IsSchedule) return false;
      // Unknown fields take part too, so two messages that parsed different unrecognised data are
      // unequal even when every known property matches.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Fields at their default add nothing, which keeps the hash in step with Equals. For
      // example, a request with only IsSchedule true gives 1 ^ 1 = 0. With SkipDataTables also
      // true, the two XORs cancel back to 1, the same hash as an empty request; this is allowed,
      // since equal hashes need not mean equal messages.
      int hash = 1;
      if (Type != global::GrpcProto.ViewDataType.ReportViewData) hash ^= Type.GetHashCode();
      if (Identity.Length != 0) hash ^= Identity.GetHashCode();
      if (UserSid.Length != 0) hash ^= UserSid.GetHashCode();
      if (ParametersKey.Length != 0) hash ^= ParametersKey.GetHashCode();
      // The map is mixed in with no emptiness check.
      hash ^= Parameters.GetHashCode();
      if (SkipDataTables != false) hash ^= SkipDataTables.GetHashCode();
      if (IsSchedule != false) hash ^= IsSchedule.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON for logs and debugging; this text is not the wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer-based InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each field is written only when it differs from its default, in field-number order, with
      // its tag byte before the value. Type uses tag 8, which is (1 << 3) | 0 for a varint.
      if (Type != global::GrpcProto.ViewDataType.ReportViewData) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (Identity.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Identity);
      }
      if (UserSid.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(UserSid);
      }
      if (ParametersKey.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ParametersKey);
      }
      // The map writes one tag-42 entry per pair and nothing when it is empty, so no check is
      // needed here.
      parameters_.WriteTo(ref output, _map_parameters_codec);
      if (SkipDataTables != false) {
        output.WriteRawTag(48);
        output.WriteBool(SkipDataTables);
      }
      if (IsSchedule != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsSchedule);
      }
      // Unrecognised fields read earlier are appended last, so data this class does not know
      // survives a read-and-write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo byte for byte, because this size is used for buffers and length
      // prefixes. Every known tag is below 128 and fits in one varint byte, which is the leading 1
      // in each term.
      int size = 0;
      if (Type != global::GrpcProto.ViewDataType.ReportViewData) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Identity.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Identity);
      }
      if (UserSid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserSid);
      }
      if (ParametersKey.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ParametersKey);
      }
      size += parameters_.CalculateSize(_map_parameters_codec);
      if (SkipDataTables != false) {
        // One tag byte plus one byte for the bool varint, so a true flag always costs exactly 2
        // bytes.
        size += 1 + 1;
      }
      if (IsSchedule != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ReportViewDataRequest other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never reset a field. Merging a source
      // whose Type is ReportViewData or whose Identity is empty leaves this message's values
      // unchanged.
      if (other.Type != global::GrpcProto.ViewDataType.ReportViewData) {
        Type = other.Type;
      }
      if (other.Identity.Length != 0) {
        Identity = other.Identity;
      }
      if (other.UserSid.Length != 0) {
        UserSid = other.UserSid;
      }
      if (other.ParametersKey.Length != 0) {
        ParametersKey = other.ParametersKey;
      }
      // Adds the source's entries; a key that is already present takes the source's value.
      parameters_.MergeFrom(other.parameters_);
      if (other.SkipDataTables != false) {
        SkipDataTables = other.SkipDataTables;
      }
      if (other.IsSchedule != false) {
        IsSchedule = other.IsSchedule;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parses from a stream by handing off to InternalMergeFrom. Existing values are kept unless
      // the input sets them, as with MergeFrom(other).
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each tag is (field number
      // << 3) | wire type, so case 8 is field 1 as a varint and case 34 is field 4 as a
      // length-delimited string.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not handled below is stored in _unknownFields instead of failing. This
            // includes a known field number that arrives with a different wire type, since the
            // switch matches the whole tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The int is cast straight to the enum, so a number with no named member is kept as
            // its numeric value rather than rejected.
            Type = (global::GrpcProto.ViewDataType) input.ReadEnum();
            break;
          }
          case 18: {
            // A field repeated in the input simply overwrites the earlier value, so the last
            // occurrence wins.
            Identity = input.ReadString();
            break;
          }
          case 26: {
            UserSid = input.ReadString();
            break;
          }
          case 34: {
            ParametersKey = input.ReadString();
            break;
          }
          case 42: {
            // Each tag-42 occurrence carries one map entry, so a map with three pairs arrives as
            // three separate tag-42 fields.
            parameters_.AddEntriesFrom(ref input, _map_parameters_codec);
            break;
          }
          case 48: {
            SkipDataTables = input.ReadBool();
            break;
          }
          case 56: {
            IsSchedule = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Chunked data for streaming responses
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class ChunkedDataStream : pb::IMessage<ChunkedDataStream>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared static parser for chunks, built the same way as the request's parser.
    /// </summary>
    private static readonly pb::MessageParser<ChunkedDataStream> _parser = new pb::MessageParser<ChunkedDataStream>(() => new ChunkedDataStream());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ChunkedDataStream> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 16 is the entry after ReportViewDataRequest in the same descriptor message list.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Unrecognised input fields for this chunk; null until one is read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChunkedDataStream() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChunkedDataStream(ChunkedDataStream other) : this() {
      chunkId_ = other.chunkId_;
      chunkGroupId_ = other.chunkGroupId_;
      chunkGroupName_ = other.chunkGroupName_;
      chunkType_ = other.chunkType_;
      // Content is shared, not copied. ByteString is immutable, so neither copy can change the
      // other's bytes through it.
      content_ = other.content_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChunkedDataStream Clone() {
      return new ChunkedDataStream(this);
    }

    /// <summary>Field number for the "chunk_id" field.</summary>
    public const int ChunkIdFieldNumber = 1;
    /// <summary>
    /// Zero is the default and is not written. A negative value is legal, but as an int32 varint it
    /// takes 10 bytes, so ChunkId = -1 costs 11 bytes with its tag.
    /// </summary>
    private int chunkId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ChunkId {
      get { return chunkId_; }
      set {
        chunkId_ = value;
      }
    }

    /// <summary>Field number for the "chunk_group_id" field.</summary>
    public const int ChunkGroupIdFieldNumber = 2;
    private int chunkGroupId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ChunkGroupId {
      get { return chunkGroupId_; }
      set {
        chunkGroupId_ = value;
      }
    }

    /// <summary>Field number for the "chunk_group_name" field.</summary>
    public const int ChunkGroupNameFieldNumber = 3;
    /// <summary>
    /// Empty means unset, and the setter rejects null.
    /// </summary>
    private string chunkGroupName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ChunkGroupName {
      get { return chunkGroupName_; }
      set {
        chunkGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "chunk_type" field.</summary>
    public const int ChunkTypeFieldNumber = 4;
    /// <summary>
    /// Unknown is the default and is never serialised, so a chunk whose type was left unset arrives
    /// as Unknown.
    /// </summary>
    private global::GrpcProto.ChunkedDataStream.Types.StreamChunkType chunkType_ = global::GrpcProto.ChunkedDataStream.Types.StreamChunkType.Unknown;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::GrpcProto.ChunkedDataStream.Types.StreamChunkType ChunkType {
      get { return chunkType_; }
      set {
        chunkType_ = value;
      }
    }

    /// <summary>Field number for the "content" field.</summary>
    public const int ContentFieldNumber = 5;
    /// <summary>
    /// Starts as ByteString.Empty, so Content.Length can always be read; a zero-length payload is
    /// not written at all.
    /// </summary>
    private pb::ByteString content_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString Content {
      get { return content_; }
      set {
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ChunkedDataStream);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ChunkedDataStream other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ChunkId != other.ChunkId) return false;
      if (ChunkGroupId != other.ChunkGroupId) return false;
      if (ChunkGroupName != other.ChunkGroupName) return false;
      if (ChunkType != other.ChunkType) return false;
      // ByteString's != operator compares the bytes, so two chunks with equal payloads held in
      // separate buffers are equal.
      if (Content != other.Content) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Uses the same default-skipping scheme as the request's hash. A chunk with only ChunkId = 3
      // hashes to 1 ^ 3 = 2.
      int hash = 1;
      if (ChunkId != 0) hash ^= ChunkId.GetHashCode();
      if (ChunkGroupId != 0) hash ^= ChunkGroupId.GetHashCode();
      if (ChunkGroupName.Length != 0) hash ^= ChunkGroupName.GetHashCode();
      if (ChunkType != global::GrpcProto.ChunkedDataStream.Types.StreamChunkType.Unknown) hash ^= ChunkType.GetHashCode();
      if (Content.Length != 0) hash ^= Content.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tags here are 8 = (1 << 3) | 0 for ChunkId, 16 = (2 << 3) | 0 for ChunkGroupId, 26 for the
      // name, 32 = (4 << 3) | 0 for the enum, and 42 = (5 << 3) | 2 for the length-prefixed bytes.
      if (ChunkId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ChunkId);
      }
      if (ChunkGroupId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ChunkGroupId);
      }
      if (ChunkGroupName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(ChunkGroupName);
      }
      if (ChunkType != global::GrpcProto.ChunkedDataStream.Types.StreamChunkType.Unknown) {
        output.WriteRawTag(32);
        output.WriteEnum((int) ChunkType);
      }
      if (Content.Length != 0) {
        output.WriteRawTag(42);
        output.WriteBytes(Content);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Worked example: ChunkId 1, ChunkType ReportData and a 3-byte Content give (1 + 1) + (1 +
      // 1) + (1 + 1 + 3) = 9 bytes. The last term is the tag, a one-byte length prefix and the
      // payload.
      int size = 0;
      if (ChunkId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChunkId);
      }
      if (ChunkGroupId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChunkGroupId);
      }
      if (ChunkGroupName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChunkGroupName);
      }
      if (ChunkType != global::GrpcProto.ChunkedDataStream.Types.StreamChunkType.Unknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ChunkType);
      }
      if (Content.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Content);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ChunkedDataStream other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // As in the request, defaults in the source never overwrite, so merging a chunk whose
      // ChunkId is 0 keeps this chunk's id.
      if (other.ChunkId != 0) {
        ChunkId = other.ChunkId;
      }
      if (other.ChunkGroupId != 0) {
        ChunkGroupId = other.ChunkGroupId;
      }
      if (other.ChunkGroupName.Length != 0) {
        ChunkGroupName = other.ChunkGroupName;
      }
      if (other.ChunkType != global::GrpcProto.ChunkedDataStream.Types.StreamChunkType.Unknown) {
        ChunkType = other.ChunkType;
      }
      // Content is replaced whole, not appended, so merging two chunks does not join their
      // payloads.
      if (other.Content.Length != 0) {
        Content = other.Content;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Same loop as the request parser: a repeated scalar field keeps the last value read, and
      // unmatched tags go to _unknownFields.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            ChunkId = input.ReadInt32();
            break;
          }
          case 16: {
            ChunkGroupId = input.ReadInt32();
            break;
          }
          case 26: {
            ChunkGroupName = input.ReadString();
            break;
          }
          case 32: {
            // A number with no named member is kept as a cast enum value, as with the request's
            // Type.
            ChunkType = (global::GrpcProto.ChunkedDataStream.Types.StreamChunkType) input.ReadEnum();
            break;
          }
          case 42: {
            Content = input.ReadBytes();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ChunkedDataStream message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static partial class Types {
      /// <summary>
      /// Type of stream chunk
      /// </summary>
      public enum StreamChunkType {
        /// <summary>
        /// Zero is the proto3 default. The writer omits it, so on the wire it also means not set.
        /// </summary>
        [pbr::OriginalName("UNKNOWN")] Unknown = 0,
        /// <summary>
        /// Only the number travels on the wire, and OriginalName gives the schema spelling used in
        /// JSON output. Changing a number breaks agreement with any peer that reads the same
        /// schema.
        /// </summary>
        [pbr::OriginalName("REPORT_DATA")] ReportData = 1,
        [pbr::OriginalName("SUB_REPORT")] SubReport = 2,
        [pbr::OriginalName("REPORT_DATA_TABLE")] ReportDataTable = 3,
        [pbr::OriginalName("TEMPLATE_RESULT")] TemplateResult = 4,
        [pbr::OriginalName("TEMPLATE_FILE_DATA")] TemplateFileData = 5,
      }

    }
    #endregion

  }

}

#endregion Designer generated code
