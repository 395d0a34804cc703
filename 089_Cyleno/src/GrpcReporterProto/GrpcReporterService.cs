/*
 * Defines two protobuf message types for a login exchange: GrpcLoginCredential carries a user name
 * and password as plain proto3 strings, and GrpcLoginIdentity carries an identity, role, two flags
 * and error details. Each type writes through WriteTo, which calls InternalWriteTo, and reads
 * through MergeFrom(CodedInputStream) or the static Parser, which feed InternalMergeFrom;
 * CalculateSize must match byte for byte what InternalWriteTo emits. Tags not recognised while
 * reading are kept in _unknownFields and written back out, so extra fields from a peer survive a
 * round trip. GrpcLoginIdentity tracks presence two ways: nullable wrapper values for strings and
 * ids, and bits in _hasBits0 for the role and the two flags.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GrpcReporterProto {

#region Messages
/// <summary>
/// Both fields use proto3 implicit presence: an empty string is never written, so an empty value
/// and a missing one read back the same, and the setters refuse null.
/// </summary>
public sealed class GrpcLoginCredential : pb::IMessage<GrpcLoginCredential>
    , pb::IBufferMessage {

  /// <summary>
  /// Shared parser whose factory supplies a fresh instance for each parse, which is then filled
  /// through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<GrpcLoginCredential> _parser = new pb::MessageParser<GrpcLoginCredential>(() => new GrpcLoginCredential());
  /// <summary>
  /// Holds fields whose tags this type does not know; it stays null until one is read, and the
  /// size, write and hash steps skip it while null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<GrpcLoginCredential> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 is this message's position in the file descriptor's message list, so it depends on
    // the order in which the schema declares its messages.
    get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // The non-generic IMessage view returns the same static descriptor, so reflection sees one
    // descriptor for the type.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GrpcLoginCredential() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GrpcLoginCredential(GrpcLoginCredential other) : this() {
    // Strings are immutable, so copying the references is enough for the two fields; only the
    // unknown-field set is cloned.
    userNameFull_ = other.userNameFull_;
    password_ = other.password_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GrpcLoginCredential Clone() {
    // Goes through the copy constructor, which copies both strings and clones the unknown-field
    // set.
    return new GrpcLoginCredential(this);
  }

  /// <summary>Field number for the "userNameFull" field.</summary>
  public const int UserNameFullFieldNumber = 1;
  /// <summary>
  /// Starts as the empty string, the proto3 default, so the getter does not return null.
  /// </summary>
  private string userNameFull_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string UserNameFull {
    get { return userNameFull_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, keeping this field non-null; assign an
      // empty string to mark it absent.
      userNameFull_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "password" field.</summary>
  public const int PasswordFieldNumber = 2;
  private string password_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Password {
    get { return password_; }
    set {
      // Same null guard as UserNameFull; an empty string is the only way to leave the password out
      // of the encoding.
      password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // The 'as' cast turns a value of any other type into null, which the typed overload reports as
    // unequal.
    return Equals(other as GrpcLoginCredential);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(GrpcLoginCredential other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // The same reference short-circuits before any string comparison.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // String inequality is ordinal and case-sensitive, so user names that differ only by case are
    // unequal.
    if (UserNameFull != other.UserNameFull) return false;
    if (Password != other.Password) return false;
    // Unknown fields take part in equality, so equal known fields with different unrecognised tags
    // still compare unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Seeded with 1 and combined by XOR; empty strings are skipped, and since equal messages skip
    // the same fields they still hash alike.
    int hash = 1;
    if (UserNameFull.Length != 0) hash ^= UserNameFull.GetHashCode();
    if (Password.Length != 0) hash ^= Password.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Renders the non-default fields as JSON for debugging; Password is among them whenever it is
    // non-empty.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage calls back into InternalWriteTo below through IBufferMessage.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 10 is (field 1 << 3) | wire type 2, a length-delimited value; it is written only for a
    // non-empty string, so an empty user name produces no bytes.
    if (UserNameFull.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(UserNameFull);
    }
    if (Password.Length != 0) {
      // Tag 18 is (2 << 3) | 2, the password as a length-delimited string.
      output.WriteRawTag(18);
      output.WriteString(Password);
    }
    if (_unknownFields != null) {
      // Unknown fields go after the known ones, so re-encoding keeps fields this type could not
      // interpret.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Mirrors InternalWriteTo field for field; each leading 1 is the single tag byte, which holds
    // while field numbers stay below 16. Example: UserNameFull "abc" costs 1 tag byte + 1 length
    // byte + 3 bytes = 5.
    int size = 0;
    if (UserNameFull.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserNameFull);
    }
    if (Password.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(GrpcLoginCredential other) {
    // A null argument is a no-op rather than an error.
    if (other == null) {
      return;
    }
    // Only non-empty values overwrite, so merging a message whose user name is empty keeps the
    // current one; a merge cannot clear a field.
    if (other.UserNameFull.Length != 0) {
      UserNameFull = other.UserNameFull;
    }
    if (other.Password.Length != 0) {
      Password = other.Password;
    }
    // Unknown fields from other are added to this instance's set, which is created if this side
    // had none.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reading goes through ReadRawMessage into InternalMergeFrom; existing values stay unless the
    // input sets them.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag yields 0 at the end of the input, which ends the loop; a field that appears twice
    // keeps the last value read.
    while ((tag = input.ReadTag()) != 0)
    {
      switch(tag) {
        default:
          // Any other tag, including a known field number sent with a different wire type, is
          // stored as an unknown field instead of failing the parse.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Reads a length prefix followed by that many UTF-8 bytes.
          UserNameFull = input.ReadString();
          break;
        }
        case 18: {
          Password = input.ReadString();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Unlike the credential, each field here can be absent as distinct from empty: the strings and the
/// two ids are nullable and travel as wrapper messages, while Role and the flags record presence in
/// _hasBits0.
/// </summary>
public sealed class GrpcLoginIdentity : pb::IMessage<GrpcLoginIdentity>
    , pb::IBufferMessage {

  private static readonly pb::MessageParser<GrpcLoginIdentity> _parser = new pb::MessageParser<GrpcLoginIdentity>(() => new GrpcLoginIdentity());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 for Role, 2 for IsAuthenticated, 4 for IsAuthorized; while a bit is clear,
  /// the getter returns the default whatever the backing field holds.
  /// </summary>
  private int _hasBits0;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<GrpcLoginIdentity> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 3 is this message's place in the file's message list, right after GrpcLoginCredential
    // at 2.
    get { return global::GrpcReporterProto.GrpcReporterServiceReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GrpcLoginIdentity() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GrpcLoginIdentity(GrpcLoginIdentity other) : this() {
    // The presence bits, role_ and the two flag fields are copied directly, bypassing the setters,
    // so an unset Role stays unset in the copy instead of being marked present; the wrapper values
    // copy through their properties, null included.
    _hasBits0 = other._hasBits0;
    FullUserName = other.FullUserName;
    Login = other.Login;
    Domain = other.Domain;
    Sid = other.Sid;
    role_ = other.role_;
    isAuthenticated_ = other.isAuthenticated_;
    isAuthorized_ = other.isAuthorized_;
    ReporterUserId = other.ReporterUserId;
    AuthenticationError = other.AuthenticationError;
    AuthenticationErrorCode = other.AuthenticationErrorCode;
    // The unknown-field set is cloned rather than shared.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GrpcLoginIdentity Clone() {
    // Presence carries over: a field that is null or unset here is null or unset in the clone.
    return new GrpcLoginIdentity(this);
  }

  /// <summary>Field number for the "fullUserName" field.</summary>
  public const int FullUserNameFieldNumber = 1;
  /// <summary>
  /// Codec for field 1 with tag 10, (1 &lt;&lt; 3) | 2: the string travels inside a wrapper
  /// message, so null means absent while an empty string is still written.
  /// </summary>
  private static readonly pb::FieldCodec<string> _single_fullUserName_codec = pb::FieldCodec.ForClassWrapper<string>(10);
  /// <summary>
  /// Null by default; no null check guards it, since null is how absence is expressed.
  /// </summary>
  private string fullUserName_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string FullUserName {
    get { return fullUserName_; }
    set {
      // Accepts null, which drops the field from the next write.
      fullUserName_ = value;
    }
  }

  /// <summary>Field number for the "login" field.</summary>
  public const int LoginFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2, length-delimited, using the same wrapper scheme as FullUserName.
  /// </summary>
  private static readonly pb::FieldCodec<string> _single_login_codec = pb::FieldCodec.ForClassWrapper<string>(18);
  private string login_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Login {
    get { return login_; }
    set {
      login_ = value;
    }
  }

  /// <summary>Field number for the "domain" field.</summary>
  public const int DomainFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 under the same (number &lt;&lt; 3) | 2 rule.
  /// </summary>
  private static readonly pb::FieldCodec<string> _single_domain_codec = pb::FieldCodec.ForClassWrapper<string>(26);
  private string domain_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Domain {
    get { return domain_; }
    set {
      domain_ = value;
    }
  }

  /// <summary>Field number for the "sid" field.</summary>
  public const int SidFieldNumber = 4;
  /// <summary>
  /// Tag 34 is field 4 under the same rule.
  /// </summary>
  private static readonly pb::FieldCodec<string> _single_sid_codec = pb::FieldCodec.ForClassWrapper<string>(34);
  private string sid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Sid {
    get { return sid_; }
    set {
      sid_ = value;
    }
  }

  /// <summary>Field number for the "role" field.</summary>
  public const int RoleFieldNumber = 5;
  /// <summary>
  /// Raw storage for Role; reads go through the getter, which checks bit 1 of _hasBits0 first.
  /// </summary>
  private int role_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Role {
    // With bit 1 clear this returns 0, even if role_ still holds an older value after ClearRole.
    get { return (_hasBits0 & 1) != 0 ? role_ : (int) 0; }
    set {
      // Setting any value, 0 included, marks the field present, so Role = 0 is written while a
      // Role never set is not.
      _hasBits0 |= 1;
      role_ = value;
    }
  }
  /// <summary>Gets whether the "role" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasRole {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "role" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearRole() {
    // Clears only the presence bit; role_ keeps its old value but stays hidden behind the getter
    // until Role is set again.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "isAuthenticated" field.</summary>
  public const int IsAuthenticatedFieldNumber = 6;
  private bool isAuthenticated_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool IsAuthenticated {
    // Bit 2 governs this flag; while it is unset the flag reads as false.
    get { return (_hasBits0 & 2) != 0 ? isAuthenticated_ : false; }
    set {
      _hasBits0 |= 2;
      isAuthenticated_ = value;
    }
  }
  /// <summary>Gets whether the "isAuthenticated" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasIsAuthenticated {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "isAuthenticated" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearIsAuthenticated() {
    // As with ClearRole, only the bit changes and the stored bool is left as it was.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "isAuthorized" field.</summary>
  public const int IsAuthorizedFieldNumber = 7;
  private bool isAuthorized_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool IsAuthorized {
    // Bit 4 governs this flag; while it is unset the flag reads as false.
    get { return (_hasBits0 & 4) != 0 ? isAuthorized_ : false; }
    set {
      _hasBits0 |= 4;
      isAuthorized_ = value;
    }
  }
  /// <summary>Gets whether the "isAuthorized" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasIsAuthorized {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "isAuthorized" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearIsAuthorized() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "reporterUserId" field.</summary>
  public const int ReporterUserIdFieldNumber = 8;
  /// <summary>
  /// Field 8 uses an integer wrapper: tag 66 is (8 &lt;&lt; 3) | 2 because the int travels inside a
  /// nested message, not as a bare varint.
  /// </summary>
  private static readonly pb::FieldCodec<int?> _single_reporterUserId_codec = pb::FieldCodec.ForStructWrapper<int>(66);
  /// <summary>
  /// Null means absent; 0 is a present value and is written.
  /// </summary>
  private int? reporterUserId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int? ReporterUserId {
    get { return reporterUserId_; }
    set {
      reporterUserId_ = value;
    }
  }

  /// <summary>Field number for the "authenticationError" field.</summary>
  public const int AuthenticationErrorFieldNumber = 9;
  /// <summary>
  /// Field 9, tag 74, uses a string wrapper like the other text fields.
  /// </summary>
  private static readonly pb::FieldCodec<string> _single_authenticationError_codec = pb::FieldCodec.ForClassWrapper<string>(74);
  private string authenticationError_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string AuthenticationError {
    get { return authenticationError_; }
    set {
      authenticationError_ = value;
    }
  }

  /// <summary>Field number for the "authenticationErrorCode" field.</summary>
  public const int AuthenticationErrorCodeFieldNumber = 10;
  /// <summary>
  /// Field 10, tag 82, uses an integer wrapper like ReporterUserId.
  /// </summary>
  private static readonly pb::FieldCodec<int?> _single_authenticationErrorCode_codec = pb::FieldCodec.ForStructWrapper<int>(82);
  private int? authenticationErrorCode_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int? AuthenticationErrorCode {
    get { return authenticationErrorCode_; }
    set {
      authenticationErrorCode_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as GrpcLoginIdentity);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(GrpcLoginIdentity other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Strings compare ordinally, and null equals only null, so an absent string and an empty one
    // are unequal.
    if (FullUserName != other.FullUserName) return false;
    if (Login != other.Login) return false;
    if (Domain != other.Domain) return false;
    if (Sid != other.Sid) return false;
    // Role and the flags compare through their getters, so a field set to its default equals one
    // never set, even though only the first is written.
    if (Role != other.Role) return false;
    if (IsAuthenticated != other.IsAuthenticated) return false;
    if (IsAuthorized != other.IsAuthorized) return false;
    // Nullable ints compare by value, with null equal only to null, so an absent id differs from
    // 0.
    if (ReporterUserId != other.ReporterUserId) return false;
    if (AuthenticationError != other.AuthenticationError) return false;
    if (AuthenticationErrorCode != other.AuthenticationErrorCode) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Each field contributes only when present, as in InternalWriteTo; a role of 0 and a false
    // flag hash to 0, so a field set to its default and an unset one still hash alike, matching
    // Equals.
    int hash = 1;
    if (fullUserName_ != null) hash ^= FullUserName.GetHashCode();
    if (login_ != null) hash ^= Login.GetHashCode();
    if (domain_ != null) hash ^= Domain.GetHashCode();
    if (sid_ != null) hash ^= Sid.GetHashCode();
    if (HasRole) hash ^= Role.GetHashCode();
    if (HasIsAuthenticated) hash ^= IsAuthenticated.GetHashCode();
    if (HasIsAuthorized) hash ^= IsAuthorized.GetHashCode();
    if (reporterUserId_ != null) hash ^= ReporterUserId.GetHashCode();
    if (authenticationError_ != null) hash ^= AuthenticationError.GetHashCode();
    if (authenticationErrorCode_ != null) hash ^= AuthenticationErrorCode.GetHashCode();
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
    if (fullUserName_ != null) {
      // The codec writes the tag, a length prefix and then the inner wrapper message.
      _single_fullUserName_codec.WriteTagAndValue(ref output, FullUserName);
    }
    if (login_ != null) {
      _single_login_codec.WriteTagAndValue(ref output, Login);
    }
    if (domain_ != null) {
      _single_domain_codec.WriteTagAndValue(ref output, Domain);
    }
    if (sid_ != null) {
      _single_sid_codec.WriteTagAndValue(ref output, Sid);
    }
    if (HasRole) {
      // Tag 40 is field 5 as a varint, (5 << 3) | 0; it is written whenever bit 1 is set, even for
      // 0.
      output.WriteRawTag(40);
      output.WriteInt32(Role);
    }
    if (HasIsAuthenticated) {
      // Tags 48 and 56 are fields 6 and 7 as varints, one byte each for a bool.
      output.WriteRawTag(48);
      output.WriteBool(IsAuthenticated);
    }
    if (HasIsAuthorized) {
      output.WriteRawTag(56);
      output.WriteBool(IsAuthorized);
    }
    if (reporterUserId_ != null) {
      // The value goes to the codec only after the null check above.
      _single_reporterUserId_codec.WriteTagAndValue(ref output, ReporterUserId);
    }
    if (authenticationError_ != null) {
      _single_authenticationError_codec.WriteTagAndValue(ref output, AuthenticationError);
    }
    if (authenticationErrorCode_ != null) {
      _single_authenticationErrorCode_codec.WriteTagAndValue(ref output, AuthenticationErrorCode);
    }
    if (_unknownFields != null) {
      // Unknown fields are added after all known fields.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Must total exactly what InternalWriteTo writes. Example: Role = 300 costs 1 tag byte + 2
    // varint bytes = 3, while a negative Role costs 1 + 10 because negative int32 values are
    // sign-extended to 64 bits.
    int size = 0;
    if (fullUserName_ != null) {
      size += _single_fullUserName_codec.CalculateSizeWithTag(FullUserName);
    }
    if (login_ != null) {
      size += _single_login_codec.CalculateSizeWithTag(Login);
    }
    if (domain_ != null) {
      size += _single_domain_codec.CalculateSizeWithTag(Domain);
    }
    if (sid_ != null) {
      size += _single_sid_codec.CalculateSizeWithTag(Sid);
    }
    if (HasRole) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Role);
    }
    if (HasIsAuthenticated) {
      // One tag byte plus one byte for the bool value.
      size += 1 + 1;
    }
    if (HasIsAuthorized) {
      size += 1 + 1;
    }
    if (reporterUserId_ != null) {
      // The codec size covers the tag, the length prefix and the nested message body.
      size += _single_reporterUserId_codec.CalculateSizeWithTag(ReporterUserId);
    }
    if (authenticationError_ != null) {
      size += _single_authenticationError_codec.CalculateSizeWithTag(AuthenticationError);
    }
    if (authenticationErrorCode_ != null) {
      size += _single_authenticationErrorCode_codec.CalculateSizeWithTag(AuthenticationErrorCode);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(GrpcLoginIdentity other) {
    // A null argument is a no-op.
    if (other == null) {
      return;
    }
    // For each wrapper field, a null in other leaves this side alone, and a present value
    // overwrites unless it is the empty default and this side already has a value. Example: this
    // Login "abc" with other Login "" keeps "abc"; this Login null with other Login "" becomes "".
    if (other.fullUserName_ != null) {
      if (fullUserName_ == null || other.FullUserName != "") {
        FullUserName = other.FullUserName;
      }
    }
    if (other.login_ != null) {
      if (login_ == null || other.Login != "") {
        Login = other.Login;
      }
    }
    if (other.domain_ != null) {
      if (domain_ == null || other.Domain != "") {
        Domain = other.Domain;
      }
    }
    if (other.sid_ != null) {
      if (sid_ == null || other.Sid != "") {
        Sid = other.Sid;
      }
    }
    // Presence-bit fields copy whenever they are set in other, 0 and false included, unlike the
    // wrapper fields.
    if (other.HasRole) {
      Role = other.Role;
    }
    if (other.HasIsAuthenticated) {
      IsAuthenticated = other.IsAuthenticated;
    }
    if (other.HasIsAuthorized) {
      IsAuthorized = other.IsAuthorized;
    }
    if (other.reporterUserId_ != null) {
      // Same rule with 0 as the default: a present 0 fills a null ReporterUserId but does not
      // replace an existing id.
      if (reporterUserId_ == null || other.ReporterUserId != 0) {
        ReporterUserId = other.ReporterUserId;
      }
    }
    if (other.authenticationError_ != null) {
      if (authenticationError_ == null || other.AuthenticationError != "") {
        AuthenticationError = other.AuthenticationError;
      }
    }
    if (other.authenticationErrorCode_ != null) {
      if (authenticationErrorCode_ == null || other.AuthenticationErrorCode != 0) {
        AuthenticationErrorCode = other.AuthenticationErrorCode;
      }
    }
    // Unknown fields from other are added to this instance's set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reading goes through ReadRawMessage into InternalMergeFrom below.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag yields 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0)
    {
      switch(tag) {
        default:
          // Unrecognised tags, or known numbers with an unexpected wire type, are kept as unknown
          // fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Follows the same rule as MergeFrom: a later empty value does not replace a string
          // already read, while a first empty value is stored and marks the field present.
          string value = _single_fullUserName_codec.Read(ref input);
          if (fullUserName_ == null || value != "") {
            FullUserName = value;
          }
          break;
        }
        case 18: {
          string value = _single_login_codec.Read(ref input);
          if (login_ == null || value != "") {
            Login = value;
          }
          break;
        }
        case 26: {
          string value = _single_domain_codec.Read(ref input);
          if (domain_ == null || value != "") {
            Domain = value;
          }
          break;
        }
        case 34: {
          string value = _single_sid_codec.Read(ref input);
          if (sid_ == null || value != "") {
            Sid = value;
          }
          break;
        }
        case 40: {
          // Plain varint fields overwrite on every occurrence and set their presence bit, so the
          // last one wins.
          Role = input.ReadInt32();
          break;
        }
        case 48: {
          IsAuthenticated = input.ReadBool();
          break;
        }
        case 56: {
          IsAuthorized = input.ReadBool();
          break;
        }
        case 66: {
          int? value = _single_reporterUserId_codec.Read(ref input);
          // A later 0 does not replace an id already read; a first 0 is stored, making the field
          // present.
          if (reporterUserId_ == null || value != 0) {
            ReporterUserId = value;
          }
          break;
        }
        case 74: {
          string value = _single_authenticationError_codec.Read(ref input);
          if (authenticationError_ == null || value != "") {
            AuthenticationError = value;
          }
          break;
        }
        case 82: {
          int? value = _single_authenticationErrorCode_codec.Read(ref input);
          // The same 0 rule applies to the error code.
          if (authenticationErrorCode_ == null || value != 0) {
            AuthenticationErrorCode = value;
          }
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
