/*
 * Defines two protobuf messages for syslog configuration: SyslogSettings holds an enable flag,
 * server, facility, transport protocol, port and nested audit settings, and
 * TestSyslogIntegrationResponse carries an optional error message and a list of untrusted
 * certificates. Each message serializes through InternalWriteTo, which emits only present or
 * non-default fields as tag and value pairs. CalculateSize computes the same byte count in
 * advance. Parsing runs InternalMergeFrom, a loop that dispatches on each wire tag and keeps
 * unrecognized fields in _unknownFields so they are written back out. Clone, Equals, GetHashCode
 * and MergeFrom walk the same set of fields, so a new field has to be handled in each of them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MelneRio.Proto.Monitor;

#region Messages
/// <summary>
///Syslog settings.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class SyslogSettings : pb::IMessage<SyslogSettings>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory makes an empty instance for InternalMergeFrom to fill, so each
  /// parse returns a fresh message.
  /// </summary>
  private static readonly pb::MessageParser<SyslogSettings> _parser = new pb::MessageParser<SyslogSettings>(() => new SyslogSettings());
  /// <summary>
  /// Fields read with tags this class does not recognize are kept here and written back after the
  /// known fields; the reference stays null until the first such field arrives.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<SyslogSettings> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 16 into the Settings file descriptor's message list; it has to match this message's
    // position there, or reflection and JSON formatting would describe the wrong type.
    get { return global::MelneRio.Proto.Monitor.SettingsReflection.Descriptor.MessageTypes[16]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SyslogSettings() {
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SyslogSettings(SyslogSettings other) : this() {
    enable_ = other.enable_;
    server_ = other.server_;
    facility_ = other.facility_;
    protocol_ = other.protocol_;
    port_ = other.port_;
    // Audit is a mutable message, so the copy gets its own clone rather than a shared reference;
    // an absent Audit stays null.
    audit_ = other.audit_ != null ? other.audit_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SyslogSettings Clone() {
    return new SyslogSettings(this);
  }

  /// <summary>Field number for the "Enable" field.</summary>
  public const int EnableFieldNumber = 1;
  private bool enable_;
  /// <summary>
  ///Enable is true means syslog integration should be enabled.
  ///False value means syslog integration should be disabled.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Enable {
    get { return enable_; }
    set {
      enable_ = value;
    }
  }

  /// <summary>Field number for the "Server" field.</summary>
  public const int ServerFieldNumber = 2;
  /// <summary>
  /// Starts as "" and the setter refuses null, which is why GetHashCode, InternalWriteTo,
  /// CalculateSize and MergeFrom can read Server.Length without a null check.
  /// </summary>
  private string server_ = "";
  /// <summary>
  ///Syslog server DNS address.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Server {
    get { return server_; }
    set {
      // CheckNotNull throws ArgumentNullException for null; use "" to mean no server.
      server_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Facility" field.</summary>
  public const int FacilityFieldNumber = 3;
  /// <summary>
  /// Unknown serves as the unset value: a facility equal to it is not hashed, not written and not
  /// copied by MergeFrom.
  /// </summary>
  private global::MelneRio.Proto.Monitor.SyslogFacility facility_ = global::MelneRio.Proto.Monitor.SyslogFacility.Unknown;
  /// <summary>
  /// Facility represents syslog facility.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::MelneRio.Proto.Monitor.SyslogFacility Facility {
    get { return facility_; }
    set {
      facility_ = value;
    }
  }

  /// <summary>Field number for the "Protocol" field.</summary>
  public const int ProtocolFieldNumber = 4;
  /// <summary>
  /// Protocol_Unknown plays the same unset role for the transport protocol as Unknown does for
  /// Facility.
  /// </summary>
  private global::MelneRio.Proto.Monitor.SyslogTransportProtocol protocol_ = global::MelneRio.Proto.Monitor.SyslogTransportProtocol.Protocol_Unknown;
  /// <summary>
  /// Protocol represents syslog transport protocol.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::MelneRio.Proto.Monitor.SyslogTransportProtocol Protocol {
    get { return protocol_; }
    set {
      protocol_ = value;
    }
  }

  /// <summary>Field number for the "Port" field.</summary>
  public const int PortFieldNumber = 5;
  /// <summary>
  /// A port of 0 counts as unset, so it is never written and MergeFrom never copies it.
  /// </summary>
  private int port_;
  /// <summary>
  ///Server listening port.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Port {
    get { return port_; }
    set {
      port_ = value;
    }
  }

  /// <summary>Field number for the "Audit" field.</summary>
  public const int AuditFieldNumber = 6;
  /// <summary>
  /// Null means absent; unlike the scalar fields, presence is tracked here, so an empty
  /// AuditSettings is still written as a zero-length submessage.
  /// </summary>
  private global::MelneRio.Proto.Monitor.AuditSettings audit_;
  /// <summary>
  ///Audit events settings.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::MelneRio.Proto.Monitor.AuditSettings Audit {
    get { return audit_; }
    set {
      audit_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as SyslogSettings);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(SyslogSettings other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Enable != other.Enable) return false;
    if (Server != other.Server) return false;
    if (Facility != other.Facility) return false;
    if (Protocol != other.Protocol) return false;
    if (Port != other.Port) return false;
    // object.Equals copes with either side being null: two absent Audits compare equal, while one
    // absent and one present do not.
    if (!object.Equals(Audit, other.Audit)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Fields at their default value are left out of the hash in the same way they are left off the
    // wire; because XOR is order-independent, the order of these lines does not change the result.
    int hash = 1;
    if (Enable != false) hash ^= Enable.GetHashCode();
    if (Server.Length != 0) hash ^= Server.GetHashCode();
    if (Facility != global::MelneRio.Proto.Monitor.SyslogFacility.Unknown) hash ^= Facility.GetHashCode();
    if (Protocol != global::MelneRio.Proto.Monitor.SyslogTransportProtocol.Protocol_Unknown) hash ^= Protocol.GetHashCode();
    if (Port != 0) hash ^= Port.GetHashCode();
    if (audit_ != null) hash ^= Audit.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage calls back into InternalWriteTo through the IBufferMessage interface.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each raw tag is (field number << 3) | wire type. Tag 8 is field 1 as a varint, 18 is field 2
    // length-delimited, 24, 32 and 40 are fields 3 to 5 as varints, and 50 is field 6
    // length-delimited.
    if (Enable != false) {
      output.WriteRawTag(8);
      output.WriteBool(Enable);
    }
    if (Server.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Server);
    }
    if (Facility != global::MelneRio.Proto.Monitor.SyslogFacility.Unknown) {
      output.WriteRawTag(24);
      // Enums are written as their int value, so a number outside the declared members passes
      // through unchanged.
      output.WriteEnum((int) Facility);
    }
    if (Protocol != global::MelneRio.Proto.Monitor.SyslogTransportProtocol.Protocol_Unknown) {
      output.WriteRawTag(32);
      output.WriteEnum((int) Protocol);
    }
    if (Port != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Port);
    }
    if (audit_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(Audit);
    }
    if (_unknownFields != null) {
      // Unknown fields are written last, after every known field.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Enable != false) {
      // One tag byte plus one byte for the bool varint, since true encodes as the single byte 1.
      size += 1 + 1;
    }
    if (Server.Length != 0) {
      // Every tag in this message is below 128 and fits in one varint byte, hence the leading 1.
      // ComputeStringSize counts the UTF-8 bytes plus their length prefix, so Server "log" costs 1
      // + 1 + 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Server);
    }
    if (Facility != global::MelneRio.Proto.Monitor.SyslogFacility.Unknown) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Facility);
    }
    if (Protocol != global::MelneRio.Proto.Monitor.SyslogTransportProtocol.Protocol_Unknown) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Protocol);
    }
    if (Port != 0) {
      // Port 514 needs a two-byte varint, so this field costs 3 bytes. A negative port is
      // sign-extended and takes 10 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Port);
    }
    if (audit_ != null) {
      // ComputeMessageSize includes the nested message's own length prefix, matching WriteMessage
      // above.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Audit);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(SyslogSettings other) {
    // Merging from null does nothing.
    if (other == null) {
      return;
    }
    // Scalars are copied only when they are non-default in other, so a merge can never reset a
    // field: a source with Enable false leaves a true Enable unchanged.
    if (other.Enable != false) {
      Enable = other.Enable;
    }
    if (other.Server.Length != 0) {
      Server = other.Server;
    }
    if (other.Facility != global::MelneRio.Proto.Monitor.SyslogFacility.Unknown) {
      Facility = other.Facility;
    }
    if (other.Protocol != global::MelneRio.Proto.Monitor.SyslogTransportProtocol.Protocol_Unknown) {
      Protocol = other.Protocol;
    }
    if (other.Port != 0) {
      Port = other.Port;
    }
    if (other.audit_ != null) {
      // Audit is merged into the existing instance, which is created first if absent, rather than
      // being replaced.
      if (audit_ == null) {
        Audit = new global::MelneRio.Proto.Monitor.AuditSettings();
      }
      Audit.MergeFrom(other.Audit);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage drives InternalMergeFrom. Existing values are not cleared first, so parsing
    // into a used instance overwrites or merges into it.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length-limited submessage, which
    // ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed below, including a known field number that arrives with a different
          // wire type, is kept in _unknownFields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Enable = input.ReadBool();
          break;
        }
        case 18: {
          Server = input.ReadString();
          break;
        }
        case 24: {
          // The int read from the wire is cast without a range check, so unrecognized facility
          // numbers are kept as they are.
          Facility = (global::MelneRio.Proto.Monitor.SyslogFacility) input.ReadEnum();
          break;
        }
        case 32: {
          Protocol = (global::MelneRio.Proto.Monitor.SyslogTransportProtocol) input.ReadEnum();
          break;
        }
        case 40: {
          Port = input.ReadInt32();
          break;
        }
        case 50: {
          // When field 6 appears more than once, later records merge into the Audit already read
          // instead of replacing it.
          if (audit_ == null) {
            Audit = new global::MelneRio.Proto.Monitor.AuditSettings();
          }
          input.ReadMessage(Audit);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Test syslog integration response message.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class TestSyslogIntegrationResponse : pb::IMessage<TestSyslogIntegrationResponse>
    , pb::IBufferMessage
{
  /// <summary>
  /// Codec for field 2 with tag 18 ((2 &lt;&lt; 3) | 2, length-delimited); writing, sizing and
  /// reading each SslCert entry all go through it.
  /// </summary>
  private static readonly pb::FieldCodec<global::MelneRio.Proto.Monitor.SslCert> _repeated_untrustedCertificates_codec
      = pb::FieldCodec.ForMessage(18, global::MelneRio.Proto.Monitor.SslCert.Parser);
  private static readonly pb::MessageParser<TestSyslogIntegrationResponse> _parser = new pb::MessageParser<TestSyslogIntegrationResponse>(() => new TestSyslogIntegrationResponse());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<TestSyslogIntegrationResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::MelneRio.Proto.Monitor.SettingsReflection.Descriptor.MessageTypes[17]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public TestSyslogIntegrationResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public TestSyslogIntegrationResponse(TestSyslogIntegrationResponse other) : this() {
    errorMessage_ = other.errorMessage_;
    // Clone gives the copy its own list, so adding to or removing from one list does not affect
    // the other.
    untrustedCertificates_ = other.untrustedCertificates_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public TestSyslogIntegrationResponse Clone() {
    return new TestSyslogIntegrationResponse(this);
  }

  /// <summary>Field number for the "ErrorMessage" field.</summary>
  public const int ErrorMessageFieldNumber = 1;
  /// <summary>
  /// Null means unset, which keeps unset apart from an explicit empty string; HasErrorMessage and
  /// ClearErrorMessage work on this distinction.
  /// </summary>
  private string errorMessage_;
  /// <summary>
  ///Error message of the syslog server validation.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ErrorMessage {
    // An unset message reads as "", so callers that need to tell the two cases apart must check
    // HasErrorMessage.
    get { return errorMessage_ ?? ""; }
    set {
      errorMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "ErrorMessage" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasErrorMessage {
    get { return errorMessage_ != null; }
  }
  /// <summary>Clears the value of the "ErrorMessage" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearErrorMessage() {
    // Back to unset, so the field is dropped from output and from the hash.
    errorMessage_ = null;
  }

  /// <summary>Field number for the "UntrustedCertificates" field.</summary>
  public const int UntrustedCertificatesFieldNumber = 2;
  /// <summary>
  /// Readonly and never null; there is no setter, so callers change the list in place.
  /// </summary>
  private readonly pbc::RepeatedField<global::MelneRio.Proto.Monitor.SslCert> untrustedCertificates_ = new pbc::RepeatedField<global::MelneRio.Proto.Monitor.SslCert>();
  /// <summary>
  ///Collection of none trusted certs.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::MelneRio.Proto.Monitor.SslCert> UntrustedCertificates {
    get { return untrustedCertificates_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as TestSyslogIntegrationResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(TestSyslogIntegrationResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ErrorMessage != other.ErrorMessage) return false;
    if(!untrustedCertificates_.Equals(other.untrustedCertificates_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (HasErrorMessage) hash ^= ErrorMessage.GetHashCode();
    hash ^= untrustedCertificates_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 10 is field 1, length-delimited. The field is written whenever it is set, even to "".
    if (HasErrorMessage) {
      output.WriteRawTag(10);
      output.WriteString(ErrorMessage);
    }
    // Writes one tag-18 record per certificate and nothing for an empty list.
    untrustedCertificates_.WriteTo(ref output, _repeated_untrustedCertificates_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (HasErrorMessage) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorMessage);
    }
    // Sums, for each element, the tag byte, the length prefix and the encoded SslCert.
    size += untrustedCertificates_.CalculateSize(_repeated_untrustedCertificates_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(TestSyslogIntegrationResponse other) {
    if (other == null) {
      return;
    }
    // Presence decides, not content: a set but empty ErrorMessage in other overwrites this one.
    if (other.HasErrorMessage) {
      ErrorMessage = other.ErrorMessage;
    }
    // Certificates are appended, not replaced: merging a response with two into one with one
    // leaves three.
    untrustedCertificates_.Add(other.untrustedCertificates_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If field 1 appears more than once, the last value read is kept.
          ErrorMessage = input.ReadString();
          break;
        }
        case 18: {
          // Appends the certificate from this tag-18 record to the list.
          untrustedCertificates_.AddEntriesFrom(ref input, _repeated_untrustedCertificates_codec);
          break;
        }
      }
    }
  }
}

#endregion


#endregion Designer generated code
