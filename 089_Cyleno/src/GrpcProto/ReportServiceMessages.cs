#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GrpcProto {

  /// <summary>
  /// Zero is both the default and the unset value. A field of this type left at Unknown or
  /// ReportViewData is never written to the wire, and a reader gets 0 back either way.
  /// </summary>
  public enum ViewDataType {
    [pbr::OriginalName("VIEW_DATA_TYPE_UNKNOWN")] Unknown = 0,
    /// <summary>
    /// Second name for 0. PreferredAlias = false keeps this name from being chosen when the value
    /// is turned back into text, but parsing by name still accepts it. Because one number has two
    /// names, a C# switch cannot list Unknown and ReportViewData as separate case labels.
    /// </summary>
    [pbr::OriginalName("VIEW_DATA_TYPE_REPORT_VIEW_DATA", PreferredAlias = false)] ReportViewData = 0,
    [pbr::OriginalName("VIEW_DATA_TYPE_REPORT")] Report = 1,
    [pbr::OriginalName("VIEW_DATA_TYPE_TEMPLATE")] Template = 2,
    [pbr::OriginalName("VIEW_DATA_TYPE_DEPLOYMENT_PROJECT")] DeploymentProject = 3,
    [pbr::OriginalName("VIEW_DATA_TYPE_SUB_REPORT")] SubReport = 4,
    [pbr::OriginalName("VIEW_DATA_TYPE_SUB_LICENSE_REPORT")] SubLicenseReport = 5,
    [pbr::OriginalName("VIEW_DATA_TYPE_LICENSE_REPORT")] LicenseReport = 6,
    // The spellings the report web site (104) uses for Template and DeploymentProject.
    [pbr::OriginalName("VIEW_DATA_TYPE_TEMPLATE", PreferredAlias = false)] Reporttemplate = 2,
    /// <summary>
    /// Same number as DeploymentProject, just as Reporttemplate shares 2 with Template. Comparing
    /// against either name matches the same value. Which of the duplicate names Enum.ToString
    /// returns for 0, 2 or 3 is not fixed by .NET.
    /// </summary>
    [pbr::OriginalName("VIEW_DATA_TYPE_DEPLOYMENT_PROJECT", PreferredAlias = false)] Deploymentproject = 3,
  }

  /// <summary>
  /// None is zero and the default. A LicenseTypeResponse carrying None writes no bytes, so it reads
  /// back exactly like a response where the field was never set.
  /// </summary>
  public enum License {
    [pbr::OriginalName("LICENSE_NONE")] None = 0,
    [pbr::OriginalName("LICENSE_STANDARD")] Standard = 1,
    [pbr::OriginalName("LICENSE_DEVELOPER")] Developer = 2,
  }

  /// <summary>
  /// Values are read by a plain cast from the wire number. A number with no name here, such as 7,
  /// is kept as is and written back out rather than rejected.
  /// </summary>
  public enum RestrictionType {
    [pbr::OriginalName("RESTRICTION_TYPE_UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("RESTRICTION_TYPE_ALLOWED")] Allowed = 1,
    [pbr::OriginalName("RESTRICTION_TYPE_EXCEEDED_LICENSE_OBJECTS_LIMIT")] ExceededLicenseObjectsLimit = 2,
    [pbr::OriginalName("RESTRICTION_TYPE_NOT_PRESENTED_IN_LICENSE")] NotPresentedInLicense = 3,
    [pbr::OriginalName("RESTRICTION_TYPE_NOT_INCLUDED_IN_LICENSE")] NotIncludedInLicense = 4,
  }

  /// <summary>
  /// NoErrors is zero and the default. A StatusResponse that was never assigned, or that arrives
  /// empty, reads as NoErrors. Only Error puts bytes on the wire.
  /// </summary>
  public enum ReturnResultType {
    [pbr::OriginalName("RETURN_RESULT_TYPE_NO_ERRORS")] NoErrors = 0,
    [pbr::OriginalName("RETURN_RESULT_TYPE_ERROR")] Error = 1,
  }

  /// <summary>
  /// 0
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class GrpcRefreshTokenRequest : pb::IMessage<GrpcRefreshTokenRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Refresh token (field 1, string) and a shared-token flag (field 2, bool). An empty token and
    /// false are the defaults and are never sent.
    /// </summary>
    private static readonly pb::MessageParser<GrpcRefreshTokenRequest> _parser = new pb::MessageParser<GrpcRefreshTokenRequest>(() => new GrpcRefreshTokenRequest());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// One parser per type, shared across calls. Its factory builds a fresh instance for every
    /// parse, so parsed messages start from defaults.
    /// </summary>
    public static pb::MessageParser<GrpcRefreshTokenRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 0 into the message list of the ReportServiceReflection file descriptor. The number
      // must equal this message's position there, or reflection and JSON formatting would describe
      // a different message.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GrpcRefreshTokenRequest() {
      OnConstruction();
    }

    /// <summary>
    /// Partial hook. With no implementing declaration the language drops the call entirely.
    /// </summary>
    partial void OnConstruction();

    /// <summary>
    /// Strings are immutable, so sharing them between copies is enough. Only the unknown field set
    /// gets its own copy, so a later merge into the copy leaves the source unchanged.
    /// </summary>
    public GrpcRefreshTokenRequest(GrpcRefreshTokenRequest other) : this() {
      refreshToken_ = other.refreshToken_;
      isSharedToken_ = other.isSharedToken_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GrpcRefreshTokenRequest Clone() {
      return new GrpcRefreshTokenRequest(this);
    }

    public const int RefreshTokenFieldNumber = 1;
    private string refreshToken_ = "";
    public string RefreshToken {
      get { return refreshToken_; }
      set {
        // Null is rejected with ArgumentNullException, so the property never returns null. Assign
        // "" to clear it, which also keeps the field off the wire.
        refreshToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int IsSharedTokenFieldNumber = 2;
    private bool isSharedToken_;
    public bool IsSharedToken {
      get { return isSharedToken_; }
      set {
        isSharedToken_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as GrpcRefreshTokenRequest);
    }

    public bool Equals(GrpcRefreshTokenRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RefreshToken != other.RefreshToken) return false;
      if (IsSharedToken != other.IsSharedToken) return false;
      // Unknown fields count toward equality. Two requests with the same token and flag but
      // different unread fields are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      // Default values add nothing to the hash, mirroring the write path that skips them. Equal
      // messages still hash alike, because Equals compares every field.
      if (RefreshToken.Length != 0) hash ^= RefreshToken.GetHashCode();
      if (IsSharedToken != false) hash ^= IsSharedToken.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      // Uses the library's diagnostic JSON formatter, which leaves fields at their default out of
      // the text. The DebuggerDisplay attribute shows this same string.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes to InternalWriteTo below, so both write paths produce identical
      // bytes.
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 = field 1 << 3 | wire type 2 (length-delimited). Scalars at their default are
      // skipped, so an empty token produces no bytes.
      if (RefreshToken.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RefreshToken);
      }
      if (IsSharedToken != false) {
        // Tag 16 = field 2 << 3 | wire type 0 (varint).
        output.WriteRawTag(16);
        output.WriteBool(IsSharedToken);
      }
      // Fields this type does not know are written after the known ones. Data from a sender with
      // more fields survives a read and a re-send.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RefreshToken.Length != 0) {
        // The leading 1 is the tag byte, which holds only while the field number is at most 15.
        // ComputeStringSize adds the length prefix and the UTF-8 bytes; for example, "abc" costs 1
        // + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RefreshToken);
      }
      if (IsSharedToken != false) {
        // One tag byte plus one varint byte for true. False is never written, so it costs 0.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merge rule: only source values that differ from the default overwrite this message. Merging
    /// a message with IsSharedToken false into one with true leaves true, so a merge can never
    /// reset a field to its default.
    /// </summary>
    public void MergeFrom(GrpcRefreshTokenRequest other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      if (other.RefreshToken.Length != 0) {
        RefreshToken = other.RefreshToken;
      }
      if (other.IsSharedToken != false) {
        IsSharedToken = other.IsSharedToken;
      }
      // Unknown fields from both messages are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // This merges into the current instance rather than replacing it. Fields missing from the
      // stream keep what they held before, so parse into a new instance for a clean read.
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Fields may arrive in any
      // order, and absent ones keep their current values.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group. Returning here hands control back to the parse of
      // the enclosing group instead of reading past it.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags land here instead of failing the parse. That includes a known
            // field number sent with an unexpected wire type: field 1 sent as a varint is tag 8,
            // not 10, so it is kept as an unknown field and RefreshToken stays unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If the same field appears more than once in the input, the last occurrence wins.
            RefreshToken = input.ReadString();
            break;
          }
          case 16: {
            IsSharedToken = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 4
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class GrpcRefreshedTokenResponse : pb::IMessage<GrpcRefreshedTokenResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Response to a token refresh: access token, refresh token, lifetime, user and user SID as
    /// fields 1 to 5. Any empty string or zero stays off the wire.
    /// </summary>
    private static readonly pb::MessageParser<GrpcRefreshedTokenResponse> _parser = new pb::MessageParser<GrpcRefreshedTokenResponse>(() => new GrpcRefreshedTokenResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GrpcRefreshedTokenResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 4 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[4]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GrpcRefreshedTokenResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Every field is a string or an int. A field-by-field copy plus a cloned unknown set therefore
    /// gives an independent message.
    /// </summary>
    public GrpcRefreshedTokenResponse(GrpcRefreshedTokenResponse other) : this() {
      accessToken_ = other.accessToken_;
      refreshToken_ = other.refreshToken_;
      expiresIn_ = other.expiresIn_;
      user_ = other.user_;
      userSid_ = other.userSid_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GrpcRefreshedTokenResponse Clone() {
      return new GrpcRefreshedTokenResponse(this);
    }

    public const int AccessTokenFieldNumber = 1;
    private string accessToken_ = "";
    public string AccessToken {
      get { return accessToken_; }
      set {
        accessToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int RefreshTokenFieldNumber = 2;
    private string refreshToken_ = "";
    public string RefreshToken {
      get { return refreshToken_; }
      set {
        refreshToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int ExpiresInFieldNumber = 3;
    private int expiresIn_;
    /// <summary>
    /// Zero is not sent, so a reader cannot tell an ExpiresIn of 0 from one that was never set.
    /// This type does not fix the unit.
    /// </summary>
    public int ExpiresIn {
      get { return expiresIn_; }
      set {
        expiresIn_ = value;
      }
    }

    public const int UserFieldNumber = 4;
    private string user_ = "";
    public string User {
      get { return user_; }
      set {
        user_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int UserSidFieldNumber = 5;
    private string userSid_ = "";
    public string UserSid {
      get { return userSid_; }
      set {
        userSid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as GrpcRefreshedTokenResponse);
    }

    public bool Equals(GrpcRefreshedTokenResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AccessToken != other.AccessToken) return false;
      if (RefreshToken != other.RefreshToken) return false;
      if (ExpiresIn != other.ExpiresIn) return false;
      if (User != other.User) return false;
      if (UserSid != other.UserSid) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (AccessToken.Length != 0) hash ^= AccessToken.GetHashCode();
      if (RefreshToken.Length != 0) hash ^= RefreshToken.GetHashCode();
      if (ExpiresIn != 0) hash ^= ExpiresIn.GetHashCode();
      if (User.Length != 0) hash ^= User.GetHashCode();
      if (UserSid.Length != 0) hash ^= UserSid.GetHashCode();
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
      if (AccessToken.Length != 0) {
        // String tags are field number << 3 | 2: 10, 18, 34 and 42 for fields 1, 2, 4 and 5.
        output.WriteRawTag(10);
        output.WriteString(AccessToken);
      }
      if (RefreshToken.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RefreshToken);
      }
      if (ExpiresIn != 0) {
        // Tag 24 = field 3 << 3 | wire type 0. WriteInt32 sign-extends a negative value into a
        // 10-byte varint.
        output.WriteRawTag(24);
        output.WriteInt32(ExpiresIn);
      }
      if (User.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(User);
      }
      if (UserSid.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(UserSid);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (AccessToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccessToken);
      }
      if (RefreshToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RefreshToken);
      }
      if (ExpiresIn != 0) {
        // For example, ExpiresIn 3600 needs a 2-byte varint (128 to 16383), so it costs 1 + 2 = 3
        // bytes. Any negative value costs 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ExpiresIn);
      }
      if (User.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(User);
      }
      if (UserSid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserSid);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(GrpcRefreshedTokenResponse other) {
      if (other == null) {
        return;
      }
      if (other.AccessToken.Length != 0) {
        AccessToken = other.AccessToken;
      }
      if (other.RefreshToken.Length != 0) {
        RefreshToken = other.RefreshToken;
      }
      // A zero in the source does not overwrite, so merging cannot set ExpiresIn back to 0.
      if (other.ExpiresIn != 0) {
        ExpiresIn = other.ExpiresIn;
      }
      if (other.User.Length != 0) {
        User = other.User;
      }
      if (other.UserSid.Length != 0) {
        UserSid = other.UserSid;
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
            AccessToken = input.ReadString();
            break;
          }
          case 18: {
            RefreshToken = input.ReadString();
            break;
          }
          case 24: {
            // ReadInt32 keeps the low 32 bits of the varint, which undoes the sign extension done
            // on write.
            ExpiresIn = input.ReadInt32();
            break;
          }
          case 34: {
            User = input.ReadString();
            break;
          }
          case 42: {
            UserSid = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 5
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class GrpcTokenForSetupRequest : pb::IMessage<GrpcTokenForSetupRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// User name and password pair as fields 1 and 2, both strings. On the reading side an empty
    /// value cannot be told apart from a missing one.
    /// </summary>
    private static readonly pb::MessageParser<GrpcTokenForSetupRequest> _parser = new pb::MessageParser<GrpcTokenForSetupRequest>(() => new GrpcTokenForSetupRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GrpcTokenForSetupRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 5 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[5]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GrpcTokenForSetupRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public GrpcTokenForSetupRequest(GrpcTokenForSetupRequest other) : this() {
      username_ = other.username_;
      password_ = other.password_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GrpcTokenForSetupRequest Clone() {
      return new GrpcTokenForSetupRequest(this);
    }

    public const int UsernameFieldNumber = 1;
    private string username_ = "";
    public string Username {
      get { return username_; }
      set {
        username_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int PasswordFieldNumber = 2;
    private string password_ = "";
    public string Password {
      get { return password_; }
      set {
        password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as GrpcTokenForSetupRequest);
    }

    public bool Equals(GrpcTokenForSetupRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Username != other.Username) return false;
      // Both strings are compared with ordinal equality, so case differences make two requests
      // unequal.
      if (Password != other.Password) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Username.Length != 0) hash ^= Username.GetHashCode();
      if (Password.Length != 0) hash ^= Password.GetHashCode();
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
      if (Username.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Username);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Password);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Username.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Username);
      }
      if (Password.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(GrpcTokenForSetupRequest other) {
      if (other == null) {
        return;
      }
      // An empty Username in the source keeps the current one. A merge cannot blank either
      // credential.
      if (other.Username.Length != 0) {
        Username = other.Username;
      }
      if (other.Password.Length != 0) {
        Password = other.Password;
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
            Username = input.ReadString();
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
  /// 6
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class GrpcTokenForSetupResponse : pb::IMessage<GrpcTokenForSetupResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Fields 1 to 3 use the same numbers and tags as GrpcRefreshedTokenResponse (10, 18, 24).
    /// Bytes of that message parse into this type with its fields 4 and 5 kept as unknown fields.
    /// In the other direction, User and UserSid are left empty.
    /// </summary>
    private static readonly pb::MessageParser<GrpcTokenForSetupResponse> _parser = new pb::MessageParser<GrpcTokenForSetupResponse>(() => new GrpcTokenForSetupResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GrpcTokenForSetupResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 6 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[6]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GrpcTokenForSetupResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    public GrpcTokenForSetupResponse(GrpcTokenForSetupResponse other) : this() {
      accessToken_ = other.accessToken_;
      refreshToken_ = other.refreshToken_;
      expiresIn_ = other.expiresIn_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GrpcTokenForSetupResponse Clone() {
      return new GrpcTokenForSetupResponse(this);
    }

    public const int AccessTokenFieldNumber = 1;
    private string accessToken_ = "";
    public string AccessToken {
      get { return accessToken_; }
      set {
        accessToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int RefreshTokenFieldNumber = 2;
    private string refreshToken_ = "";
    public string RefreshToken {
      get { return refreshToken_; }
      set {
        refreshToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int ExpiresInFieldNumber = 3;
    private int expiresIn_;
    public int ExpiresIn {
      get { return expiresIn_; }
      set {
        expiresIn_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as GrpcTokenForSetupResponse);
    }

    public bool Equals(GrpcTokenForSetupResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AccessToken != other.AccessToken) return false;
      if (RefreshToken != other.RefreshToken) return false;
      if (ExpiresIn != other.ExpiresIn) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (AccessToken.Length != 0) hash ^= AccessToken.GetHashCode();
      if (RefreshToken.Length != 0) hash ^= RefreshToken.GetHashCode();
      if (ExpiresIn != 0) hash ^= ExpiresIn.GetHashCode();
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
      if (AccessToken.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(AccessToken);
      }
      if (RefreshToken.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RefreshToken);
      }
      if (ExpiresIn != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ExpiresIn);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (AccessToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccessToken);
      }
      if (RefreshToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RefreshToken);
      }
      if (ExpiresIn != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ExpiresIn);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(GrpcTokenForSetupResponse other) {
      if (other == null) {
        return;
      }
      if (other.AccessToken.Length != 0) {
        AccessToken = other.AccessToken;
      }
      if (other.RefreshToken.Length != 0) {
        RefreshToken = other.RefreshToken;
      }
      // A zero lifetime in the source leaves the current ExpiresIn in place.
      if (other.ExpiresIn != 0) {
        ExpiresIn = other.ExpiresIn;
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
            AccessToken = input.ReadString();
            break;
          }
          case 18: {
            RefreshToken = input.ReadString();
            break;
          }
          case 24: {
            ExpiresIn = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 7
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ReportRendererUriRequest : pb::IMessage<ReportRendererUriRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One string field. The URI is carried as plain text, and nothing in this type checks its
    /// form.
    /// </summary>
    private static readonly pb::MessageParser<ReportRendererUriRequest> _parser = new pb::MessageParser<ReportRendererUriRequest>(() => new ReportRendererUriRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ReportRendererUriRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 7 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[7]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ReportRendererUriRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public ReportRendererUriRequest(ReportRendererUriRequest other) : this() {
      rendererUri_ = other.rendererUri_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public ReportRendererUriRequest Clone() {
      return new ReportRendererUriRequest(this);
    }

    public const int RendererUriFieldNumber = 1;
    private string rendererUri_ = "";
    public string RendererUri {
      get { return rendererUri_; }
      set {
        rendererUri_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as ReportRendererUriRequest);
    }

    public bool Equals(ReportRendererUriRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RendererUri != other.RendererUri) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (RendererUri.Length != 0) hash ^= RendererUri.GetHashCode();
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
      if (RendererUri.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RendererUri);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RendererUri.Length != 0) {
        // For example, a 200-character ASCII URI needs a 2-byte length prefix (128 or more), so it
        // costs 1 + 2 + 200 = 203 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RendererUri);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(ReportRendererUriRequest other) {
      if (other == null) {
        return;
      }
      if (other.RendererUri.Length != 0) {
        RendererUri = other.RendererUri;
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
            RendererUri = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 8
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class WebGrpcClientAuthCertRequest : pb::IMessage<WebGrpcClientAuthCertRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Certificate as PEM text in field 1. Being a string, its size is counted in UTF-8 bytes, not
    /// characters.
    /// </summary>
    private static readonly pb::MessageParser<WebGrpcClientAuthCertRequest> _parser = new pb::MessageParser<WebGrpcClientAuthCertRequest>(() => new WebGrpcClientAuthCertRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<WebGrpcClientAuthCertRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 8 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[8]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public WebGrpcClientAuthCertRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public WebGrpcClientAuthCertRequest(WebGrpcClientAuthCertRequest other) : this() {
      certPem_ = other.certPem_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public WebGrpcClientAuthCertRequest Clone() {
      return new WebGrpcClientAuthCertRequest(this);
    }

    public const int CertPemFieldNumber = 1;
    private string certPem_ = "";
    public string CertPem {
      get { return certPem_; }
      set {
        certPem_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as WebGrpcClientAuthCertRequest);
    }

    public bool Equals(WebGrpcClientAuthCertRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CertPem != other.CertPem) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (CertPem.Length != 0) hash ^= CertPem.GetHashCode();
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
      if (CertPem.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(CertPem);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CertPem.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CertPem);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(WebGrpcClientAuthCertRequest other) {
      if (other == null) {
        return;
      }
      if (other.CertPem.Length != 0) {
        CertPem = other.CertPem;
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
            CertPem = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 9
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class StoredConfigurationRequest : pb::IMessage<StoredConfigurationRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Lookup key for a stored configuration, field 1. An empty key is not written, so the request
    /// is then 0 bytes, the same as a request with no key at all.
    /// </summary>
    private static readonly pb::MessageParser<StoredConfigurationRequest> _parser = new pb::MessageParser<StoredConfigurationRequest>(() => new StoredConfigurationRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<StoredConfigurationRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 9 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[9]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public StoredConfigurationRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public StoredConfigurationRequest(StoredConfigurationRequest other) : this() {
      storeKey_ = other.storeKey_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public StoredConfigurationRequest Clone() {
      return new StoredConfigurationRequest(this);
    }

    public const int StoreKeyFieldNumber = 1;
    private string storeKey_ = "";
    public string StoreKey {
      get { return storeKey_; }
      set {
        storeKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as StoredConfigurationRequest);
    }

    public bool Equals(StoredConfigurationRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StoreKey != other.StoreKey) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (StoreKey.Length != 0) hash ^= StoreKey.GetHashCode();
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
      if (StoreKey.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(StoreKey);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (StoreKey.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StoreKey);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(StoredConfigurationRequest other) {
      if (other == null) {
        return;
      }
      if (other.StoreKey.Length != 0) {
        StoreKey = other.StoreKey;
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
            StoreKey = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 10
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class StoredConfigurationResponse : pb::IMessage<StoredConfigurationResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Configuration as JSON text in field 1. This type stores the text only and never parses it,
    /// so malformed JSON passes through unchanged.
    /// </summary>
    private static readonly pb::MessageParser<StoredConfigurationResponse> _parser = new pb::MessageParser<StoredConfigurationResponse>(() => new StoredConfigurationResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<StoredConfigurationResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 10 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[10]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public StoredConfigurationResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    public StoredConfigurationResponse(StoredConfigurationResponse other) : this() {
      configurationJson_ = other.configurationJson_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public StoredConfigurationResponse Clone() {
      return new StoredConfigurationResponse(this);
    }

    public const int ConfigurationJsonFieldNumber = 1;
    private string configurationJson_ = "";
    public string ConfigurationJson {
      get { return configurationJson_; }
      set {
        configurationJson_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as StoredConfigurationResponse);
    }

    public bool Equals(StoredConfigurationResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ConfigurationJson != other.ConfigurationJson) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ConfigurationJson.Length != 0) hash ^= ConfigurationJson.GetHashCode();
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
      if (ConfigurationJson.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ConfigurationJson);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigurationJson.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ConfigurationJson);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(StoredConfigurationResponse other) {
      if (other == null) {
        return;
      }
      if (other.ConfigurationJson.Length != 0) {
        ConfigurationJson = other.ConfigurationJson;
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
            ConfigurationJson = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 11
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class SqlConnectionInfoResponse : pb::IMessage<SqlConnectionInfoResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Connection string, integrated security flag, user name and password as fields 1 to 4.
    /// </summary>
    private static readonly pb::MessageParser<SqlConnectionInfoResponse> _parser = new pb::MessageParser<SqlConnectionInfoResponse>(() => new SqlConnectionInfoResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SqlConnectionInfoResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 11 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[11]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SqlConnectionInfoResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    public SqlConnectionInfoResponse(SqlConnectionInfoResponse other) : this() {
      connectionString_ = other.connectionString_;
      integratedSecurity_ = other.integratedSecurity_;
      username_ = other.username_;
      password_ = other.password_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public SqlConnectionInfoResponse Clone() {
      return new SqlConnectionInfoResponse(this);
    }

    public const int ConnectionStringFieldNumber = 1;
    private string connectionString_ = "";
    public string ConnectionString {
      get { return connectionString_; }
      set {
        connectionString_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int IntegratedSecurityFieldNumber = 2;
    private bool integratedSecurity_;
    public bool IntegratedSecurity {
      get { return integratedSecurity_; }
      set {
        integratedSecurity_ = value;
      }
    }

    public const int UsernameFieldNumber = 3;
    private string username_ = "";
    public string Username {
      get { return username_; }
      set {
        username_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int PasswordFieldNumber = 4;
    private string password_ = "";
    public string Password {
      get { return password_; }
      set {
        password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as SqlConnectionInfoResponse);
    }

    public bool Equals(SqlConnectionInfoResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ConnectionString != other.ConnectionString) return false;
      if (IntegratedSecurity != other.IntegratedSecurity) return false;
      if (Username != other.Username) return false;
      if (Password != other.Password) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ConnectionString.Length != 0) hash ^= ConnectionString.GetHashCode();
      if (IntegratedSecurity != false) hash ^= IntegratedSecurity.GetHashCode();
      if (Username.Length != 0) hash ^= Username.GetHashCode();
      if (Password.Length != 0) hash ^= Password.GetHashCode();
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
      if (ConnectionString.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ConnectionString);
      }
      if (IntegratedSecurity != false) {
        // Tag 16 = field 2, varint. False is not written, so a reader gets false both when the
        // sender chose false and when it left the flag unset.
        output.WriteRawTag(16);
        output.WriteBool(IntegratedSecurity);
      }
      if (Username.Length != 0) {
        // Tags 26 and 34 = fields 3 and 4 with wire type 2.
        output.WriteRawTag(26);
        output.WriteString(Username);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Password);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConnectionString.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ConnectionString);
      }
      if (IntegratedSecurity != false) {
        size += 1 + 1;
      }
      if (Username.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Username);
      }
      if (Password.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(SqlConnectionInfoResponse other) {
      if (other == null) {
        return;
      }
      if (other.ConnectionString.Length != 0) {
        ConnectionString = other.ConnectionString;
      }
      // Merging cannot switch IntegratedSecurity off: false in the source is ignored.
      if (other.IntegratedSecurity != false) {
        IntegratedSecurity = other.IntegratedSecurity;
      }
      if (other.Username.Length != 0) {
        Username = other.Username;
      }
      if (other.Password.Length != 0) {
        Password = other.Password;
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
            ConnectionString = input.ReadString();
            break;
          }
          case 16: {
            IntegratedSecurity = input.ReadBool();
            break;
          }
          case 26: {
            Username = input.ReadString();
            break;
          }
          case 34: {
            Password = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 12
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class NetSecPolicyConfigResponse : pb::IMessage<NetSecPolicyConfigResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Six scalar fields with tags 8, 16, 24, 32, 40 and 48 (field n &lt;&lt; 3, varint). The
    /// integers travel as plain numbers, and this type gives them no enum meaning.
    /// </summary>
    private static readonly pb::MessageParser<NetSecPolicyConfigResponse> _parser = new pb::MessageParser<NetSecPolicyConfigResponse>(() => new NetSecPolicyConfigResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<NetSecPolicyConfigResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 12 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[12]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public NetSecPolicyConfigResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    public NetSecPolicyConfigResponse(NetSecPolicyConfigResponse other) : this() {
      useSystemWebProxy_ = other.useSystemWebProxy_;
      sslProtocols_ = other.sslProtocols_;
      ignoreSslErrors_ = other.ignoreSslErrors_;
      ignoreCylenoSslErrors_ = other.ignoreCylenoSslErrors_;
      sslRevocationMode_ = other.sslRevocationMode_;
      cylenoSslRevocationMode_ = other.cylenoSslRevocationMode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public NetSecPolicyConfigResponse Clone() {
      return new NetSecPolicyConfigResponse(this);
    }

    public const int UseSystemWebProxyFieldNumber = 1;
    private bool useSystemWebProxy_;
    public bool UseSystemWebProxy {
      get { return useSystemWebProxy_; }
      set {
        useSystemWebProxy_ = value;
      }
    }

    public const int SslProtocolsFieldNumber = 2;
    private int sslProtocols_;
    /// <summary>
    /// A value of 0 is not written and reads back as 0, the same as an unset field.
    /// </summary>
    public int SslProtocols {
      get { return sslProtocols_; }
      set {
        sslProtocols_ = value;
      }
    }

    public const int IgnoreSslErrorsFieldNumber = 3;
    private bool ignoreSslErrors_;
    public bool IgnoreSslErrors {
      get { return ignoreSslErrors_; }
      set {
        ignoreSslErrors_ = value;
      }
    }

    public const int IgnoreCylenoSslErrorsFieldNumber = 4;
    private bool ignoreCylenoSslErrors_;
    public bool IgnoreCylenoSslErrors {
      get { return ignoreCylenoSslErrors_; }
      set {
        ignoreCylenoSslErrors_ = value;
      }
    }

    public const int SslRevocationModeFieldNumber = 5;
    private int sslRevocationMode_;
    public int SslRevocationMode {
      get { return sslRevocationMode_; }
      set {
        sslRevocationMode_ = value;
      }
    }

    public const int CylenoSslRevocationModeFieldNumber = 6;
    private int cylenoSslRevocationMode_;
    public int CylenoSslRevocationMode {
      get { return cylenoSslRevocationMode_; }
      set {
        cylenoSslRevocationMode_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as NetSecPolicyConfigResponse);
    }

    public bool Equals(NetSecPolicyConfigResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UseSystemWebProxy != other.UseSystemWebProxy) return false;
      if (SslProtocols != other.SslProtocols) return false;
      if (IgnoreSslErrors != other.IgnoreSslErrors) return false;
      if (IgnoreCylenoSslErrors != other.IgnoreCylenoSslErrors) return false;
      if (SslRevocationMode != other.SslRevocationMode) return false;
      if (CylenoSslRevocationMode != other.CylenoSslRevocationMode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (UseSystemWebProxy != false) hash ^= UseSystemWebProxy.GetHashCode();
      if (SslProtocols != 0) hash ^= SslProtocols.GetHashCode();
      if (IgnoreSslErrors != false) hash ^= IgnoreSslErrors.GetHashCode();
      if (IgnoreCylenoSslErrors != false) hash ^= IgnoreCylenoSslErrors.GetHashCode();
      if (SslRevocationMode != 0) hash ^= SslRevocationMode.GetHashCode();
      if (CylenoSslRevocationMode != 0) hash ^= CylenoSslRevocationMode.GetHashCode();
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
      if (UseSystemWebProxy != false) {
        output.WriteRawTag(8);
        output.WriteBool(UseSystemWebProxy);
      }
      if (SslProtocols != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SslProtocols);
      }
      if (IgnoreSslErrors != false) {
        output.WriteRawTag(24);
        output.WriteBool(IgnoreSslErrors);
      }
      if (IgnoreCylenoSslErrors != false) {
        output.WriteRawTag(32);
        output.WriteBool(IgnoreCylenoSslErrors);
      }
      if (SslRevocationMode != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(SslRevocationMode);
      }
      if (CylenoSslRevocationMode != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(CylenoSslRevocationMode);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (UseSystemWebProxy != false) {
        // Each bool costs 2 bytes when true, so the three flags together add at most 6 bytes.
        size += 1 + 1;
      }
      if (SslProtocols != 0) {
        // Each int costs 1 + 1 for values 1 to 127, and 1 + 10 for any negative value.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SslProtocols);
      }
      if (IgnoreSslErrors != false) {
        size += 1 + 1;
      }
      if (IgnoreCylenoSslErrors != false) {
        size += 1 + 1;
      }
      if (SslRevocationMode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SslRevocationMode);
      }
      if (CylenoSslRevocationMode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CylenoSslRevocationMode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(NetSecPolicyConfigResponse other) {
      if (other == null) {
        return;
      }
      if (other.UseSystemWebProxy != false) {
        UseSystemWebProxy = other.UseSystemWebProxy;
      }
      // Merging cannot clear a flag or zero a mode, because false and 0 in the source are skipped.
      if (other.SslProtocols != 0) {
        SslProtocols = other.SslProtocols;
      }
      if (other.IgnoreSslErrors != false) {
        IgnoreSslErrors = other.IgnoreSslErrors;
      }
      if (other.IgnoreCylenoSslErrors != false) {
        IgnoreCylenoSslErrors = other.IgnoreCylenoSslErrors;
      }
      if (other.SslRevocationMode != 0) {
        SslRevocationMode = other.SslRevocationMode;
      }
      if (other.CylenoSslRevocationMode != 0) {
        CylenoSslRevocationMode = other.CylenoSslRevocationMode;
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
            UseSystemWebProxy = input.ReadBool();
            break;
          }
          case 16: {
            SslProtocols = input.ReadInt32();
            break;
          }
          case 24: {
            IgnoreSslErrors = input.ReadBool();
            break;
          }
          case 32: {
            IgnoreCylenoSslErrors = input.ReadBool();
            break;
          }
          case 40: {
            SslRevocationMode = input.ReadInt32();
            break;
          }
          case 48: {
            CylenoSslRevocationMode = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 13
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class TrustedThumbprintResponse : pb::IMessage<TrustedThumbprintResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Host name, port and thumbprint bytes as fields 1 to 3.
    /// </summary>
    private static readonly pb::MessageParser<TrustedThumbprintResponse> _parser = new pb::MessageParser<TrustedThumbprintResponse>(() => new TrustedThumbprintResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TrustedThumbprintResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 13 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[13]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public TrustedThumbprintResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    public TrustedThumbprintResponse(TrustedThumbprintResponse other) : this() {
      hostName_ = other.hostName_;
      port_ = other.port_;
      thumbprint_ = other.thumbprint_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public TrustedThumbprintResponse Clone() {
      return new TrustedThumbprintResponse(this);
    }

    public const int HostNameFieldNumber = 1;
    private string hostName_ = "";
    public string HostName {
      get { return hostName_; }
      set {
        hostName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int PortFieldNumber = 2;
    private int port_;
    /// <summary>
    /// Plain int32 with no range check here. For example, 443 costs 1 + 2 = 3 bytes on the wire,
    /// while 0 costs nothing and reads back as unset.
    /// </summary>
    public int Port {
      get { return port_; }
      set {
        port_ = value;
      }
    }

    public const int ThumbprintFieldNumber = 3;
    /// <summary>
    /// ByteString cannot be changed in place, so sharing the instance between copies and merges is
    /// enough.
    /// </summary>
    private pb::ByteString thumbprint_ = pb::ByteString.Empty;
    public pb::ByteString Thumbprint {
      get { return thumbprint_; }
      set {
        thumbprint_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as TrustedThumbprintResponse);
    }

    public bool Equals(TrustedThumbprintResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (HostName != other.HostName) return false;
      if (Port != other.Port) return false;
      // ByteString equality compares content byte by byte, not references.
      if (Thumbprint != other.Thumbprint) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (HostName.Length != 0) hash ^= HostName.GetHashCode();
      if (Port != 0) hash ^= Port.GetHashCode();
      if (Thumbprint.Length != 0) hash ^= Thumbprint.GetHashCode();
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
      if (HostName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(HostName);
      }
      if (Port != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Port);
      }
      if (Thumbprint.Length != 0) {
        output.WriteRawTag(26);
        // Tag 26 = field 3, wire type 2. WriteBytes puts the length before the raw bytes, so a
        // 20-byte value takes 1 + 1 + 20 = 22 bytes.
        output.WriteBytes(Thumbprint);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (HostName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(HostName);
      }
      if (Port != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Port);
      }
      if (Thumbprint.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Thumbprint);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(TrustedThumbprintResponse other) {
      if (other == null) {
        return;
      }
      if (other.HostName.Length != 0) {
        HostName = other.HostName;
      }
      if (other.Port != 0) {
        Port = other.Port;
      }
      // An empty thumbprint in the source keeps the current one.
      if (other.Thumbprint.Length != 0) {
        Thumbprint = other.Thumbprint;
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
            HostName = input.ReadString();
            break;
          }
          case 16: {
            Port = input.ReadInt32();
            break;
          }
          case 26: {
            Thumbprint = input.ReadBytes();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 14
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class LicenseTypeResponse : pb::IMessage<LicenseTypeResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One enum field, License. None is the default and is never written.
    /// </summary>
    private static readonly pb::MessageParser<LicenseTypeResponse> _parser = new pb::MessageParser<LicenseTypeResponse>(() => new LicenseTypeResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<LicenseTypeResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 14 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[14]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public LicenseTypeResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    public LicenseTypeResponse(LicenseTypeResponse other) : this() {
      license_ = other.license_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public LicenseTypeResponse Clone() {
      return new LicenseTypeResponse(this);
    }

    public const int LicenseFieldNumber = 1;
    private global::GrpcProto.License license_ = global::GrpcProto.License.None;
    public global::GrpcProto.License License {
      get { return license_; }
      set {
        license_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as LicenseTypeResponse);
    }

    public bool Equals(LicenseTypeResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (License != other.License) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (License != global::GrpcProto.License.None) hash ^= License.GetHashCode();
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
      if (License != global::GrpcProto.License.None) {
        output.WriteRawTag(8);
        // Tag 8 = field 1, varint. The enum travels as its int value; for example, Developer is
        // sent as 2 and costs 1 + 1 = 2 bytes.
        output.WriteEnum((int) License);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (License != global::GrpcProto.License.None) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) License);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(LicenseTypeResponse other) {
      if (other == null) {
        return;
      }
      if (other.License != global::GrpcProto.License.None) {
        License = other.License;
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
            // The cast keeps numbers that have no License name, so such a value survives a read
            // and a re-write unchanged.
            License = (global::GrpcProto.License) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 17
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class RestrictionTypeResponse : pb::IMessage<RestrictionTypeResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One RestrictionType field. Unknown (0) is never written, so an empty message reads as
    /// Unknown.
    /// </summary>
    private static readonly pb::MessageParser<RestrictionTypeResponse> _parser = new pb::MessageParser<RestrictionTypeResponse>(() => new RestrictionTypeResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RestrictionTypeResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 17 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[17]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public RestrictionTypeResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    public RestrictionTypeResponse(RestrictionTypeResponse other) : this() {
      restrictionType_ = other.restrictionType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public RestrictionTypeResponse Clone() {
      return new RestrictionTypeResponse(this);
    }

    public const int RestrictionTypeFieldNumber = 1;
    private global::GrpcProto.RestrictionType restrictionType_ = global::GrpcProto.RestrictionType.Unknown;
    public global::GrpcProto.RestrictionType RestrictionType {
      get { return restrictionType_; }
      set {
        restrictionType_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as RestrictionTypeResponse);
    }

    public bool Equals(RestrictionTypeResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RestrictionType != other.RestrictionType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (RestrictionType != global::GrpcProto.RestrictionType.Unknown) hash ^= RestrictionType.GetHashCode();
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
      if (RestrictionType != global::GrpcProto.RestrictionType.Unknown) {
        output.WriteRawTag(8);
        output.WriteEnum((int) RestrictionType);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RestrictionType != global::GrpcProto.RestrictionType.Unknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) RestrictionType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(RestrictionTypeResponse other) {
      if (other == null) {
        return;
      }
      if (other.RestrictionType != global::GrpcProto.RestrictionType.Unknown) {
        RestrictionType = other.RestrictionType;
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
            // Numbers without a name pass through the cast as is. Code that switches over the
            // named values needs a default branch to see them.
            RestrictionType = (global::GrpcProto.RestrictionType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 18
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ReportAvailabilityResponse : pb::IMessage<ReportAvailabilityResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One bool field. A false response is an empty message of 0 bytes; true is 2 bytes (tag 8,
    /// value 1).
    /// </summary>
    private static readonly pb::MessageParser<ReportAvailabilityResponse> _parser = new pb::MessageParser<ReportAvailabilityResponse>(() => new ReportAvailabilityResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ReportAvailabilityResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 18 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[18]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ReportAvailabilityResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    public ReportAvailabilityResponse(ReportAvailabilityResponse other) : this() {
      isAvailable_ = other.isAvailable_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public ReportAvailabilityResponse Clone() {
      return new ReportAvailabilityResponse(this);
    }

    public const int IsAvailableFieldNumber = 1;
    private bool isAvailable_;
    public bool IsAvailable {
      get { return isAvailable_; }
      set {
        isAvailable_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as ReportAvailabilityResponse);
    }

    public bool Equals(ReportAvailabilityResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsAvailable != other.IsAvailable) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (IsAvailable != false) hash ^= IsAvailable.GetHashCode();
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
      if (IsAvailable != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsAvailable);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (IsAvailable != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(ReportAvailabilityResponse other) {
      if (other == null) {
        return;
      }
      if (other.IsAvailable != false) {
        IsAvailable = other.IsAvailable;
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
            IsAvailable = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 19
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class VmrReportResponse : pb::IMessage<VmrReportResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Report record with id, name, description, two XML strings and six flags as fields 1 to 11.
    /// Field 11 still fits a one-byte tag (88 = 11 &lt;&lt; 3).
    /// </summary>
    private static readonly pb::MessageParser<VmrReportResponse> _parser = new pb::MessageParser<VmrReportResponse>(() => new VmrReportResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<VmrReportResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 19 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[19]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public VmrReportResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    public VmrReportResponse(VmrReportResponse other) : this() {
      id_ = other.id_;
      name_ = other.name_;
      description_ = other.description_;
      rootIdsXml_ = other.rootIdsXml_;
      businessViewXml_ = other.businessViewXml_;
      visio_ = other.visio_;
      includeVms_ = other.includeVms_;
      multiPath_ = other.multiPath_;
      multiPathVisio_ = other.multiPathVisio_;
      rawDataAnalysis_ = other.rawDataAnalysis_;
      restrictedByLicense_ = other.restrictedByLicense_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public VmrReportResponse Clone() {
      return new VmrReportResponse(this);
    }

    public const int IdFieldNumber = 1;
    private int id_;
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    public const int NameFieldNumber = 2;
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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

    public const int RootIdsXmlFieldNumber = 4;
    private string rootIdsXml_ = "";
    /// <summary>
    /// Carried as text. This type neither parses nor validates the XML.
    /// </summary>
    public string RootIdsXml {
      get { return rootIdsXml_; }
      set {
        rootIdsXml_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int BusinessViewXmlFieldNumber = 5;
    private string businessViewXml_ = "";
    public string BusinessViewXml {
      get { return businessViewXml_; }
      set {
        businessViewXml_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int VisioFieldNumber = 6;
    private bool visio_;
    public bool Visio {
      get { return visio_; }
      set {
        visio_ = value;
      }
    }

    public const int IncludeVmsFieldNumber = 7;
    private bool includeVms_;
    public bool IncludeVms {
      get { return includeVms_; }
      set {
        includeVms_ = value;
      }
    }

    public const int MultiPathFieldNumber = 8;
    private bool multiPath_;
    public bool MultiPath {
      get { return multiPath_; }
      set {
        multiPath_ = value;
      }
    }

    public const int MultiPathVisioFieldNumber = 9;
    private bool multiPathVisio_;
    public bool MultiPathVisio {
      get { return multiPathVisio_; }
      set {
        multiPathVisio_ = value;
      }
    }

    public const int RawDataAnalysisFieldNumber = 10;
    private bool rawDataAnalysis_;
    public bool RawDataAnalysis {
      get { return rawDataAnalysis_; }
      set {
        rawDataAnalysis_ = value;
      }
    }

    public const int RestrictedByLicenseFieldNumber = 11;
    private bool restrictedByLicense_;
    public bool RestrictedByLicense {
      get { return restrictedByLicense_; }
      set {
        restrictedByLicense_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as VmrReportResponse);
    }

    public bool Equals(VmrReportResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Name != other.Name) return false;
      if (Description != other.Description) return false;
      if (RootIdsXml != other.RootIdsXml) return false;
      if (BusinessViewXml != other.BusinessViewXml) return false;
      if (Visio != other.Visio) return false;
      if (IncludeVms != other.IncludeVms) return false;
      if (MultiPath != other.MultiPath) return false;
      if (MultiPathVisio != other.MultiPathVisio) return false;
      if (RawDataAnalysis != other.RawDataAnalysis) return false;
      if (RestrictedByLicense != other.RestrictedByLicense) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Description.Length != 0) hash ^= Description.GetHashCode();
      if (RootIdsXml.Length != 0) hash ^= RootIdsXml.GetHashCode();
      if (BusinessViewXml.Length != 0) hash ^= BusinessViewXml.GetHashCode();
      if (Visio != false) hash ^= Visio.GetHashCode();
      if (IncludeVms != false) hash ^= IncludeVms.GetHashCode();
      if (MultiPath != false) hash ^= MultiPath.GetHashCode();
      if (MultiPathVisio != false) hash ^= MultiPathVisio.GetHashCode();
      if (RawDataAnalysis != false) hash ^= RawDataAnalysis.GetHashCode();
      if (RestrictedByLicense != false) hash ^= RestrictedByLicense.GetHashCode();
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
      if (Id != 0) {
        // Tag 8 = field 1, varint. An Id of 0 is not sent, so it looks the same as no id.
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (Name.Length != 0) {
        // String tags 18, 26, 34 and 42 are fields 2 to 5 with wire type 2. Bool tags 48 to 88 are
        // fields 6 to 11 with wire type 0.
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (Description.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Description);
      }
      if (RootIdsXml.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(RootIdsXml);
      }
      if (BusinessViewXml.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(BusinessViewXml);
      }
      if (Visio != false) {
        output.WriteRawTag(48);
        output.WriteBool(Visio);
      }
      if (IncludeVms != false) {
        output.WriteRawTag(56);
        output.WriteBool(IncludeVms);
      }
      if (MultiPath != false) {
        output.WriteRawTag(64);
        output.WriteBool(MultiPath);
      }
      if (MultiPathVisio != false) {
        output.WriteRawTag(72);
        output.WriteBool(MultiPathVisio);
      }
      if (RawDataAnalysis != false) {
        output.WriteRawTag(80);
        output.WriteBool(RawDataAnalysis);
      }
      if (RestrictedByLicense != false) {
        output.WriteRawTag(88);
        output.WriteBool(RestrictedByLicense);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Description.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
      }
      if (RootIdsXml.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RootIdsXml);
      }
      if (BusinessViewXml.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BusinessViewXml);
      }
      if (Visio != false) {
        // The six flags at 2 bytes each add at most 12 bytes when all are true.
        size += 1 + 1;
      }
      if (IncludeVms != false) {
        size += 1 + 1;
      }
      if (MultiPath != false) {
        size += 1 + 1;
      }
      if (MultiPathVisio != false) {
        size += 1 + 1;
      }
      if (RawDataAnalysis != false) {
        size += 1 + 1;
      }
      if (RestrictedByLicense != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(VmrReportResponse other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Description.Length != 0) {
        Description = other.Description;
      }
      if (other.RootIdsXml.Length != 0) {
        RootIdsXml = other.RootIdsXml;
      }
      if (other.BusinessViewXml.Length != 0) {
        BusinessViewXml = other.BusinessViewXml;
      }
      // Merging cannot clear any of the six flags, because false in the source is skipped.
      if (other.Visio != false) {
        Visio = other.Visio;
      }
      if (other.IncludeVms != false) {
        IncludeVms = other.IncludeVms;
      }
      if (other.MultiPath != false) {
        MultiPath = other.MultiPath;
      }
      if (other.MultiPathVisio != false) {
        MultiPathVisio = other.MultiPathVisio;
      }
      if (other.RawDataAnalysis != false) {
        RawDataAnalysis = other.RawDataAnalysis;
      }
      if (other.RestrictedByLicense != false) {
        RestrictedByLicense = other.RestrictedByLicense;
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
            Id = input.ReadInt32();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 26: {
            Description = input.ReadString();
            break;
          }
          case 34: {
            RootIdsXml = input.ReadString();
            break;
          }
          case 42: {
            BusinessViewXml = input.ReadString();
            break;
          }
          case 48: {
            Visio = input.ReadBool();
            break;
          }
          case 56: {
            IncludeVms = input.ReadBool();
            break;
          }
          case 64: {
            MultiPath = input.ReadBool();
            break;
          }
          case 72: {
            MultiPathVisio = input.ReadBool();
            break;
          }
          case 80: {
            RawDataAnalysis = input.ReadBool();
            break;
          }
          case 88: {
            RestrictedByLicense = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 23
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class LicenseReportResultRequest : pb::IMessage<LicenseReportResultRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Task session id, creation date as text, and two byte payloads as fields 1 to 4.
    /// </summary>
    private static readonly pb::MessageParser<LicenseReportResultRequest> _parser = new pb::MessageParser<LicenseReportResultRequest>(() => new LicenseReportResultRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<LicenseReportResultRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 23 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[23]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public LicenseReportResultRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public LicenseReportResultRequest(LicenseReportResultRequest other) : this() {
      taskSessionId_ = other.taskSessionId_;
      creationDate_ = other.creationDate_;
      // The payloads share their ByteString instances with the source, so cloning a large report
      // does not copy its bytes.
      excelData_ = other.excelData_;
      pdfData_ = other.pdfData_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public LicenseReportResultRequest Clone() {
      return new LicenseReportResultRequest(this);
    }

    public const int TaskSessionIdFieldNumber = 1;
    private int taskSessionId_;
    public int TaskSessionId {
      get { return taskSessionId_; }
      set {
        taskSessionId_ = value;
      }
    }

    public const int CreationDateFieldNumber = 2;
    /// <summary>
    /// Plain string; no date format is enforced here, and an empty value is not sent.
    /// </summary>
    private string creationDate_ = "";
    public string CreationDate {
      get { return creationDate_; }
      set {
        creationDate_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int ExcelDataFieldNumber = 3;
    private pb::ByteString excelData_ = pb::ByteString.Empty;
    public pb::ByteString ExcelData {
      get { return excelData_; }
      set {
        excelData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int PdfDataFieldNumber = 4;
    private pb::ByteString pdfData_ = pb::ByteString.Empty;
    public pb::ByteString PdfData {
      get { return pdfData_; }
      set {
        pdfData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as LicenseReportResultRequest);
    }

    public bool Equals(LicenseReportResultRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TaskSessionId != other.TaskSessionId) return false;
      if (CreationDate != other.CreationDate) return false;
      if (ExcelData != other.ExcelData) return false;
      if (PdfData != other.PdfData) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (TaskSessionId != 0) hash ^= TaskSessionId.GetHashCode();
      if (CreationDate.Length != 0) hash ^= CreationDate.GetHashCode();
      if (ExcelData.Length != 0) hash ^= ExcelData.GetHashCode();
      if (PdfData.Length != 0) hash ^= PdfData.GetHashCode();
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
      if (TaskSessionId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskSessionId);
      }
      if (CreationDate.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(CreationDate);
      }
      if (ExcelData.Length != 0) {
        output.WriteRawTag(26);
        output.WriteBytes(ExcelData);
      }
      if (PdfData.Length != 0) {
        output.WriteRawTag(34);
        output.WriteBytes(PdfData);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TaskSessionId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskSessionId);
      }
      if (CreationDate.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CreationDate);
      }
      if (ExcelData.Length != 0) {
        // ComputeBytesSize counts the length prefix plus the payload. For example, a
        // 1,048,576-byte file needs a 3-byte length (values up to 2,097,151), so it costs 1 + 3 +
        // 1,048,576 = 1,048,580.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(ExcelData);
      }
      if (PdfData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(PdfData);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(LicenseReportResultRequest other) {
      if (other == null) {
        return;
      }
      if (other.TaskSessionId != 0) {
        TaskSessionId = other.TaskSessionId;
      }
      if (other.CreationDate.Length != 0) {
        CreationDate = other.CreationDate;
      }
      if (other.ExcelData.Length != 0) {
        // An empty payload in the source leaves the current payload in place.
        ExcelData = other.ExcelData;
      }
      if (other.PdfData.Length != 0) {
        PdfData = other.PdfData;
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
            TaskSessionId = input.ReadInt32();
            break;
          }
          case 18: {
            CreationDate = input.ReadString();
            break;
          }
          case 26: {
            // Tags 26 and 34 are fields 3 and 4 as length-delimited bytes. The last occurrence of
            // each replaces any earlier one rather than appending to it.
            ExcelData = input.ReadBytes();
            break;
          }
          case 34: {
            PdfData = input.ReadBytes();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 24
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class StatusResponse : pb::IMessage<StatusResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Single ReturnCode. A success response is 0 bytes; Error is 2 bytes (tag 8, value 1).
    /// </summary>
    private static readonly pb::MessageParser<StatusResponse> _parser = new pb::MessageParser<StatusResponse>(() => new StatusResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<StatusResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 24 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[24]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public StatusResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    public StatusResponse(StatusResponse other) : this() {
      returnCode_ = other.returnCode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public StatusResponse Clone() {
      return new StatusResponse(this);
    }

    public const int ReturnCodeFieldNumber = 1;
    private global::GrpcProto.ReturnResultType returnCode_ = global::GrpcProto.ReturnResultType.NoErrors;
    public global::GrpcProto.ReturnResultType ReturnCode {
      get { return returnCode_; }
      set {
        returnCode_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as StatusResponse);
    }

    public bool Equals(StatusResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ReturnCode != other.ReturnCode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ReturnCode != global::GrpcProto.ReturnResultType.NoErrors) hash ^= ReturnCode.GetHashCode();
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
      if (ReturnCode != global::GrpcProto.ReturnResultType.NoErrors) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ReturnCode);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ReturnCode != global::GrpcProto.ReturnResultType.NoErrors) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ReturnCode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(StatusResponse other) {
      if (other == null) {
        return;
      }
      if (other.ReturnCode != global::GrpcProto.ReturnResultType.NoErrors) {
        ReturnCode = other.ReturnCode;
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
            // A number other than 0 or 1 survives the cast and is neither NoErrors nor Error. A
            // check for Error alone would let it through as not Error.
            ReturnCode = (global::GrpcProto.ReturnResultType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 25
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class TaskSessionLogWriteRequest : pb::IMessage<TaskSessionLogWriteRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One log entry for a task session: session id, numeric level, level text and message as
    /// fields 1 to 4.
    /// </summary>
    private static readonly pb::MessageParser<TaskSessionLogWriteRequest> _parser = new pb::MessageParser<TaskSessionLogWriteRequest>(() => new TaskSessionLogWriteRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TaskSessionLogWriteRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 25 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[25]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public TaskSessionLogWriteRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public TaskSessionLogWriteRequest(TaskSessionLogWriteRequest other) : this() {
      sessionId_ = other.sessionId_;
      logEventLevel_ = other.logEventLevel_;
      levelText_ = other.levelText_;
      message_ = other.message_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public TaskSessionLogWriteRequest Clone() {
      return new TaskSessionLogWriteRequest(this);
    }

    public const int SessionIdFieldNumber = 1;
    private int sessionId_;
    public int SessionId {
      get { return sessionId_; }
      set {
        sessionId_ = value;
      }
    }

    public const int LogEventLevelFieldNumber = 2;
    private int logEventLevel_;
    /// <summary>
    /// A level of 0 is not written and reads back as 0, so it is the same on the wire as an unset
    /// level.
    /// </summary>
    public int LogEventLevel {
      get { return logEventLevel_; }
      set {
        logEventLevel_ = value;
      }
    }

    public const int LevelTextFieldNumber = 3;
    private string levelText_ = "";
    public string LevelText {
      get { return levelText_; }
      set {
        levelText_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int MessageFieldNumber = 4;
    private string message_ = "";
    public string Message {
      get { return message_; }
      set {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as TaskSessionLogWriteRequest);
    }

    public bool Equals(TaskSessionLogWriteRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionId != other.SessionId) return false;
      if (LogEventLevel != other.LogEventLevel) return false;
      // LevelText is compared separately from LogEventLevel, so two entries with the same number
      // but different text are not equal.
      if (LevelText != other.LevelText) return false;
      if (Message != other.Message) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (SessionId != 0) hash ^= SessionId.GetHashCode();
      if (LogEventLevel != 0) hash ^= LogEventLevel.GetHashCode();
      if (LevelText.Length != 0) hash ^= LevelText.GetHashCode();
      if (Message.Length != 0) hash ^= Message.GetHashCode();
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
      if (SessionId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SessionId);
      }
      if (LogEventLevel != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(LogEventLevel);
      }
      if (LevelText.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(LevelText);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Message);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (SessionId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionId);
      }
      if (LogEventLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LogEventLevel);
      }
      if (LevelText.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LevelText);
      }
      if (Message.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(TaskSessionLogWriteRequest other) {
      if (other == null) {
        return;
      }
      if (other.SessionId != 0) {
        SessionId = other.SessionId;
      }
      // A zero level or empty text in the source keeps the current value, so merged entries cannot
      // be blanked.
      if (other.LogEventLevel != 0) {
        LogEventLevel = other.LogEventLevel;
      }
      if (other.LevelText.Length != 0) {
        LevelText = other.LevelText;
      }
      if (other.Message.Length != 0) {
        Message = other.Message;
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
            SessionId = input.ReadInt32();
            break;
          }
          case 16: {
            LogEventLevel = input.ReadInt32();
            break;
          }
          case 26: {
            LevelText = input.ReadString();
            break;
          }
          case 34: {
            Message = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 26
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class HostsRequest : pb::IMessage<HostsRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One int field, Infrastructure. At 0 the request is an empty message of 0 bytes.
    /// </summary>
    private static readonly pb::MessageParser<HostsRequest> _parser = new pb::MessageParser<HostsRequest>(() => new HostsRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<HostsRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 26 into the ReportServiceReflection message list. It must equal this message's
      // position there.
      get { return global::GrpcProto.ReportServiceReflection.Descriptor.MessageTypes[26]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public HostsRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public HostsRequest(HostsRequest other) : this() {
      infrastructure_ = other.infrastructure_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public HostsRequest Clone() {
      return new HostsRequest(this);
    }

    public const int InfrastructureFieldNumber = 1;
    private int infrastructure_;
    public int Infrastructure {
      get { return infrastructure_; }
      set {
        infrastructure_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as HostsRequest);
    }

    public bool Equals(HostsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Infrastructure != other.Infrastructure) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Infrastructure != 0) hash ^= Infrastructure.GetHashCode();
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
      if (Infrastructure != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Infrastructure);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Infrastructure != 0) {
        // Values 1 to 127 cost 1 + 1 bytes; a negative value costs 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Infrastructure);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(HostsRequest other) {
      if (other == null) {
        return;
      }
      if (other.Infrastructure != 0) {
        Infrastructure = other.Infrastructure;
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
            // Tag 8 = field 1, varint. A repeated occurrence overwrites the earlier value.
            Infrastructure = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
