/*
 * Defines three protobuf message classes: a request holding a list of server ids, a line limit and
 * two time sub-messages, and a response holding a list of items that each pair a signature name
 * with an alarm count. Each class writes itself through WriteTo, which reaches InternalWriteTo via
 * WriteRawMessage, and CalculateSize must count exactly the bytes that method emits. Each class
 * reads through its static Parser or MergeFrom, which feed a tag loop in InternalMergeFrom and
 * keep unrecognized tags in _unknownFields. Fields left at their default (zero, empty string, null
 * sub-message or empty list) are not written. Descriptors are looked up in OneAgentReflection, and
 * the nested item's descriptor is taken from the response's descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MelneRio.Proto.Monitor {

#region Messages
/// <summary>
/// Request message: ServerIds is a repeated int64 list, LinesMaxCount is an int32, and StartTimeUtc
/// and EndTimeUtc are sub-messages of the DateTime message type that stay null until they are set
/// or read.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class GetTopOneAgentSignaturesByAlarmsOverviewRequest : pb::IMessage<GetTopOneAgentSignaturesByAlarmsOverviewRequest>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared static parser; each parse starts from a fresh empty request made by this factory and
  /// fills it through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<GetTopOneAgentSignaturesByAlarmsOverviewRequest> _parser = new pb::MessageParser<GetTopOneAgentSignaturesByAlarmsOverviewRequest>(() => new GetTopOneAgentSignaturesByAlarmsOverviewRequest());
  /// <summary>
  /// Holds wire fields whose tags this class does not recognize. It stays null until one is seen,
  /// and it is written back out, sized, hashed and compared, so such data survives a parse and
  /// re-serialize round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<GetTopOneAgentSignaturesByAlarmsOverviewRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Takes the descriptor at position 14 of the message list in the file descriptor held by
    // OneAgentReflection, so the index has to match the order of messages in that descriptor.
    get { return global::MelneRio.Proto.Monitor.OneAgentReflection.Descriptor.MessageTypes[14]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // Routes the interface property to the static descriptor, so reflection over an instance and
    // over the type see the same descriptor.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public GetTopOneAgentSignaturesByAlarmsOverviewRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public GetTopOneAgentSignaturesByAlarmsOverviewRequest(GetTopOneAgentSignaturesByAlarmsOverviewRequest other) : this() {
    // Cloning the repeated field gives the copy its own list, so adding to one request's ServerIds
    // leaves the other unchanged.
    serverIds_ = other.serverIds_.Clone();
    linesMaxCount_ = other.linesMaxCount_;
    // Sub-messages are cloned deeply, and a null stays null, so the copy keeps the "absent" state
    // that InternalWriteTo and GetHashCode test for.
    startTimeUtc_ = other.startTimeUtc_ != null ? other.startTimeUtc_.Clone() : null;
    endTimeUtc_ = other.endTimeUtc_ != null ? other.endTimeUtc_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public GetTopOneAgentSignaturesByAlarmsOverviewRequest Clone() {
    // Deep copy through the copy constructor, so the two messages share no list or sub-message
    // afterwards.
    return new GetTopOneAgentSignaturesByAlarmsOverviewRequest(this);
  }

  /// <summary>Field number for the "ServerIds" field.</summary>
  public const int ServerIdsFieldNumber = 1;
  /// <summary>
  /// Codec tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2), so the ids are written packed, as
  /// one length-delimited block of varints.
  /// </summary>
  private static readonly pb::FieldCodec<long> _repeated_serverIds_codec
      = pb::FieldCodec.ForInt64(10);
  /// <summary>
  /// The field is readonly and created here, so ServerIds is never null and has no setter; callers
  /// add to or clear the list in place.
  /// </summary>
  private readonly pbc::RepeatedField<long> serverIds_ = new pbc::RepeatedField<long>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<long> ServerIds {
    get { return serverIds_; }
  }

  /// <summary>Field number for the "LinesMaxCount" field.</summary>
  public const int LinesMaxCountFieldNumber = 2;
  /// <summary>
  /// Zero is the default value: a zero count is not written, and MergeFrom cannot use a zero to
  /// overwrite a nonzero value.
  /// </summary>
  private int linesMaxCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int LinesMaxCount {
    get { return linesMaxCount_; }
    set {
      linesMaxCount_ = value;
    }
  }

  /// <summary>Field number for the "StartTimeUtc" field.</summary>
  public const int StartTimeUtcFieldNumber = 3;
  /// <summary>
  /// Null means the start time is absent. InternalWriteTo, CalculateSize and GetHashCode all test
  /// this field for null, and parsing creates the object the first time tag 26 is seen.
  /// </summary>
  private DateTime startTimeUtc_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public DateTime StartTimeUtc {
    get { return startTimeUtc_; }
    set {
      // The setter accepts null, which clears the field so it is no longer written.
      startTimeUtc_ = value;
    }
  }

  /// <summary>Field number for the "EndTimeUtc" field.</summary>
  public const int EndTimeUtcFieldNumber = 4;
  /// <summary>
  /// Same rules as the start time: null means absent, and parsing creates the object the first time
  /// tag 34 is seen.
  /// </summary>
  private DateTime endTimeUtc_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public DateTime EndTimeUtc {
    get { return endTimeUtc_; }
    set {
      endTimeUtc_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // The as cast turns null, or an object of another type, into null, and the typed overload
    // answers null with false.
    return Equals(other as GetTopOneAgentSignaturesByAlarmsOverviewRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(GetTopOneAgentSignaturesByAlarmsOverviewRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField.Equals compares the lists element by element in order, so the same ids in a
    // different order make the requests unequal.
    if(!serverIds_.Equals(other.serverIds_)) return false;
    if (LinesMaxCount != other.LinesMaxCount) return false;
    // object.Equals handles null on either side: two absent times are equal, while one absent and
    // one present are not.
    if (!object.Equals(StartTimeUtc, other.StartTimeUtc)) return false;
    if (!object.Equals(EndTimeUtc, other.EndTimeUtc)) return false;
    // Unknown fields count as well, so two requests with equal known fields still differ if only
    // one of them carried unrecognized data.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present field; default values are skipped, so they
    // add nothing to the hash.
    int hash = 1;
    hash ^= serverIds_.GetHashCode();
    if (LinesMaxCount != 0) hash ^= LinesMaxCount.GetHashCode();
    if (startTimeUtc_ != null) hash ^= StartTimeUtc.GetHashCode();
    if (endTimeUtc_ != null) hash ^= EndTimeUtc.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage ends up in InternalWriteTo below through the IBufferMessage interface.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Writes nothing for an empty list; otherwise it writes tag 10, the byte length of the block,
    // then each id as a varint.
    serverIds_.WriteTo(ref output, _repeated_serverIds_codec);
    if (LinesMaxCount != 0) {
      // Tag 16 is field 2 with wire type 0 (2 << 3 | 0), a plain varint.
      output.WriteRawTag(16);
      output.WriteInt32(LinesMaxCount);
    }
    if (startTimeUtc_ != null) {
      // Tag 26 is field 3 with wire type 2 (3 << 3 | 2): the sub-message follows as a length
      // prefix and then its bytes.
      output.WriteRawTag(26);
      output.WriteMessage(StartTimeUtc);
    }
    if (endTimeUtc_ != null) {
      // Tag 34 is field 4 with wire type 2 (4 << 3 | 2), a length-delimited sub-message.
      output.WriteRawTag(34);
      output.WriteMessage(EndTimeUtc);
    }
    // Unknown fields are written last, after all known fields, in the order they were read.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    // Must add up exactly the bytes InternalWriteTo emits. The leading 1 on each single field
    // counts its tag byte: tags 16, 26 and 34 are all below 128, so each fits in one varint byte.
    int size = 0;
    // Counts the tag, the length prefix and the varints of the packed block, or zero for an empty
    // list.
    size += serverIds_.CalculateSize(_repeated_serverIds_codec);
    if (LinesMaxCount != 0) {
      // A negative int32 is written as a 10-byte varint, so -1 costs 1 + 10 = 11 bytes here, while
      // 50 costs 1 + 1 = 2.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LinesMaxCount);
    }
    if (startTimeUtc_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(StartTimeUtc);
    }
    if (endTimeUtc_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(EndTimeUtc);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(GetTopOneAgentSignaturesByAlarmsOverviewRequest other) {
    // Merging from null does nothing and raises no error.
    if (other == null) {
      return;
    }
    // Ids are appended, not replaced, and duplicates are kept: merging [3] into [1, 2] gives [1,
    // 2, 3].
    serverIds_.Add(other.serverIds_);
    // Only a nonzero count overwrites, so merging a message whose LinesMaxCount is 0 leaves this
    // one's value as it is.
    if (other.LinesMaxCount != 0) {
      LinesMaxCount = other.LinesMaxCount;
    }
    if (other.startTimeUtc_ != null) {
      // An absent start time is first created empty, so the other message's values are merged into
      // this message's own object instead of sharing the other's instance.
      if (startTimeUtc_ == null) {
        StartTimeUtc = new DateTime();
      }
      StartTimeUtc.MergeFrom(other.StartTimeUtc);
    }
    if (other.endTimeUtc_ != null) {
      if (endTimeUtc_ == null) {
        EndTimeUtc = new DateTime();
      }
      EndTimeUtc.MergeFrom(other.EndTimeUtc);
    }
    // Combines both sets of unknown fields into this message's set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage drives InternalMergeFrom. Reading into a message that already holds data
    // merges into it, with the same append and overwrite rules as MergeFrom.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
    // sub-message, and that ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognized tags, including a known field number with an unexpected wire type, are
          // kept in _unknownFields instead of being dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Field 1 is accepted both as tag 8, one unpacked varint per id, and as tag 10, a packed
        // block. AddEntriesFrom reads either form and appends to the list.
        case 8:
        case 10: {
          serverIds_.AddEntriesFrom(ref input, _repeated_serverIds_codec);
          break;
        }
        case 16: {
          // A later occurrence of field 2 overwrites an earlier one, so the last value read wins.
          LinesMaxCount = input.ReadInt32();
          break;
        }
        case 26: {
          // An existing start time is reused, so a repeated field 3 merges into the same object
          // instead of replacing it.
          if (startTimeUtc_ == null) {
            StartTimeUtc = new DateTime();
          }
          // ReadMessage reads the length prefix and fills the start time from exactly that many
          // bytes.
          input.ReadMessage(StartTimeUtc);
          break;
        }
        case 34: {
          // Same create-then-merge handling for field 4, so a repeated end time also merges into
          // one object.
          if (endTimeUtc_ == null) {
            EndTimeUtc = new DateTime();
          }
          input.ReadMessage(EndTimeUtc);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Response message holding only Items, a repeated list of nested item messages; an empty list is a
/// valid response and serializes to zero bytes.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class GetTopOneAgentSignaturesByAlarmsOverviewResponse : pb::IMessage<GetTopOneAgentSignaturesByAlarmsOverviewResponse>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory gives each parse an empty response with an empty Items list.
  /// </summary>
  private static readonly pb::MessageParser<GetTopOneAgentSignaturesByAlarmsOverviewResponse> _parser = new pb::MessageParser<GetTopOneAgentSignaturesByAlarmsOverviewResponse>(() => new GetTopOneAgentSignaturesByAlarmsOverviewResponse());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<GetTopOneAgentSignaturesByAlarmsOverviewResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Takes the descriptor at position 15 of the OneAgentReflection file descriptor's message
    // list.
    get { return global::MelneRio.Proto.Monitor.OneAgentReflection.Descriptor.MessageTypes[15]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public GetTopOneAgentSignaturesByAlarmsOverviewResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public GetTopOneAgentSignaturesByAlarmsOverviewResponse(GetTopOneAgentSignaturesByAlarmsOverviewResponse other) : this() {
    // Cloning a repeated message field also clones each item, so the copy's items can be changed
    // without touching the original.
    items_ = other.items_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public GetTopOneAgentSignaturesByAlarmsOverviewResponse Clone() {
    return new GetTopOneAgentSignaturesByAlarmsOverviewResponse(this);
  }

  /// <summary>Field number for the "Items" field.</summary>
  public const int ItemsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2. Each item is written as its own tag-10 record, because
  /// message fields cannot be packed.
  /// </summary>
  private static readonly pb::FieldCodec<global::MelneRio.Proto.Monitor.GetTopOneAgentSignaturesByAlarmsOverviewResponse.Types.TopOneAgentSignaturesByAlarmsOverviewItem> _repeated_items_codec
      = pb::FieldCodec.ForMessage(10, global::MelneRio.Proto.Monitor.GetTopOneAgentSignaturesByAlarmsOverviewResponse.Types.TopOneAgentSignaturesByAlarmsOverviewItem.Parser);
  /// <summary>
  /// Readonly and created here, so Items is never null and is changed only in place.
  /// </summary>
  private readonly pbc::RepeatedField<global::MelneRio.Proto.Monitor.GetTopOneAgentSignaturesByAlarmsOverviewResponse.Types.TopOneAgentSignaturesByAlarmsOverviewItem> items_ = new pbc::RepeatedField<global::MelneRio.Proto.Monitor.GetTopOneAgentSignaturesByAlarmsOverviewResponse.Types.TopOneAgentSignaturesByAlarmsOverviewItem>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::MelneRio.Proto.Monitor.GetTopOneAgentSignaturesByAlarmsOverviewResponse.Types.TopOneAgentSignaturesByAlarmsOverviewItem> Items {
    get { return items_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as GetTopOneAgentSignaturesByAlarmsOverviewResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(GetTopOneAgentSignaturesByAlarmsOverviewResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Items are compared pairwise in order, using each item's Equals.
    if(!items_.Equals(other.items_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // The list's hash mixes in the hash of every item, so adding, removing or reordering items
    // changes it.
    hash ^= items_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // For each item it writes tag 10, the item's size from CalculateSize, then the item's bytes;
    // an empty list writes nothing.
    items_.WriteTo(ref output, _repeated_items_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // For each item, this counts one tag byte, the length prefix and the item's own CalculateSize.
    size += items_.CalculateSize(_repeated_items_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(GetTopOneAgentSignaturesByAlarmsOverviewResponse other) {
    if (other == null) {
      return;
    }
    // Appends the other response's items after this one's. Items with the same name are not
    // combined, so one signature name can appear more than once.
    items_.Add(other.items_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reads until the end of input, sending each recognized record to the items list.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each tag-10 record is parsed into one item by the item Parser and appended, so items
          // keep their wire order.
          items_.AddEntriesFrom(ref input, _repeated_items_codec);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the GetTopOneAgentSignaturesByAlarmsOverviewResponse message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static class Types {
    /// <summary>
    /// Nested item message: a SignatureName string and an AlarmsCount int32. An empty name or a
    /// zero count is omitted from the wire.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public sealed class TopOneAgentSignaturesByAlarmsOverviewItem : pb::IMessage<TopOneAgentSignaturesByAlarmsOverviewItem>
        , pb::IBufferMessage
    {
      private static readonly pb::MessageParser<TopOneAgentSignaturesByAlarmsOverviewItem> _parser = new pb::MessageParser<TopOneAgentSignaturesByAlarmsOverviewItem>(() => new TopOneAgentSignaturesByAlarmsOverviewItem());
      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public static pb::MessageParser<TopOneAgentSignaturesByAlarmsOverviewItem> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // This descriptor is the first nested type of the response's descriptor, so it is reached
        // only through the response's descriptor.
        get { return global::MelneRio.Proto.Monitor.GetTopOneAgentSignaturesByAlarmsOverviewResponse.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public TopOneAgentSignaturesByAlarmsOverviewItem() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public TopOneAgentSignaturesByAlarmsOverviewItem(TopOneAgentSignaturesByAlarmsOverviewItem other) : this() {
        // Strings are immutable, so copying the reference is enough to make an independent copy.
        signatureName_ = other.signatureName_;
        alarmsCount_ = other.alarmsCount_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public TopOneAgentSignaturesByAlarmsOverviewItem Clone() {
        return new TopOneAgentSignaturesByAlarmsOverviewItem(this);
      }

      /// <summary>Field number for the "SignatureName" field.</summary>
      public const int SignatureNameFieldNumber = 1;
      /// <summary>
      /// Starts as an empty string, not null, and the setter keeps it non-null; the .Length checks
      /// in hashing, writing, sizing and merging rely on that.
      /// </summary>
      private string signatureName_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public string SignatureName {
        get { return signatureName_; }
        set {
          // CheckNotNull throws ArgumentNullException on null, so a name is cleared by assigning
          // an empty string.
          signatureName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "AlarmsCount" field.</summary>
      public const int AlarmsCountFieldNumber = 2;
      private int alarmsCount_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public int AlarmsCount {
        get { return alarmsCount_; }
        set {
          alarmsCount_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override bool Equals(object other) {
        return Equals(other as TopOneAgentSignaturesByAlarmsOverviewItem);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public bool Equals(TopOneAgentSignaturesByAlarmsOverviewItem other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // String != compares by ordinal value, so names that differ only in letter case are
        // unequal.
        if (SignatureName != other.SignatureName) return false;
        if (AlarmsCount != other.AlarmsCount) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override int GetHashCode() {
        int hash = 1;
        // An empty name adds nothing to the hash, and neither does a zero count.
        if (SignatureName.Length != 0) hash ^= SignatureName.GetHashCode();
        if (AlarmsCount != 0) hash ^= AlarmsCount.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void WriteTo(pb::CodedOutputStream output) {
        output.WriteRawMessage(this);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        if (SignatureName.Length != 0) {
          // Tag 10 is field 1 with wire type 2: the UTF-8 byte length is written first, then the
          // bytes.
          output.WriteRawTag(10);
          output.WriteString(SignatureName);
        }
        if (AlarmsCount != 0) {
          // Tag 16 is field 2 written as a varint; a zero count is skipped.
          output.WriteRawTag(16);
          output.WriteInt32(AlarmsCount);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public int CalculateSize() {
        int size = 0;
        if (SignatureName.Length != 0) {
          // ComputeStringSize counts the UTF-8 bytes plus their length prefix, so "abc" costs 1 +
          // 1 + 3 = 5 bytes here.
          size += 1 + pb::CodedOutputStream.ComputeStringSize(SignatureName);
        }
        if (AlarmsCount != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(AlarmsCount);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void MergeFrom(TopOneAgentSignaturesByAlarmsOverviewItem other) {
        if (other == null) {
          return;
        }
        // An empty name or a zero count in the other item leaves this item's value unchanged.
        if (other.SignatureName.Length != 0) {
          SignatureName = other.SignatureName;
        }
        if (other.AlarmsCount != 0) {
          AlarmsCount = other.AlarmsCount;
        }
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void MergeFrom(pb::CodedInputStream input) {
        input.ReadRawMessage(this);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              // ReadString decodes UTF-8, and a repeated field 1 replaces any name read earlier.
              SignatureName = input.ReadString();
              break;
            }
            case 16: {
              // Reads the count as an int32 varint; if the field is repeated, the last value wins.
              AlarmsCount = input.ReadInt32();
              break;
            }
          }
        }
      }

    }

  }
  #endregion

}

#endregion Messages

}

#endregion
