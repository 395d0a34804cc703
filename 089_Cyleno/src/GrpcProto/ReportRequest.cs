/*
 * Defines three protobuf message classes, each tied by index to a descriptor in
 * ReportServiceReflection. ReportRequest carries one integer id, ReportWithUserSidRequest carries
 * an integer, a ViewDataType and a string, and ReportServerSettingsResponse carries four strings,
 * an integer and two flags. Every class follows one pattern: a static parser builds an empty
 * instance and fills it through InternalMergeFrom, and InternalWriteTo and CalculateSize write and
 * measure only the fields that differ from their defaults. Reading sends each known wire tag to a
 * property setter and keeps every other tag in _unknownFields, which writing, sizing, equality,
 * hashing, cloning and merging all carry along. Adding a field means changing the copy
 * constructor, Equals, GetHashCode, InternalWriteTo, CalculateSize and both MergeFrom overloads
 * together.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GrpcProto {

#region Messages
/// <summary>
/// Holds a single int ReportId as field 1; a message with ReportId 0 and no unknown fields
/// serializes to zero bytes, and an empty payload parses back to exactly that message.
/// </summary>
public sealed class ReportRequest : pb::IMessage<ReportRequest>
    , pb::IBufferMessage
{
  /// <summary>
  /// The factory lambda creates a new ReportRequest on every call, so each parse fills its own
  /// instance and parsed messages share no state.
  /// </summary>
  private static readonly pb::MessageParser<ReportRequest> _parser = new pb::MessageParser<ReportRequest>(() => new ReportRequest());
  /// <summary>
  /// Holds wire fields whose tags match no case in InternalMergeFrom; it stays null until the first
  /// such field arrives, which is why writing, sizing and hashing test it for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<ReportRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 picks this message's entry in the file descriptor's message list, so it has to match
    // the message's position in the schema for reflection and JSON formatting to see the right
    // type.
    get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // The explicit interface member returns the same static descriptor, so code holding only an
    // IMessage reference sees the same type information.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ReportRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ReportRequest(ReportRequest other) : this() {
    // The int copies by value; the unknown-field set goes through UnknownFieldSet.Clone instead of
    // being assigned directly.
    reportId_ = other.reportId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ReportRequest Clone() {
    // Delegates to the copy constructor, so any field added there is cloned too.
    return new ReportRequest(this);
  }

  /// <summary>Field number for the "ReportId" field.</summary>
  public const int ReportIdFieldNumber = 1;
  /// <summary>
  /// Zero is both the default and the absent value: it is never written, so a receiver cannot tell
  /// an explicit 0 from an unset id.
  /// </summary>
  private int reportId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int ReportId {
    get { return reportId_; }
    set {
      // Any int is accepted; negative values are stored as-is and, under standard varint encoding,
      // take ten bytes on the wire.
      reportId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // The as-cast turns null and any object of another type into null, which the typed overload
    // reports as unequal.
    return Equals(other as ReportRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(ReportRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares ReportId first and then the unknown-field sets, so two requests with the same id
    // but different unrecognized data are unequal.
    if (ReportId != other.ReportId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-default field, so an empty message hashes to 1;
    // because int.GetHashCode returns the value itself, ReportId 5 gives 1 ^ 5 = 4.
    int hash = 1;
    if (ReportId != 0) hash ^= ReportId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON text for logs and debugging; it is not used by the binary
    // encoding.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage calls back into InternalWriteTo, so the actual encoding lives in that
    // method.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 8 is (1 << 3) | 0, field 1 with the varint wire type; the whole field is skipped when
    // ReportId is 0.
    if (ReportId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(ReportId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (ReportId != 0) {
      // Must match InternalWriteTo byte for byte, because callers such as ToByteArray size their
      // buffers from it; ReportId 5 costs 1 + 1 = 2 bytes, 300 costs 1 + 2 = 3, and a negative id
      // costs 1 + 10 = 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReportId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(ReportRequest other) {
    // A null source is ignored and nothing is thrown.
    if (other == null) {
      return;
    }
    // Only a non-zero value overwrites, so merging can never reset ReportId back to 0.
    if (other.ReportId != 0) {
      ReportId = other.ReportId;
    }
    // Unknown fields from the source are combined with this message's own instead of replacing
    // them.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage calls back into InternalMergeFrom, which does the actual decoding.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag yields 0 once the input or the current length limit runs out, which ends the loop; a
    // field may arrive more than once, and the last value read wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag with no case, such as another field number or field 1 sent with a non-varint
          // wire type, is kept in _unknownFields so it is written back out unchanged.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          ReportId = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Carries Identity as field 1, Type as field 2 and UserSid as field 3; each is left off the wire
/// at its default of 0, ViewDataType.Unknown or the empty string.
/// </summary>
public sealed class ReportWithUserSidRequest : pb::IMessage<ReportWithUserSidRequest>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<ReportWithUserSidRequest> _parser = new pb::MessageParser<ReportWithUserSidRequest>(() => new ReportWithUserSidRequest());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<ReportWithUserSidRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 picks this message's entry in the file descriptor's message list and has to match
    // its position in the schema.
    get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ReportWithUserSidRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ReportWithUserSidRequest(ReportWithUserSidRequest other) : this() {
    // Strings are immutable, so sharing the reference gives the copy an independent value.
    identity_ = other.identity_;
    type_ = other.type_;
    userSid_ = other.userSid_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ReportWithUserSidRequest Clone() {
    return new ReportWithUserSidRequest(this);
  }

  /// <summary>Field number for the "Identity" field.</summary>
  public const int IdentityFieldNumber = 1;
  /// <summary>
  /// As with ReportId, an Identity of 0 is never written and cannot be told apart from an unset
  /// one.
  /// </summary>
  private int identity_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int Identity {
    get { return identity_; }
    set {
      identity_ = value;
    }
  }

  /// <summary>Field number for the "Type" field.</summary>
  public const int TypeFieldNumber = 2;
  /// <summary>
  /// ViewDataType.Unknown is the default every method below tests against: it is never written,
  /// never hashed and never copied by MergeFrom.
  /// </summary>
  private global::GrpcProto.ViewDataType type_ = global::GrpcProto.ViewDataType.Unknown;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::GrpcProto.ViewDataType Type {
    get { return type_; }
    set {
      type_ = value;
    }
  }

  /// <summary>Field number for the "UserSid" field.</summary>
  public const int UserSidFieldNumber = 3;
  /// <summary>
  /// Starts as the empty string, not null, so the Length checks below never meet a null.
  /// </summary>
  private string userSid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string UserSid {
    get { return userSid_; }
    set {
      // CheckNotNull rejects null with an exception; to clear the field, assign the empty string
      // instead.
      userSid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ReportWithUserSidRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(ReportWithUserSidRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Identity != other.Identity) return false;
    if (Type != other.Type) return false;
    // C# string inequality is ordinal and case-sensitive, so SIDs that differ only in letter case
    // count as different.
    if (UserSid != other.UserSid) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (Identity != 0) hash ^= Identity.GetHashCode();
    if (Type != global::GrpcProto.ViewDataType.Unknown) hash ^= Type.GetHashCode();
    // The empty string is skipped like other defaults, so a message with Identity 3, Type Unknown
    // and an empty UserSid hashes to 1 ^ 3 = 2.
    if (UserSid.Length != 0) hash ^= UserSid.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (Identity != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Identity);
    }
    if (Type != global::GrpcProto.ViewDataType.Unknown) {
      // Tag 16 is (2 << 3) | 0, field 2 as a varint; the enum is written as its int value, so a
      // number outside ViewDataType's named members still round-trips.
      output.WriteRawTag(16);
      output.WriteEnum((int) Type);
    }
    if (UserSid.Length != 0) {
      // Tag 26 is (3 << 3) | 2, field 3 as a length-delimited field: a byte length followed by the
      // UTF-8 bytes.
      output.WriteRawTag(26);
      output.WriteString(UserSid);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Identity != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Identity);
    }
    if (Type != global::GrpcProto.ViewDataType.Unknown) {
      // The enum's int value is measured like an int32 varint, so small positive values cost one
      // byte after the tag.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
    }
    if (UserSid.Length != 0) {
      // Counts the length prefix plus the UTF-8 bytes: a 10-character ASCII SID costs 1 + 1 + 10 =
      // 12 bytes, while characters outside ASCII take several bytes each.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserSid);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(ReportWithUserSidRequest other) {
    if (other == null) {
      return;
    }
    if (other.Identity != 0) {
      Identity = other.Identity;
    }
    // Unknown in the source is treated as not set, so it cannot overwrite a Type already chosen
    // here.
    if (other.Type != global::GrpcProto.ViewDataType.Unknown) {
      Type = other.Type;
    }
    // An empty source UserSid leaves the current value in place, so merging cannot clear a SID.
    if (other.UserSid.Length != 0) {
      UserSid = other.UserSid;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Identity = input.ReadInt32();
          break;
        }
        case 16: {
          // The read number is cast straight to ViewDataType, so enum numbers this build does not
          // name are kept in Type and do not go to _unknownFields.
          Type = (global::GrpcProto.ViewDataType) input.ReadEnum();
          break;
        }
        case 26: {
          // Reads the length prefix and decodes that many bytes as UTF-8; the result passes
          // through the setter, which accepts it because it is never null.
          UserSid = input.ReadString();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Carries seven fields: four strings (fields 1 to 4), an int timeout (field 5) and two bools
/// (fields 6 and 7); each is omitted on the wire when empty, zero or false.
/// </summary>
public sealed class ReportServerSettingsResponse : pb::IMessage<ReportServerSettingsResponse>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<ReportServerSettingsResponse> _parser = new pb::MessageParser<ReportServerSettingsResponse>(() => new ReportServerSettingsResponse());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<ReportServerSettingsResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 3 picks this message's entry in the file descriptor's message list and has to match
    // its position in the schema.
    get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ReportServerSettingsResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ReportServerSettingsResponse(ReportServerSettingsResponse other) : this() {
    // Every field is an immutable string or a value type, so plain assignment is enough; only the
    // unknown-field set goes through Clone.
    reporterMachineName_ = other.reporterMachineName_;
    reportServerUri_ = other.reportServerUri_;
    reportServerUsername_ = other.reportServerUsername_;
    reportServerPassword_ = other.reportServerPassword_;
    reportServerTimeoutSec_ = other.reportServerTimeoutSec_;
    reportServerEnabled_ = other.reportServerEnabled_;
    checkSsrsDbConnection_ = other.checkSsrsDbConnection_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ReportServerSettingsResponse Clone() {
    return new ReportServerSettingsResponse(this);
  }

  /// <summary>Field number for the "ReporterMachineName" field.</summary>
  public const int ReporterMachineNameFieldNumber = 1;
  /// <summary>
  /// Each string field starts as the empty string and its setter rejects null, so Length can be
  /// read without a null check anywhere below.
  /// </summary>
  private string reporterMachineName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string ReporterMachineName {
    get { return reporterMachineName_; }
    set {
      reporterMachineName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ReportServerUri" field.</summary>
  public const int ReportServerUriFieldNumber = 2;
  private string reportServerUri_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string ReportServerUri {
    get { return reportServerUri_; }
    set {
      reportServerUri_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ReportServerUsername" field.</summary>
  public const int ReportServerUsernameFieldNumber = 3;
  private string reportServerUsername_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string ReportServerUsername {
    get { return reportServerUsername_; }
    set {
      reportServerUsername_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ReportServerPassword" field.</summary>
  public const int ReportServerPasswordFieldNumber = 4;
  private string reportServerPassword_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string ReportServerPassword {
    get { return reportServerPassword_; }
    set {
      reportServerPassword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ReportServerTimeoutSec" field.</summary>
  public const int ReportServerTimeoutSecFieldNumber = 5;
  /// <summary>
  /// Zero is the default and is never written, so a receiver reads an absent timeout and an
  /// explicit 0 the same way.
  /// </summary>
  private int reportServerTimeoutSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int ReportServerTimeoutSec {
    get { return reportServerTimeoutSec_; }
    set {
      reportServerTimeoutSec_ = value;
    }
  }

  /// <summary>Field number for the "ReportServerEnabled" field.</summary>
  public const int ReportServerEnabledFieldNumber = 6;
  /// <summary>
  /// False is the default for both flags: it is never written, and MergeFrom cannot copy it over a
  /// true value.
  /// </summary>
  private bool reportServerEnabled_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool ReportServerEnabled {
    get { return reportServerEnabled_; }
    set {
      reportServerEnabled_ = value;
    }
  }

  /// <summary>Field number for the "CheckSsrsDbConnection" field.</summary>
  public const int CheckSsrsDbConnectionFieldNumber = 7;
  private bool checkSsrsDbConnection_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool CheckSsrsDbConnection {
    get { return checkSsrsDbConnection_; }
    set {
      checkSsrsDbConnection_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ReportServerSettingsResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(ReportServerSettingsResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ReporterMachineName != other.ReporterMachineName) return false;
    if (ReportServerUri != other.ReportServerUri) return false;
    if (ReportServerUsername != other.ReportServerUsername) return false;
    if (ReportServerPassword != other.ReportServerPassword) return false;
    if (ReportServerTimeoutSec != other.ReportServerTimeoutSec) return false;
    if (ReportServerEnabled != other.ReportServerEnabled) return false;
    if (CheckSsrsDbConnection != other.CheckSsrsDbConnection) return false;
    // Compares all seven fields in declaration order and stops at the first difference, then
    // compares the unknown-field sets.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Follows the same XOR-from-1 pattern, skipping empty strings, zero and false; with only
    // ReportServerEnabled set, true hashes to 1 and the result is 1 ^ 1 = 0.
    if (ReporterMachineName.Length != 0) hash ^= ReporterMachineName.GetHashCode();
    if (ReportServerUri.Length != 0) hash ^= ReportServerUri.GetHashCode();
    if (ReportServerUsername.Length != 0) hash ^= ReportServerUsername.GetHashCode();
    if (ReportServerPassword.Length != 0) hash ^= ReportServerPassword.GetHashCode();
    if (ReportServerTimeoutSec != 0) hash ^= ReportServerTimeoutSec.GetHashCode();
    if (ReportServerEnabled != false) hash ^= ReportServerEnabled.GetHashCode();
    if (CheckSsrsDbConnection != false) hash ^= CheckSsrsDbConnection.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (ReporterMachineName.Length != 0) {
      // Tags 10, 18, 26 and 34 are (n << 3) | 2 for fields 1 to 4, the length-delimited wire type
      // used for strings.
      output.WriteRawTag(10);
      output.WriteString(ReporterMachineName);
    }
    if (ReportServerUri.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(ReportServerUri);
    }
    if (ReportServerUsername.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(ReportServerUsername);
    }
    if (ReportServerPassword.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(ReportServerPassword);
    }
    if (ReportServerTimeoutSec != 0) {
      // Tags 40, 48 and 56 are (n << 3) | 0 for fields 5 to 7, all varints; each bool is written
      // as 0 or 1.
      output.WriteRawTag(40);
      output.WriteInt32(ReportServerTimeoutSec);
    }
    if (ReportServerEnabled != false) {
      output.WriteRawTag(48);
      output.WriteBool(ReportServerEnabled);
    }
    if (CheckSsrsDbConnection != false) {
      output.WriteRawTag(56);
      output.WriteBool(CheckSsrsDbConnection);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (ReporterMachineName.Length != 0) {
      // A machine name of five ASCII characters costs 1 tag byte + 1 length byte + 5 bytes = 7.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ReporterMachineName);
    }
    if (ReportServerUri.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ReportServerUri);
    }
    if (ReportServerUsername.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ReportServerUsername);
    }
    if (ReportServerPassword.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ReportServerPassword);
    }
    if (ReportServerTimeoutSec != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReportServerTimeoutSec);
    }
    if (ReportServerEnabled != false) {
      // A true bool always encodes as one tag byte and one value byte, so its size is a fixed 1 +
      // 1 and needs no computing; with a five-letter machine name, timeout 30 and both flags set,
      // the total is 7 + 2 + 2 + 2 = 13.
      size += 1 + 1;
    }
    if (CheckSsrsDbConnection != false) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(ReportServerSettingsResponse other) {
    if (other == null) {
      return;
    }
    // Each field is copied only when the source holds a non-default value, so merging fills or
    // overwrites settings but never clears a string, zeroes the timeout or turns a flag off.
    if (other.ReporterMachineName.Length != 0) {
      ReporterMachineName = other.ReporterMachineName;
    }
    if (other.ReportServerUri.Length != 0) {
      ReportServerUri = other.ReportServerUri;
    }
    if (other.ReportServerUsername.Length != 0) {
      ReportServerUsername = other.ReportServerUsername;
    }
    if (other.ReportServerPassword.Length != 0) {
      ReportServerPassword = other.ReportServerPassword;
    }
    if (other.ReportServerTimeoutSec != 0) {
      ReportServerTimeoutSec = other.ReportServerTimeoutSec;
    }
    if (other.ReportServerEnabled != false) {
      ReportServerEnabled = other.ReportServerEnabled;
    }
    if (other.CheckSsrsDbConnection != false) {
      CheckSsrsDbConnection = other.CheckSsrsDbConnection;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Same loop as the other messages: it stops when ReadTag returns 0, and a repeated tag
    // overwrites the earlier value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Anything else, including a known field number with an unexpected wire type, is stored
          // in _unknownFields and written back out later.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          ReporterMachineName = input.ReadString();
          break;
        }
        case 18: {
          ReportServerUri = input.ReadString();
          break;
        }
        case 26: {
          ReportServerUsername = input.ReadString();
          break;
        }
        case 34: {
          // The decoded string is kept in memory exactly as received and is included in Equals,
          // GetHashCode and every write.
          ReportServerPassword = input.ReadString();
          break;
        }
        case 40: {
          ReportServerTimeoutSec = input.ReadInt32();
          break;
        }
        case 48: {
          // ReadBool treats any non-zero varint as true, so the stored flag is always a plain true
          // or false.
          ReportServerEnabled = input.ReadBool();
          break;
        }
        case 56: {
          CheckSsrsDbConnection = input.ReadBool();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
