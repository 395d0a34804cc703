/*
 * Defines two protobuf message types that carry mail-server connection settings: one with seven
 * fields including a tenant id, and one with six fields and no tenant id. Each type keeps its
 * values in private backing fields and exposes them through properties. Binary writing goes
 * through InternalWriteTo, binary reading goes through InternalMergeFrom, and CalculateSize
 * predicts the exact byte count the writer will produce. String fields track presence with a null
 * backing value, while the bool and int fields treat false and zero as absent and are then never
 * written. Tags the reader does not recognise are kept in an unknown-field set and written back
 * out, so a read-then-write round trip keeps them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GrpcEmailServiceProto {

  #region Messages
  /// <summary>
  /// Seven numbered fields, written with tags 8, 18, 26, 34, 42, 48 and 58, one per field. The same
  /// tag numbers must appear in InternalWriteTo, CalculateSize and InternalMergeFrom, or bytes
  /// written by one method will not be read back into the same property by the other.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class AzureServerSettings : pb::IMessage<AzureServerSettings>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A single shared parser whose factory builds a new empty instance for every parse; parsing
    /// then fills that instance through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<AzureServerSettings> _parser =
      new pb::MessageParser<AzureServerSettings>(() => new AzureServerSettings());
    /// <summary>
    /// Holds fields read from the wire whose tag this class does not handle. It stays null until
    /// such a tag is met, so every writer, sizer, comparer and merger below checks for null before
    /// using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<AzureServerSettings> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Takes the descriptor at position 12 of the message-type list held by
      // EmailServiceReflection. The index must match this message's place in that list, or
      // reflection-based code such as the JSON formatting in ToString will see the wrong schema.
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member, so code that holds only an IMessage reaches the same static
      // descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AzureServerSettings() {
    }

    /// <summary>
    /// Copy constructor behind Clone. Value fields and string references are copied as they are,
    /// which is sound because strings cannot change in place, and null backing strings stay null so
    /// presence carries over to the copy. Any field added to this message must also be copied here,
    /// or Clone will lose it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AzureServerSettings(AzureServerSettings other) : this() {
      useCustomSettings_ = other.useCustomSettings_;
      mailApiUrl_ = other.mailApiUrl_;
      clientId_ = other.clientId_;
      clientSecret_ = other.clientSecret_;
      tenantId_ = other.tenantId_;
      timeoutMs_ = other.timeoutMs_;
      from_ = other.from_;
      // The unknown-field set is cloned rather than shared, so later merges into the copy do not
      // alter the source's set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AzureServerSettings Clone() {
      // Returns a separate instance; setting a property on the result leaves this message
      // untouched.
      return new AzureServerSettings(this);
    }

    /// <summary>Field number for the "use_custom_settings" field.</summary>
    public const int UseCustomSettingsFieldNumber = 1;
    /// <summary>
    /// Plain bool with no presence tracking: false is both the default and the value that is
    /// skipped when writing, hashing and merging.
    /// </summary>
    private bool useCustomSettings_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool UseCustomSettings {
      get { return useCustomSettings_; }
      set {
        useCustomSettings_ = value;
      }
    }

    /// <summary>Field number for the "mail_api_url" field.</summary>
    public const int MailApiUrlFieldNumber = 2;
    /// <summary>
    /// Backing strings like this one use null to mean "not set". The property getter turns null
    /// into an empty string, while HasMailApiUrl looks at the null directly.
    /// </summary>
    private string mailApiUrl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string MailApiUrl {
      get { return mailApiUrl_ ?? ""; }
      set {
        // Assigning null throws, so ClearMailApiUrl is the only way back to the unset state.
        // Assigning an empty string marks the field present, and it is then written with a zero
        // length prefix.
        mailApiUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "mail_api_url" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMailApiUrl {
      // True after any assignment, even of an empty string, and after a tag-18 entry has been
      // parsed; false after construction or ClearMailApiUrl.
      get { return mailApiUrl_ != null; }
    }
    /// <summary>Clears the value of the "mail_api_url" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMailApiUrl() {
      // Returning the field to null makes InternalWriteTo, CalculateSize, GetHashCode and
      // MergeFrom all skip it.
      mailApiUrl_ = null;
    }

    /// <summary>Field number for the "client_id" field.</summary>
    public const int ClientIdFieldNumber = 3;
    private string clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ClientId {
      get { return clientId_ ?? ""; }
      set {
        // Same rule as MailApiUrl: null is rejected, and ClearClientId is how the field is unset.
        clientId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "client_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasClientId {
      get { return clientId_ != null; }
    }
    /// <summary>Clears the value of the "client_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearClientId() {
      clientId_ = null;
    }

    /// <summary>Field number for the "client_secret" field.</summary>
    public const int ClientSecretFieldNumber = 4;
    private string clientSecret_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ClientSecret {
      get { return clientSecret_ ?? ""; }
      set {
        // Same null-versus-empty presence rule as the other string fields; the value is written as
        // field 4 with tag 34.
        clientSecret_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "client_secret" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasClientSecret {
      get { return clientSecret_ != null; }
    }
    /// <summary>Clears the value of the "client_secret" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearClientSecret() {
      clientSecret_ = null;
    }

    /// <summary>Field number for the "tenant_id" field.</summary>
    public const int TenantIdFieldNumber = 5;
    private string tenantId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string TenantId {
      get { return tenantId_ ?? ""; }
      set {
        // Field 5, written with tag 42; this field exists only in this message type, not in
        // GoogleServerSettings.
        tenantId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "tenant_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTenantId {
      get { return tenantId_ != null; }
    }
    /// <summary>Clears the value of the "tenant_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTenantId() {
      tenantId_ = null;
    }

    /// <summary>Field number for the "timeout_ms" field.</summary>
    public const int TimeoutMsFieldNumber = 6;
    /// <summary>
    /// Signed 32-bit value with no presence tracking. Zero counts as absent and is neither written
    /// nor merged. A negative value is accepted, but as a varint it takes ten bytes on the wire.
    /// </summary>
    private int timeoutMs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int TimeoutMs {
      get { return timeoutMs_; }
      set {
        timeoutMs_ = value;
      }
    }

    /// <summary>Field number for the "from" field.</summary>
    public const int FromFieldNumber = 7;
    private string from_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string From {
      get { return from_ ?? ""; }
      set {
        // Field 7, the last known field written; it follows the same null-versus-empty presence
        // rule as the other strings.
        from_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "from" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFrom {
      get { return from_ != null; }
    }
    /// <summary>Clears the value of the "from" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFrom() {
      from_ = null;
    }

    /// <summary>
    /// Anything that is not an AzureServerSettings, including null, becomes null through the as
    /// cast and so compares unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as AzureServerSettings);
    }

    /// <summary>
    /// Returns false for null and true at once for the same reference. Otherwise it compares every
    /// field value in turn and finally the unknown-field sets, so two messages that differ only in
    /// an unrecognised tag are not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(AzureServerSettings other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UseCustomSettings != other.UseCustomSettings) return false;
      if (MailApiUrl != other.MailApiUrl) return false;
      if (ClientId != other.ClientId) return false;
      if (ClientSecret != other.ClientSecret) return false;
      if (TenantId != other.TenantId) return false;
      if (TimeoutMs != other.TimeoutMs) return false;
      if (From != other.From) return false;
      // The static object.Equals copes with either unknown-field set being null, and two null sets
      // count as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present or non-default field. Example: with only
      // UseCustomSettings true, bool true hashes to 1, giving 1 ^ 1 = 0. With only TimeoutMs 5000,
      // an int hashes to itself, giving 1 ^ 5000 = 5001.
      int hash = 1;
      if (UseCustomSettings != false) hash ^= UseCustomSettings.GetHashCode();
      if (HasMailApiUrl) hash ^= MailApiUrl.GetHashCode();
      if (HasClientId) hash ^= ClientId.GetHashCode();
      if (HasClientSecret) hash ^= ClientSecret.GetHashCode();
      if (HasTenantId) hash ^= TenantId.GetHashCode();
      if (TimeoutMs != 0) hash ^= TimeoutMs.GetHashCode();
      if (HasFrom) hash ^= From.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for logging and debugging, using the descriptor found
      // above.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The library calls InternalWriteTo below with a write context over this stream.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order and only when present. Each tag is the field
      // number shifted left three bits, plus the wire type. Field 1 as a varint gives 1<<3|0 = 8,
      // and field 2 as a length-delimited string gives 2<<3|2 = 18.
      if (UseCustomSettings != false) {
        output.WriteRawTag(8);
        output.WriteBool(UseCustomSettings);
      }
      if (HasMailApiUrl) {
        output.WriteRawTag(18);
        output.WriteString(MailApiUrl);
      }
      if (HasClientId) {
        output.WriteRawTag(26);
        output.WriteString(ClientId);
      }
      if (HasClientSecret) {
        output.WriteRawTag(34);
        output.WriteString(ClientSecret);
      }
      if (HasTenantId) {
        // Tag 42 is field 5, length-delimited: 5<<3|2 = 42.
        output.WriteRawTag(42);
        output.WriteString(TenantId);
      }
      if (TimeoutMs != 0) {
        // Tag 48 is field 6 as a varint: 6<<3|0 = 48.
        output.WriteRawTag(48);
        output.WriteInt32(TimeoutMs);
      }
      if (HasFrom) {
        // Tag 58 is field 7, length-delimited: 7<<3|2 = 58.
        output.WriteRawTag(58);
        output.WriteString(From);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after all known ones, so a round trip keeps their bytes,
        // though not their original position among the known fields.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must add exactly what InternalWriteTo writes, field by field and under the same
      // conditions, because the result is taken as the encoded length of the message.
      int size = 0;
      if (UseCustomSettings != false) {
        // One tag byte plus one byte for the encoded bool.
        size += 1 + 1;
      }
      if (HasMailApiUrl) {
        // One tag byte plus ComputeStringSize, which counts the varint length prefix and the UTF-8
        // bytes; "abc" gives 1 + (1 + 3) = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MailApiUrl);
      }
      if (HasClientId) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientId);
      }
      if (HasClientSecret) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientSecret);
      }
      if (HasTenantId) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TenantId);
      }
      if (TimeoutMs != 0) {
        // A TimeoutMs of 5000 needs a two-byte varint (above 127, below 16384), so this adds 1 + 2
        // = 3. Any negative value takes ten bytes, adding 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeoutMs);
      }
      if (HasFrom) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(From);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(AzureServerSettings other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only present or non-default values in the source overwrite this message, so a merge can
      // never turn UseCustomSettings back to false, zero a timeout or clear a string. Example:
      // this message has TimeoutMs 3000 and From set; the source has TimeoutMs 0 and ClientId set.
      // After the merge, TimeoutMs is still 3000, From is kept, and ClientId comes from the
      // source.
      if (other.UseCustomSettings != false) {
        UseCustomSettings = other.UseCustomSettings;
      }
      if (other.HasMailApiUrl) {
        MailApiUrl = other.MailApiUrl;
      }
      if (other.HasClientId) {
        ClientId = other.ClientId;
      }
      if (other.HasClientSecret) {
        ClientSecret = other.ClientSecret;
      }
      if (other.HasTenantId) {
        TenantId = other.TenantId;
      }
      if (other.TimeoutMs != 0) {
        TimeoutMs = other.TimeoutMs;
      }
      if (other.HasFrom) {
        From = other.From;
      }
      // Adds the source's unknown fields to this message's set, creating the set if this message
      // had none.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // The library calls InternalMergeFrom below. Values read this way merge into the current
      // ones instead of resetting the message first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; empty input leaves every
      // field as it was.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed below is stored as an unknown field instead of being dropped.
            // This includes a known field number arriving with a different wire type, such as
            // field 1 as a string (tag 10).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If the same tag appears more than once, each read overwrites the previous value, so
            // the last occurrence wins.
            UseCustomSettings = input.ReadBool();
            break;
          }
          case 18: {
            MailApiUrl = input.ReadString();
            break;
          }
          case 26: {
            ClientId = input.ReadString();
            break;
          }
          case 34: {
            ClientSecret = input.ReadString();
            break;
          }
          case 42: {
            TenantId = input.ReadString();
            break;
          }
          case 48: {
            // Reads a varint and keeps its low 32 bits as a signed int, matching the WriteInt32
            // call in InternalWriteTo.
            TimeoutMs = input.ReadInt32();
            break;
          }
          case 58: {
            From = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Mirrors AzureServerSettings without the tenant_id field, so timeout_ms and from move to field
  /// numbers 5 and 6 and their tags become 40 and 50 instead of 48 and 58. Bytes written by one
  /// type and parsed as the other therefore send tags 42, 48 and 58, or 40 and 50, into the
  /// unknown-field set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class GoogleServerSettings : pb::IMessage<GoogleServerSettings>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A single shared parser whose factory builds an empty GoogleServerSettings for every parse.
    /// </summary>
    private static readonly pb::MessageParser<GoogleServerSettings> _parser =
      new pb::MessageParser<GoogleServerSettings>(() => new GoogleServerSettings());
    /// <summary>
    /// Store for unrecognised tags; it stays null until InternalMergeFrom meets one.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<GoogleServerSettings> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Takes position 13 of the same message-type list in which AzureServerSettings sits at 12.
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GoogleServerSettings() {
    }

    /// <summary>
    /// Copies all six fields and clones the unknown-field set. Null backing strings stay null, so
    /// the copy reports the same Has values as the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GoogleServerSettings(GoogleServerSettings other) : this() {
      useCustomSettings_ = other.useCustomSettings_;
      mailApiUrl_ = other.mailApiUrl_;
      clientId_ = other.clientId_;
      clientSecret_ = other.clientSecret_;
      timeoutMs_ = other.timeoutMs_;
      from_ = other.from_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GoogleServerSettings Clone() {
      return new GoogleServerSettings(this);
    }

    /// <summary>Field number for the "use_custom_settings" field.</summary>
    public const int UseCustomSettingsFieldNumber = 1;
    /// <summary>
    /// No presence tracking; false is skipped when writing, hashing and merging.
    /// </summary>
    private bool useCustomSettings_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool UseCustomSettings {
      get { return useCustomSettings_; }
      set {
        useCustomSettings_ = value;
      }
    }

    /// <summary>Field number for the "mail_api_url" field.</summary>
    public const int MailApiUrlFieldNumber = 2;
    private string mailApiUrl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string MailApiUrl {
      get { return mailApiUrl_ ?? ""; }
      set {
        // Null is rejected; ClearMailApiUrl returns the field to the unset state, and an empty
        // string counts as set.
        mailApiUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "mail_api_url" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMailApiUrl {
      get { return mailApiUrl_ != null; }
    }
    /// <summary>Clears the value of the "mail_api_url" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMailApiUrl() {
      mailApiUrl_ = null;
    }

    /// <summary>Field number for the "client_id" field.</summary>
    public const int ClientIdFieldNumber = 3;
    private string clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ClientId {
      get { return clientId_ ?? ""; }
      set {
        // Same presence rule: the backing field is null until assigned, and the getter shows an
        // empty string meanwhile.
        clientId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "client_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasClientId {
      get { return clientId_ != null; }
    }
    /// <summary>Clears the value of the "client_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearClientId() {
      clientId_ = null;
    }

    /// <summary>Field number for the "client_secret" field.</summary>
    public const int ClientSecretFieldNumber = 4;
    private string clientSecret_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ClientSecret {
      get { return clientSecret_ ?? ""; }
      set {
        // Written as field 4 with tag 34, the same number and tag as in AzureServerSettings.
        clientSecret_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "client_secret" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasClientSecret {
      get { return clientSecret_ != null; }
    }
    /// <summary>Clears the value of the "client_secret" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearClientSecret() {
      clientSecret_ = null;
    }

    /// <summary>Field number for the "timeout_ms" field.</summary>
    public const int TimeoutMsFieldNumber = 5;
    /// <summary>
    /// Field 5 here, unlike field 6 in AzureServerSettings. Zero counts as absent, and negative
    /// values cost ten bytes as a varint.
    /// </summary>
    private int timeoutMs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int TimeoutMs {
      get { return timeoutMs_; }
      set {
        timeoutMs_ = value;
      }
    }

    /// <summary>Field number for the "from" field.</summary>
    public const int FromFieldNumber = 6;
    /// <summary>
    /// Field 6, the last known field written for this type.
    /// </summary>
    private string from_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string From {
      get { return from_ ?? ""; }
      set {
        from_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "from" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFrom {
      get { return from_ != null; }
    }
    /// <summary>Clears the value of the "from" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFrom() {
      from_ = null;
    }

    /// <summary>
    /// Non-matching types and null become null through the as cast and compare unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GoogleServerSettings);
    }

    /// <summary>
    /// Checks null and identity first, then the six fields in order, then the unknown-field sets.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(GoogleServerSettings other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UseCustomSettings != other.UseCustomSettings) return false;
      if (MailApiUrl != other.MailApiUrl) return false;
      if (ClientId != other.ClientId) return false;
      if (ClientSecret != other.ClientSecret) return false;
      if (TimeoutMs != other.TimeoutMs) return false;
      if (From != other.From) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Same XOR scheme as above. Example: with only TimeoutMs 40 set, the result is 1 ^ 40 = 41;
      // setting any string as well XORs its string hash in too.
      int hash = 1;
      if (UseCustomSettings != false) hash ^= UseCustomSettings.GetHashCode();
      if (HasMailApiUrl) hash ^= MailApiUrl.GetHashCode();
      if (HasClientId) hash ^= ClientId.GetHashCode();
      if (HasClientSecret) hash ^= ClientSecret.GetHashCode();
      if (TimeoutMs != 0) hash ^= TimeoutMs.GetHashCode();
      if (HasFrom) hash ^= From.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // JSON text for logging and debugging, built from the descriptor at position 13.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The library calls InternalWriteTo below with a write context over this stream.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Written in field-number order and only when present, using the same tag rule as
      // AzureServerSettings for fields 1 to 4.
      if (UseCustomSettings != false) {
        output.WriteRawTag(8);
        output.WriteBool(UseCustomSettings);
      }
      if (HasMailApiUrl) {
        output.WriteRawTag(18);
        output.WriteString(MailApiUrl);
      }
      if (HasClientId) {
        output.WriteRawTag(26);
        output.WriteString(ClientId);
      }
      if (HasClientSecret) {
        output.WriteRawTag(34);
        output.WriteString(ClientSecret);
      }
      if (TimeoutMs != 0) {
        // Tag 40 is field 5 as a varint: 5<<3|0 = 40.
        output.WriteRawTag(40);
        output.WriteInt32(TimeoutMs);
      }
      if (HasFrom) {
        // Tag 50 is field 6, length-delimited: 6<<3|2 = 50.
        output.WriteRawTag(50);
        output.WriteString(From);
      }
      if (_unknownFields != null) {
        // Unknown fields, including any tags from the other settings type, are written back after
        // the known fields.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo exactly. Example: with UseCustomSettings true and From "a", the
      // size is (1 + 1) + (1 + 1 + 1) = 5 bytes.
      int size = 0;
      if (UseCustomSettings != false) {
        size += 1 + 1;
      }
      if (HasMailApiUrl) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MailApiUrl);
      }
      if (HasClientId) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientId);
      }
      if (HasClientSecret) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientSecret);
      }
      if (TimeoutMs != 0) {
        // One tag byte plus the varint length of the timeout: a value of 300 needs two bytes,
        // adding 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeoutMs);
      }
      if (HasFrom) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(From);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(GoogleServerSettings other) {
      // A null source changes nothing.
      if (other == null) {
        return;
      }
      // As in the other type, only present or non-default source values are copied. A merge cannot
      // reset a value to false, zero or unset.
      if (other.UseCustomSettings != false) {
        UseCustomSettings = other.UseCustomSettings;
      }
      if (other.HasMailApiUrl) {
        MailApiUrl = other.MailApiUrl;
      }
      if (other.HasClientId) {
        ClientId = other.ClientId;
      }
      if (other.HasClientSecret) {
        ClientSecret = other.ClientSecret;
      }
      if (other.TimeoutMs != 0) {
        TimeoutMs = other.TimeoutMs;
      }
      if (other.HasFrom) {
        From = other.From;
      }
      // Combines both unknown-field sets, creating this message's set if it was null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to the library, which calls InternalMergeFrom below and merges into existing
      // values.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of input; repeated tags overwrite earlier
      // values.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unhandled tags, such as 42, 48 and 58 from AzureServerSettings bytes, are kept here
            // and written back out later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            UseCustomSettings = input.ReadBool();
            break;
          }
          case 18: {
            MailApiUrl = input.ReadString();
            break;
          }
          case 26: {
            ClientId = input.ReadString();
            break;
          }
          case 34: {
            ClientSecret = input.ReadString();
            break;
          }
          // Tag 40 carries the timeout as a varint in this type; tag 48 would fall to the default
          // branch.
          case 40: {
            TimeoutMs = input.ReadInt32();
            break;
          }
          case 50: {
            From = input.ReadString();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
