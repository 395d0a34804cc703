#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GrpcEmailServiceProto {

  /// <summary>
  /// Azure and Google are the spellings the settings validator reads; AzureOAuth and GoogleOAuth
  /// those of the converters. Both name the same kinds.
  /// </summary>
  public enum EmailServerKind {
    [pbr::OriginalName("EMAIL_SERVER_KIND_NONE")] None = 0,
    [pbr::OriginalName("EMAIL_SERVER_KIND_SMTP")] Smtp = 1,
    [pbr::OriginalName("EMAIL_SERVER_KIND_AZURE_O_AUTH")] AzureOAuth = 2,
    /// <summary>
    /// Azure shares value 2 with AzureOAuth, so both names compare equal and parse to the same
    /// number. PreferredAlias = false makes descriptor-based text and JSON output use the
    /// AzureOAuth spelling. Enum.ToString on value 2 may return either name, so it should not be
    /// used to tell the two apart.
    /// </summary>
    [pbr::OriginalName("EMAIL_SERVER_KIND_AZURE", PreferredAlias = false)] Azure = 2,
    [pbr::OriginalName("EMAIL_SERVER_KIND_GOOGLE_O_AUTH")] GoogleOAuth = 3,
    /// <summary>
    /// Google shares value 3 with GoogleOAuth and follows the same rules as Azure: equal values,
    /// GoogleOAuth preferred when formatting, and an unspecified choice from Enum.ToString.
    /// </summary>
    [pbr::OriginalName("EMAIL_SERVER_KIND_GOOGLE", PreferredAlias = false)] Google = 3,
  }

  /// <summary>
  /// 0
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class SmtpServerSettings : pb::IMessage<SmtpServerSettings>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser makes a fresh SmtpServerSettings for each parse.
    /// </summary>
    private static readonly pb::MessageParser<SmtpServerSettings> _parser = new pb::MessageParser<SmtpServerSettings>(() => new SmtpServerSettings());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SmtpServerSettings> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 0 must be this message's position among the top-level messages of the file
      // descriptor, or reflection and JSON formatting use another message's fields.
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SmtpServerSettings() {
      OnConstruction();
    }

    partial void OnConstruction();

    public SmtpServerSettings(SmtpServerSettings other) : this() {
      timeoutMs_ = other.timeoutMs_;
      from_ = other.from_;
      host_ = other.host_;
      port_ = other.port_;
      useCredentials_ = other.useCredentials_;
      login_ = other.login_;
      password_ = other.password_;
      useSSL_ = other.useSSL_;
      // Unknown fields are cloned so later edits to the copy do not reach the original. Strings
      // are immutable, so sharing them needs no copy.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public SmtpServerSettings Clone() {
      // A deep copy: changes to the clone never show up in this instance.
      return new SmtpServerSettings(this);
    }

    public const int TimeoutMsFieldNumber = 1;
    private int timeoutMs_;
    public int TimeoutMs {
      get { return timeoutMs_; }
      set {
        // No range check is made. 0 is the unset value and is not written, so a zero timeout and a
        // missing one look the same to the receiver.
        timeoutMs_ = value;
      }
    }

    public const int FromFieldNumber = 2;
    private string from_ = "";
    public string From {
      get { return from_; }
      set {
        // A null value throws ArgumentNullException. Assign "" to clear the field; "" is the unset
        // value and is not written.
        from_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int HostFieldNumber = 3;
    private string host_ = "";
    public string Host {
      get { return host_; }
      set {
        host_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int PortFieldNumber = 4;
    private int port_;
    public int Port {
      get { return port_; }
      set {
        // Any int is accepted, with no check against the 1 to 65535 port range. 0 means unset and
        // is not written.
        port_ = value;
      }
    }

    public const int UseCredentialsFieldNumber = 5;
    private bool useCredentials_;
    public bool UseCredentials {
      get { return useCredentials_; }
      set {
        useCredentials_ = value;
      }
    }

    public const int LoginFieldNumber = 6;
    private string login_ = "";
    public string Login {
      get { return login_; }
      set {
        login_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int PasswordFieldNumber = 7;
    private string password_ = "";
    public string Password {
      get { return password_; }
      set {
        password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int UseSSLFieldNumber = 8;
    private bool useSSL_;
    public bool UseSSL {
      get { return useSSL_; }
      set {
        useSSL_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as SmtpServerSettings);
    }

    public bool Equals(SmtpServerSettings other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TimeoutMs != other.TimeoutMs) return false;
      if (From != other.From) return false;
      if (Host != other.Host) return false;
      if (Port != other.Port) return false;
      if (UseCredentials != other.UseCredentials) return false;
      if (Login != other.Login) return false;
      if (Password != other.Password) return false;
      if (UseSSL != other.UseSSL) return false;
      // Messages with equal known fields still differ if their unknown fields differ.
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      // Default values are skipped so they add nothing, which keeps the hash consistent with
      // Equals treating unset and default as the same.
      if (TimeoutMs != 0) hash ^= TimeoutMs.GetHashCode();
      if (From.Length != 0) hash ^= From.GetHashCode();
      if (Host.Length != 0) hash ^= Host.GetHashCode();
      if (Port != 0) hash ^= Port.GetHashCode();
      if (UseCredentials != false) hash ^= UseCredentials.GetHashCode();
      if (Login.Length != 0) hash ^= Login.GetHashCode();
      if (Password.Length != 0) hash ^= Password.GetHashCode();
      if (UseSSL != false) hash ^= UseSSL.GetHashCode();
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
      if (TimeoutMs != 0) {
        // The tag is the field number shifted left three bits, ORed with the wire type: (1 << 3) |
        // 0 = 8 for a varint in field 1.
        output.WriteRawTag(8);
        output.WriteInt32(TimeoutMs);
      }
      if (From.Length != 0) {
        // (2 << 3) | 2 = 18, field 2 as a length-delimited string. Hosts (26), Login (50) and
        // Password (58) follow the same rule with fields 3, 6 and 7.
        output.WriteRawTag(18);
        output.WriteString(From);
      }
      if (Host.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Host);
      }
      if (Port != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Port);
      }
      if (UseCredentials != false) {
        output.WriteRawTag(40);
        output.WriteBool(UseCredentials);
      }
      if (Login.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Login);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Password);
      }
      if (UseSSL != false) {
        // (8 << 3) | 0 = 64, field 8 as a varint.
        output.WriteRawTag(64);
        output.WriteBool(UseSSL);
      }
      // Unknown fields always follow the known ones, so their relative order to known fields is
      // not kept.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// This must stay in step with InternalWriteTo: a nested message is prefixed with the length
    /// returned here, and a mismatch corrupts everything after it. Every tag costs one byte because
    /// all field numbers are below 16; a field number of 16 or more would need a two-byte tag.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (TimeoutMs != 0) {
        // A negative TimeoutMs is sign-extended to ten varint bytes. For example, -1 costs 1 + 10
        // = 11 bytes, while 30000 costs 1 + 3 = 4.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeoutMs);
      }
      if (From.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(From);
      }
      if (Host.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Host);
      }
      if (Port != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Port);
      }
      if (UseCredentials != false) {
        // A bool is one tag byte plus one value byte, and only true is counted.
        size += 1 + 1;
      }
      if (Login.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Login);
      }
      if (Password.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      if (UseSSL != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(SmtpServerSettings other) {
      // A null other is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values in other are copied, so a merge can never reset a field to 0, ""
      // or false. For example, merging UseSSL = false into a message with UseSSL = true keeps
      // true.
      if (other.TimeoutMs != 0) {
        TimeoutMs = other.TimeoutMs;
      }
      if (other.From.Length != 0) {
        From = other.From;
      }
      if (other.Host.Length != 0) {
        Host = other.Host;
      }
      if (other.Port != 0) {
        Port = other.Port;
      }
      if (other.UseCredentials != false) {
        UseCredentials = other.UseCredentials;
      }
      if (other.Login.Length != 0) {
        Login = other.Login;
      }
      if (other.Password.Length != 0) {
        Password = other.Password;
      }
      if (other.UseSSL != false) {
        UseSSL = other.UseSSL;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // This merges into the existing instance instead of replacing it; fields the input does not
      // carry keep their current values.
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of this message's bytes, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag are its wire type. Type 4 closes a group, which none of these
      // fields use, so reading stops here.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unknown tags, including fields a newer sender added, are kept and written back after
            // the known fields, so a round trip through this type does not lose them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // A later occurrence of the same tag overwrites the earlier value.
            TimeoutMs = input.ReadInt32();
            break;
          }
          case 18: {
            From = input.ReadString();
            break;
          }
          case 26: {
            Host = input.ReadString();
            break;
          }
          case 32: {
            Port = input.ReadInt32();
            break;
          }
          case 40: {
            UseCredentials = input.ReadBool();
            break;
          }
          case 50: {
            Login = input.ReadString();
            break;
          }
          case 58: {
            Password = input.ReadString();
            break;
          }
          case 64: {
            UseSSL = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 1
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class NewEmailServerData : pb::IMessage<NewEmailServerData>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<NewEmailServerData> _parser = new pb::MessageParser<NewEmailServerData>(() => new NewEmailServerData());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<NewEmailServerData> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[1]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public NewEmailServerData() {
      OnConstruction();
    }

    partial void OnConstruction();

    public NewEmailServerData(NewEmailServerData other) : this() {
      switch (other.ServerSettingsCase) {
        case ServerSettingsOneofCase.SmtpSettings:
          // The branch is cloned so the copy and the original never share mutable settings.
          SmtpSettings = other.SmtpSettings.Clone();
          break;
        case ServerSettingsOneofCase.AzureSettings:
          AzureSettings = other.AzureSettings.Clone();
          break;
        case ServerSettingsOneofCase.GoogleSettings:
          GoogleSettings = other.GoogleSettings.Clone();
          break;
      }

      // Unknown fields are cloned last; the oneof case follows from the branch assigned above.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public NewEmailServerData Clone() {
      return new NewEmailServerData(this);
    }

    public const int SmtpSettingsFieldNumber = 1;
    public global::GrpcEmailServiceProto.SmtpServerSettings SmtpSettings {
      // Returns null whenever another branch is set, even though serverSettings_ still holds that
      // branch's object.
      get { return serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings ? (global::GrpcEmailServiceProto.SmtpServerSettings) serverSettings_ : null; }
      set {
        // Assigning any branch replaces whichever branch was set before. Assigning null clears the
        // whole oneof to None, not just this branch.
        serverSettings_ = value;
        serverSettingsCase_ = value == null ? ServerSettingsOneofCase.None : ServerSettingsOneofCase.SmtpSettings;
      }
    }

    public const int AzureSettingsFieldNumber = 2;
    public global::GrpcEmailServiceProto.AzureServerSettings AzureSettings {
      get { return serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings ? (global::GrpcEmailServiceProto.AzureServerSettings) serverSettings_ : null; }
      set {
        serverSettings_ = value;
        serverSettingsCase_ = value == null ? ServerSettingsOneofCase.None : ServerSettingsOneofCase.AzureSettings;
      }
    }

    public const int GoogleSettingsFieldNumber = 3;
    public global::GrpcEmailServiceProto.GoogleServerSettings GoogleSettings {
      get { return serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings ? (global::GrpcEmailServiceProto.GoogleServerSettings) serverSettings_ : null; }
      set {
        serverSettings_ = value;
        serverSettingsCase_ = value == null ? ServerSettingsOneofCase.None : ServerSettingsOneofCase.GoogleSettings;
      }
    }

    private object serverSettings_;
    /// <summary>Enum of possible cases for the "server_settings" oneof.</summary>
    public enum ServerSettingsOneofCase {
      /// <summary>
      /// Each case number equals its field number here (1 to 3). The same branch names carry other
      /// numbers in EmailServerData and EmailServerInfo.
      /// </summary>
      None = 0,
      SmtpSettings = 1,
      AzureSettings = 2,
      GoogleSettings = 3,
    }
    private ServerSettingsOneofCase serverSettingsCase_ = ServerSettingsOneofCase.None;
    public ServerSettingsOneofCase ServerSettingsCase {
      get { return serverSettingsCase_; }
    }

    /// <summary>
    /// Clears the case and drops the stored object, so no getter returns the old branch afterwards.
    /// </summary>
    public void ClearServerSettings() {
      serverSettingsCase_ = ServerSettingsOneofCase.None;
      serverSettings_ = null;
    }

    public override bool Equals(object other) {
      return Equals(other as NewEmailServerData);
    }

    public bool Equals(NewEmailServerData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // A getter of an inactive branch returns null, so two messages with different branches fail
      // on the first differing getter.
      if (!object.Equals(SmtpSettings, other.SmtpSettings)) return false;
      if (!object.Equals(AzureSettings, other.AzureSettings)) return false;
      if (!object.Equals(GoogleSettings, other.GoogleSettings)) return false;
      if (ServerSettingsCase != other.ServerSettingsCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings) hash ^= SmtpSettings.GetHashCode();
      if (serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings) hash ^= AzureSettings.GetHashCode();
      if (serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings) hash ^= GoogleSettings.GetHashCode();
      // The case number is mixed in so that messages differing only in which branch is set tend to
      // hash apart.
      hash ^= (int) serverSettingsCase_;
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
      // At most one of these three blocks runs, because only one case can be active.
      if (serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings) {
        // (1 << 3) | 2 = 10, field 1 as a length-delimited sub-message. Azure (18) and Google (26)
        // use fields 2 and 3.
        output.WriteRawTag(10);
        output.WriteMessage(SmtpSettings);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings) {
        output.WriteRawTag(18);
        output.WriteMessage(AzureSettings);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings) {
        output.WriteRawTag(26);
        output.WriteMessage(GoogleSettings);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings) {
        // A branch costs tag, length varint and its own CalculateSize, even when that size is 0:
        // an empty SmtpSettings is 1 + 1 + 0 = 2 bytes, so an empty branch is still sent and its
        // case survives.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SmtpSettings);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AzureSettings);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GoogleSettings);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(NewEmailServerData other) {
      if (other == null) {
        return;
      }
      // A branch set in other replaces a different branch set here, because the getter returns
      // null for an inactive branch and a fresh instance is made. For example, merging an Smtp
      // branch into a message holding Azure drops the Azure settings. If other has no branch, this
      // message keeps its own.
      switch (other.ServerSettingsCase) {
        case ServerSettingsOneofCase.SmtpSettings:
          if (SmtpSettings == null) {
            SmtpSettings = new global::GrpcEmailServiceProto.SmtpServerSettings();
          }
          SmtpSettings.MergeFrom(other.SmtpSettings);
          break;
        case ServerSettingsOneofCase.AzureSettings:
          if (AzureSettings == null) {
            AzureSettings = new global::GrpcEmailServiceProto.AzureServerSettings();
          }
          AzureSettings.MergeFrom(other.AzureSettings);
          break;
        case ServerSettingsOneofCase.GoogleSettings:
          if (GoogleSettings == null) {
            GoogleSettings = new global::GrpcEmailServiceProto.GoogleServerSettings();
          }
          GoogleSettings.MergeFrom(other.GoogleSettings);
          break;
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
            // A repeated tag for the branch already set merges into a copy of it. A tag for
            // another branch starts from an empty instance, so the last branch on the wire wins
            // and data of earlier branches is dropped.
            global::GrpcEmailServiceProto.SmtpServerSettings subBuilder = new global::GrpcEmailServiceProto.SmtpServerSettings();
            if (serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings) {
              subBuilder.MergeFrom(SmtpSettings);
            }
            input.ReadMessage(subBuilder);
            // Assigning switches serverSettingsCase_ to this branch even if another branch was set
            // before.
            SmtpSettings = subBuilder;
            break;
          }
          case 18: {
            global::GrpcEmailServiceProto.AzureServerSettings subBuilder = new global::GrpcEmailServiceProto.AzureServerSettings();
            if (serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings) {
              subBuilder.MergeFrom(AzureSettings);
            }
            input.ReadMessage(subBuilder);
            AzureSettings = subBuilder;
            break;
          }
          case 26: {
            global::GrpcEmailServiceProto.GoogleServerSettings subBuilder = new global::GrpcEmailServiceProto.GoogleServerSettings();
            if (serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings) {
              subBuilder.MergeFrom(GoogleSettings);
            }
            input.ReadMessage(subBuilder);
            GoogleSettings = subBuilder;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 2
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class EmailServerData : pb::IMessage<EmailServerData>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<EmailServerData> _parser = new pb::MessageParser<EmailServerData>(() => new EmailServerData());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<EmailServerData> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[2]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public EmailServerData() {
      OnConstruction();
    }

    partial void OnConstruction();

    public EmailServerData(EmailServerData other) : this() {
      // ServerId is copied on its own because it is outside the oneof.
      serverId_ = other.serverId_;
      switch (other.ServerSettingsCase) {
        case ServerSettingsOneofCase.SmtpSettings:
          SmtpSettings = other.SmtpSettings.Clone();
          break;
        case ServerSettingsOneofCase.AzureSettings:
          AzureSettings = other.AzureSettings.Clone();
          break;
        case ServerSettingsOneofCase.GoogleSettings:
          GoogleSettings = other.GoogleSettings.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public EmailServerData Clone() {
      return new EmailServerData(this);
    }

    public const int ServerIdFieldNumber = 1;
    private string serverId_ = "";
    /// <summary>
    /// Inside this class, ServerId names this string property, which hides the ServerId message
    /// type. The type must be written as GrpcEmailServiceProto.ServerId here.
    /// </summary>
    public string ServerId {
      get { return serverId_; }
      set {
        serverId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Field numbers differ from NewEmailServerData, where SmtpSettings is 1 and here it is 2.
    /// Bytes of one type therefore cannot be parsed as the other: tag 10 is SmtpSettings there but
    /// the ServerId string here.
    /// </summary>
    public const int SmtpSettingsFieldNumber = 2;
    public global::GrpcEmailServiceProto.SmtpServerSettings SmtpSettings {
      get { return serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings ? (global::GrpcEmailServiceProto.SmtpServerSettings) serverSettings_ : null; }
      set {
        serverSettings_ = value;
        serverSettingsCase_ = value == null ? ServerSettingsOneofCase.None : ServerSettingsOneofCase.SmtpSettings;
      }
    }

    public const int AzureSettingsFieldNumber = 3;
    public global::GrpcEmailServiceProto.AzureServerSettings AzureSettings {
      get { return serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings ? (global::GrpcEmailServiceProto.AzureServerSettings) serverSettings_ : null; }
      set {
        serverSettings_ = value;
        serverSettingsCase_ = value == null ? ServerSettingsOneofCase.None : ServerSettingsOneofCase.AzureSettings;
      }
    }

    public const int GoogleSettingsFieldNumber = 4;
    public global::GrpcEmailServiceProto.GoogleServerSettings GoogleSettings {
      get { return serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings ? (global::GrpcEmailServiceProto.GoogleServerSettings) serverSettings_ : null; }
      set {
        serverSettings_ = value;
        serverSettingsCase_ = value == null ? ServerSettingsOneofCase.None : ServerSettingsOneofCase.GoogleSettings;
      }
    }

    private object serverSettings_;
    /// <summary>Enum of possible cases for the "server_settings" oneof.</summary>
    public enum ServerSettingsOneofCase {
      /// <summary>
      /// These case numbers equal this message's field numbers (2 to 4), not those of
      /// NewEmailServerData (1 to 3) or EmailServerInfo (4 to 6). Casting a case value from one of
      /// these types to another picks the wrong branch, and None is the only value that means the
      /// same in all three.
      /// </summary>
      None = 0,
      SmtpSettings = 2,
      AzureSettings = 3,
      GoogleSettings = 4,
    }
    private ServerSettingsOneofCase serverSettingsCase_ = ServerSettingsOneofCase.None;
    public ServerSettingsOneofCase ServerSettingsCase {
      get { return serverSettingsCase_; }
    }

    public void ClearServerSettings() {
      serverSettingsCase_ = ServerSettingsOneofCase.None;
      serverSettings_ = null;
    }

    public override bool Equals(object other) {
      return Equals(other as EmailServerData);
    }

    public bool Equals(EmailServerData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String fields compare ordinally, so ids differing only in letter case are not equal.
      if (ServerId != other.ServerId) return false;
      if (!object.Equals(SmtpSettings, other.SmtpSettings)) return false;
      if (!object.Equals(AzureSettings, other.AzureSettings)) return false;
      if (!object.Equals(GoogleSettings, other.GoogleSettings)) return false;
      if (ServerSettingsCase != other.ServerSettingsCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ServerId.Length != 0) hash ^= ServerId.GetHashCode();
      if (serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings) hash ^= SmtpSettings.GetHashCode();
      if (serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings) hash ^= AzureSettings.GetHashCode();
      if (serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings) hash ^= GoogleSettings.GetHashCode();
      hash ^= (int) serverSettingsCase_;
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
      if (ServerId.Length != 0) {
        // (1 << 3) | 2 = 10 for ServerId. The branches use 18, 26 and 34 for fields 2 to 4.
        output.WriteRawTag(10);
        output.WriteString(ServerId);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings) {
        output.WriteRawTag(18);
        output.WriteMessage(SmtpSettings);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings) {
        output.WriteRawTag(26);
        output.WriteMessage(AzureSettings);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings) {
        output.WriteRawTag(34);
        output.WriteMessage(GoogleSettings);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ServerId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServerId);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SmtpSettings);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AzureSettings);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GoogleSettings);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(EmailServerData other) {
      if (other == null) {
        return;
      }
      // An empty ServerId in other leaves this message's id unchanged.
      if (other.ServerId.Length != 0) {
        ServerId = other.ServerId;
      }
      switch (other.ServerSettingsCase) {
        case ServerSettingsOneofCase.SmtpSettings:
          if (SmtpSettings == null) {
            SmtpSettings = new global::GrpcEmailServiceProto.SmtpServerSettings();
          }
          SmtpSettings.MergeFrom(other.SmtpSettings);
          break;
        case ServerSettingsOneofCase.AzureSettings:
          if (AzureSettings == null) {
            AzureSettings = new global::GrpcEmailServiceProto.AzureServerSettings();
          }
          AzureSettings.MergeFrom(other.AzureSettings);
          break;
        case ServerSettingsOneofCase.GoogleSettings:
          if (GoogleSettings == null) {
            GoogleSettings = new global::GrpcEmailServiceProto.GoogleServerSettings();
          }
          GoogleSettings.MergeFrom(other.GoogleSettings);
          break;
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
          // Tag 10 is a string here, not the Smtp branch as in NewEmailServerData.
          case 10: {
            ServerId = input.ReadString();
            break;
          }
          case 18: {
            global::GrpcEmailServiceProto.SmtpServerSettings subBuilder = new global::GrpcEmailServiceProto.SmtpServerSettings();
            if (serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings) {
              subBuilder.MergeFrom(SmtpSettings);
            }
            input.ReadMessage(subBuilder);
            SmtpSettings = subBuilder;
            break;
          }
          case 26: {
            global::GrpcEmailServiceProto.AzureServerSettings subBuilder = new global::GrpcEmailServiceProto.AzureServerSettings();
            if (serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings) {
              subBuilder.MergeFrom(AzureSettings);
            }
            input.ReadMessage(subBuilder);
            AzureSettings = subBuilder;
            break;
          }
          case 34: {
            global::GrpcEmailServiceProto.GoogleServerSettings subBuilder = new global::GrpcEmailServiceProto.GoogleServerSettings();
            if (serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings) {
              subBuilder.MergeFrom(GoogleSettings);
            }
            input.ReadMessage(subBuilder);
            GoogleSettings = subBuilder;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 3
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class EmailServerInfo : pb::IMessage<EmailServerInfo>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<EmailServerInfo> _parser = new pb::MessageParser<EmailServerInfo>(() => new EmailServerInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<EmailServerInfo> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[3]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public EmailServerInfo() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Authenticated and Verified are plain bools and are copied with ServerId before the branch is
    /// cloned.
    /// </summary>
    public EmailServerInfo(EmailServerInfo other) : this() {
      serverId_ = other.serverId_;
      authenticated_ = other.authenticated_;
      verified_ = other.verified_;
      switch (other.ServerSettingsCase) {
        case ServerSettingsOneofCase.SmtpSettings:
          SmtpSettings = other.SmtpSettings.Clone();
          break;
        case ServerSettingsOneofCase.AzureSettings:
          AzureSettings = other.AzureSettings.Clone();
          break;
        case ServerSettingsOneofCase.GoogleSettings:
          GoogleSettings = other.GoogleSettings.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public EmailServerInfo Clone() {
      return new EmailServerInfo(this);
    }

    public const int ServerIdFieldNumber = 1;
    private string serverId_ = "";
    public string ServerId {
      get { return serverId_; }
      set {
        serverId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int AuthenticatedFieldNumber = 2;
    private bool authenticated_;
    public bool Authenticated {
      get { return authenticated_; }
      set {
        authenticated_ = value;
      }
    }

    public const int VerifiedFieldNumber = 3;
    private bool verified_;
    public bool Verified {
      get { return verified_; }
      set {
        verified_ = value;
      }
    }

    public const int SmtpSettingsFieldNumber = 4;
    public global::GrpcEmailServiceProto.SmtpServerSettings SmtpSettings {
      get { return serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings ? (global::GrpcEmailServiceProto.SmtpServerSettings) serverSettings_ : null; }
      set {
        serverSettings_ = value;
        serverSettingsCase_ = value == null ? ServerSettingsOneofCase.None : ServerSettingsOneofCase.SmtpSettings;
      }
    }

    public const int AzureSettingsFieldNumber = 5;
    public global::GrpcEmailServiceProto.AzureServerSettings AzureSettings {
      get { return serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings ? (global::GrpcEmailServiceProto.AzureServerSettings) serverSettings_ : null; }
      set {
        serverSettings_ = value;
        serverSettingsCase_ = value == null ? ServerSettingsOneofCase.None : ServerSettingsOneofCase.AzureSettings;
      }
    }

    public const int GoogleSettingsFieldNumber = 6;
    public global::GrpcEmailServiceProto.GoogleServerSettings GoogleSettings {
      get { return serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings ? (global::GrpcEmailServiceProto.GoogleServerSettings) serverSettings_ : null; }
      set {
        serverSettings_ = value;
        serverSettingsCase_ = value == null ? ServerSettingsOneofCase.None : ServerSettingsOneofCase.GoogleSettings;
      }
    }

    private object serverSettings_;
    /// <summary>Enum of possible cases for the "server_settings" oneof.</summary>
    public enum ServerSettingsOneofCase {
      /// <summary>
      /// Each case number equals its field number here (4 to 6). The same branch names carry other
      /// numbers in NewEmailServerData and EmailServerData.
      /// </summary>
      None = 0,
      SmtpSettings = 4,
      AzureSettings = 5,
      GoogleSettings = 6,
    }
    private ServerSettingsOneofCase serverSettingsCase_ = ServerSettingsOneofCase.None;
    public ServerSettingsOneofCase ServerSettingsCase {
      get { return serverSettingsCase_; }
    }

    public void ClearServerSettings() {
      serverSettingsCase_ = ServerSettingsOneofCase.None;
      serverSettings_ = null;
    }

    public override bool Equals(object other) {
      return Equals(other as EmailServerInfo);
    }

    public bool Equals(EmailServerInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ServerId != other.ServerId) return false;
      if (Authenticated != other.Authenticated) return false;
      if (Verified != other.Verified) return false;
      if (!object.Equals(SmtpSettings, other.SmtpSettings)) return false;
      if (!object.Equals(AzureSettings, other.AzureSettings)) return false;
      if (!object.Equals(GoogleSettings, other.GoogleSettings)) return false;
      if (ServerSettingsCase != other.ServerSettingsCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ServerId.Length != 0) hash ^= ServerId.GetHashCode();
      // XOR cancels equal terms: with Authenticated and Verified both true, 1 ^ 1 ^ 1 = 1, the
      // same hash as both false. Equals still tells the two apart.
      if (Authenticated != false) hash ^= Authenticated.GetHashCode();
      if (Verified != false) hash ^= Verified.GetHashCode();
      if (serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings) hash ^= SmtpSettings.GetHashCode();
      if (serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings) hash ^= AzureSettings.GetHashCode();
      if (serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings) hash ^= GoogleSettings.GetHashCode();
      hash ^= (int) serverSettingsCase_;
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
      if (ServerId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ServerId);
      }
      if (Authenticated != false) {
        // (2 << 3) | 0 = 16 and (3 << 3) | 0 = 24 for the two bools. The branches start at 34 for
        // field 4.
        output.WriteRawTag(16);
        output.WriteBool(Authenticated);
      }
      if (Verified != false) {
        output.WriteRawTag(24);
        output.WriteBool(Verified);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings) {
        // (4 << 3) | 2 = 34. Azure and Google use 42 and 50 for fields 5 and 6.
        output.WriteRawTag(34);
        output.WriteMessage(SmtpSettings);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings) {
        output.WriteRawTag(42);
        output.WriteMessage(AzureSettings);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings) {
        output.WriteRawTag(50);
        output.WriteMessage(GoogleSettings);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ServerId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServerId);
      }
      if (Authenticated != false) {
        size += 1 + 1;
      }
      if (Verified != false) {
        size += 1 + 1;
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SmtpSettings);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AzureSettings);
      }
      if (serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GoogleSettings);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(EmailServerInfo other) {
      if (other == null) {
        return;
      }
      if (other.ServerId.Length != 0) {
        ServerId = other.ServerId;
      }
      // Merging cannot clear Authenticated or Verified: a false in other is ignored.
      if (other.Authenticated != false) {
        Authenticated = other.Authenticated;
      }
      if (other.Verified != false) {
        Verified = other.Verified;
      }
      switch (other.ServerSettingsCase) {
        case ServerSettingsOneofCase.SmtpSettings:
          if (SmtpSettings == null) {
            SmtpSettings = new global::GrpcEmailServiceProto.SmtpServerSettings();
          }
          SmtpSettings.MergeFrom(other.SmtpSettings);
          break;
        case ServerSettingsOneofCase.AzureSettings:
          if (AzureSettings == null) {
            AzureSettings = new global::GrpcEmailServiceProto.AzureServerSettings();
          }
          AzureSettings.MergeFrom(other.AzureSettings);
          break;
        case ServerSettingsOneofCase.GoogleSettings:
          if (GoogleSettings == null) {
            GoogleSettings = new global::GrpcEmailServiceProto.GoogleServerSettings();
          }
          GoogleSettings.MergeFrom(other.GoogleSettings);
          break;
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
            ServerId = input.ReadString();
            break;
          }
          case 16: {
            Authenticated = input.ReadBool();
            break;
          }
          case 24: {
            Verified = input.ReadBool();
            break;
          }
          case 34: {
            global::GrpcEmailServiceProto.SmtpServerSettings subBuilder = new global::GrpcEmailServiceProto.SmtpServerSettings();
            if (serverSettingsCase_ == ServerSettingsOneofCase.SmtpSettings) {
              subBuilder.MergeFrom(SmtpSettings);
            }
            input.ReadMessage(subBuilder);
            SmtpSettings = subBuilder;
            break;
          }
          case 42: {
            global::GrpcEmailServiceProto.AzureServerSettings subBuilder = new global::GrpcEmailServiceProto.AzureServerSettings();
            if (serverSettingsCase_ == ServerSettingsOneofCase.AzureSettings) {
              subBuilder.MergeFrom(AzureSettings);
            }
            input.ReadMessage(subBuilder);
            AzureSettings = subBuilder;
            break;
          }
          case 50: {
            global::GrpcEmailServiceProto.GoogleServerSettings subBuilder = new global::GrpcEmailServiceProto.GoogleServerSettings();
            if (serverSettingsCase_ == ServerSettingsOneofCase.GoogleSettings) {
              subBuilder.MergeFrom(GoogleSettings);
            }
            input.ReadMessage(subBuilder);
            GoogleSettings = subBuilder;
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
  public sealed partial class ServerId : pb::IMessage<ServerId>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser makes a fresh ServerId message for each parse.
    /// </summary>
    private static readonly pb::MessageParser<ServerId> _parser = new pb::MessageParser<ServerId>(() => new ServerId());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ServerId> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[4]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ServerId() {
      OnConstruction();
    }

    partial void OnConstruction();

    public ServerId(ServerId other) : this() {
      id_ = other.id_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public ServerId Clone() {
      return new ServerId(this);
    }

    public const int IdFieldNumber = 1;
    private string id_ = "";
    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as ServerId);
    }

    public bool Equals(ServerId other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      // An empty Id leaves the hash at 1, the same as a fresh instance.
      if (Id.Length != 0) hash ^= Id.GetHashCode();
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
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(ServerId other) {
      if (other == null) {
        return;
      }
      // An empty Id in other leaves the current Id unchanged, so a merge cannot clear it.
      if (other.Id.Length != 0) {
        Id = other.Id;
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
            Id = input.ReadString();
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
  public sealed partial class ServerSignInRequest : pb::IMessage<ServerSignInRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<ServerSignInRequest> _parser = new pb::MessageParser<ServerSignInRequest>(() => new ServerSignInRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ServerSignInRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[5]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ServerSignInRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Both fields are strings, so the copy shares them safely as immutable values.
    /// </summary>
    public ServerSignInRequest(ServerSignInRequest other) : this() {
      serverId_ = other.serverId_;
      redirectionUrl_ = other.redirectionUrl_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public ServerSignInRequest Clone() {
      return new ServerSignInRequest(this);
    }

    public const int ServerIdFieldNumber = 1;
    private string serverId_ = "";
    public string ServerId {
      get { return serverId_; }
      set {
        serverId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int RedirectionUrlFieldNumber = 2;
    private string redirectionUrl_ = "";
    public string RedirectionUrl {
      get { return redirectionUrl_; }
      set {
        // A null value throws; "" means no redirection URL and is not written.
        redirectionUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as ServerSignInRequest);
    }

    public bool Equals(ServerSignInRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ServerId != other.ServerId) return false;
      if (RedirectionUrl != other.RedirectionUrl) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ServerId.Length != 0) hash ^= ServerId.GetHashCode();
      if (RedirectionUrl.Length != 0) hash ^= RedirectionUrl.GetHashCode();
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
      if (ServerId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ServerId);
      }
      if (RedirectionUrl.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RedirectionUrl);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ServerId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServerId);
      }
      if (RedirectionUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RedirectionUrl);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(ServerSignInRequest other) {
      if (other == null) {
        return;
      }
      if (other.ServerId.Length != 0) {
        ServerId = other.ServerId;
      }
      if (other.RedirectionUrl.Length != 0) {
        RedirectionUrl = other.RedirectionUrl;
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
            ServerId = input.ReadString();
            break;
          }
          case 18: {
            RedirectionUrl = input.ReadString();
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
  public sealed partial class SignInRequestInfo : pb::IMessage<SignInRequestInfo>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<SignInRequestInfo> _parser = new pb::MessageParser<SignInRequestInfo>(() => new SignInRequestInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SignInRequestInfo> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[6]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SignInRequestInfo() {
      OnConstruction();
    }

    partial void OnConstruction();

    public SignInRequestInfo(SignInRequestInfo other) : this() {
      signInRequestId_ = other.signInRequestId_;
      // The certificate is cloned so the copy has its own instance; null stays null, so an absent
      // certificate stays absent.
      notTrustedCert_ = other.notTrustedCert_ != null ? other.notTrustedCert_.Clone() : null;
      oAuthVerifyPageUrl_ = other.oAuthVerifyPageUrl_;
      saveResultApiUrl_ = other.saveResultApiUrl_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public SignInRequestInfo Clone() {
      return new SignInRequestInfo(this);
    }

    public const int SignInRequestIdFieldNumber = 1;
    private string signInRequestId_ = "";
    public string SignInRequestId {
      get { return signInRequestId_; }
      set {
        signInRequestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int NotTrustedCertFieldNumber = 2;
    private global::GrpcEmailServiceProto.SignInRequestInfo.Types.CertificateInfo notTrustedCert_;
    public global::GrpcEmailServiceProto.SignInRequestInfo.Types.CertificateInfo NotTrustedCert {
      get { return notTrustedCert_; }
      set {
        // Unlike the string fields, null is allowed here and means no certificate; presence is
        // tracked by null, not by an empty value.
        notTrustedCert_ = value;
      }
    }

    public const int OAuthVerifyPageUrlFieldNumber = 3;
    private string oAuthVerifyPageUrl_ = "";
    public string OAuthVerifyPageUrl {
      get { return oAuthVerifyPageUrl_; }
      set {
        oAuthVerifyPageUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int SaveResultApiUrlFieldNumber = 4;
    private string saveResultApiUrl_ = "";
    public string SaveResultApiUrl {
      get { return saveResultApiUrl_; }
      set {
        saveResultApiUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as SignInRequestInfo);
    }

    public bool Equals(SignInRequestInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SignInRequestId != other.SignInRequestId) return false;
      if (!object.Equals(NotTrustedCert, other.NotTrustedCert)) return false;
      if (OAuthVerifyPageUrl != other.OAuthVerifyPageUrl) return false;
      if (SaveResultApiUrl != other.SaveResultApiUrl) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (SignInRequestId.Length != 0) hash ^= SignInRequestId.GetHashCode();
      // An empty CertificateInfo still counts as present and is hashed, written and compared.
      if (notTrustedCert_ != null) hash ^= NotTrustedCert.GetHashCode();
      if (OAuthVerifyPageUrl.Length != 0) hash ^= OAuthVerifyPageUrl.GetHashCode();
      if (SaveResultApiUrl.Length != 0) hash ^= SaveResultApiUrl.GetHashCode();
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
      if (SignInRequestId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(SignInRequestId);
      }
      if (notTrustedCert_ != null) {
        // (2 << 3) | 2 = 18. An empty but non-null certificate is written as tag plus a zero
        // length, 2 bytes.
        output.WriteRawTag(18);
        output.WriteMessage(NotTrustedCert);
      }
      if (OAuthVerifyPageUrl.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(OAuthVerifyPageUrl);
      }
      if (SaveResultApiUrl.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(SaveResultApiUrl);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (SignInRequestId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SignInRequestId);
      }
      if (notTrustedCert_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NotTrustedCert);
      }
      if (OAuthVerifyPageUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OAuthVerifyPageUrl);
      }
      if (SaveResultApiUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SaveResultApiUrl);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(SignInRequestInfo other) {
      if (other == null) {
        return;
      }
      if (other.SignInRequestId.Length != 0) {
        SignInRequestId = other.SignInRequestId;
      }
      // The certificate merges field by field into the existing one instead of replacing it, so
      // host or thumbprint from this message survive if other leaves them empty.
      if (other.notTrustedCert_ != null) {
        if (notTrustedCert_ == null) {
          NotTrustedCert = new global::GrpcEmailServiceProto.SignInRequestInfo.Types.CertificateInfo();
        }
        NotTrustedCert.MergeFrom(other.NotTrustedCert);
      }
      if (other.OAuthVerifyPageUrl.Length != 0) {
        OAuthVerifyPageUrl = other.OAuthVerifyPageUrl;
      }
      if (other.SaveResultApiUrl.Length != 0) {
        SaveResultApiUrl = other.SaveResultApiUrl;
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
            SignInRequestId = input.ReadString();
            break;
          }
          case 18: {
            // A second certificate on the wire merges into the first instead of replacing it.
            if (notTrustedCert_ == null) {
              NotTrustedCert = new global::GrpcEmailServiceProto.SignInRequestInfo.Types.CertificateInfo();
            }
            input.ReadMessage(NotTrustedCert);
            break;
          }
          case 26: {
            OAuthVerifyPageUrl = input.ReadString();
            break;
          }
          case 34: {
            SaveResultApiUrl = input.ReadString();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the SignInRequestInfo message type.</summary>
    public static partial class Types {
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class CertificateInfo : pb::IMessage<CertificateInfo>
          , pb::IBufferMessage
      {
        /// <summary>
        /// One shared parser makes a fresh CertificateInfo for each parse; this type is reached
        /// through SignInRequestInfo.Types.
        /// </summary>
        private static readonly pb::MessageParser<CertificateInfo> _parser = new pb::MessageParser<CertificateInfo>(() => new CertificateInfo());
        private pb::UnknownFieldSet _unknownFields;
        public static pb::MessageParser<CertificateInfo> Parser { get { return _parser; } }

        public static pbr::MessageDescriptor Descriptor {
          // This index is into SignInRequestInfo's nested types, not the file's top-level list.
          get { return global::GrpcEmailServiceProto.SignInRequestInfo.Descriptor.NestedTypes[0]; }
        }

        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        public CertificateInfo() {
          OnConstruction();
        }

        partial void OnConstruction();

        public CertificateInfo(CertificateInfo other) : this() {
          host_ = other.host_;
          port_ = other.port_;
          thumbprint_ = other.thumbprint_;
          // ByteString is immutable, so the blob is shared rather than copied.
          certBlob_ = other.certBlob_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        public CertificateInfo Clone() {
          return new CertificateInfo(this);
        }

        public const int HostFieldNumber = 1;
        private string host_ = "";
        public string Host {
          get { return host_; }
          set {
            host_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        public const int PortFieldNumber = 2;
        private int port_;
        public int Port {
          get { return port_; }
          set {
            port_ = value;
          }
        }

        public const int ThumbprintFieldNumber = 3;
        private string thumbprint_ = "";
        public string Thumbprint {
          get { return thumbprint_; }
          set {
            thumbprint_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        public const int CertBlobFieldNumber = 4;
        private pb::ByteString certBlob_ = pb::ByteString.Empty;
        public pb::ByteString CertBlob {
          get { return certBlob_; }
          set {
            // A null value throws; use ByteString.Empty for no blob. An empty blob is not written.
            certBlob_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        public override bool Equals(object other) {
          return Equals(other as CertificateInfo);
        }

        public bool Equals(CertificateInfo other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Host != other.Host) return false;
          if (Port != other.Port) return false;
          if (Thumbprint != other.Thumbprint) return false;
          // ByteString equality compares content, not reference.
          if (CertBlob != other.CertBlob) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode() {
          int hash = 1;
          if (Host.Length != 0) hash ^= Host.GetHashCode();
          if (Port != 0) hash ^= Port.GetHashCode();
          if (Thumbprint.Length != 0) hash ^= Thumbprint.GetHashCode();
          if (CertBlob.Length != 0) hash ^= CertBlob.GetHashCode();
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
          if (Host.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(Host);
          }
          if (Port != 0) {
            // (2 << 3) | 0 = 16. A negative Port takes ten varint bytes, as for other int32
            // fields.
            output.WriteRawTag(16);
            output.WriteInt32(Port);
          }
          if (Thumbprint.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(Thumbprint);
          }
          if (CertBlob.Length != 0) {
            output.WriteRawTag(34);
            // (4 << 3) | 2 = 34. The cost is tag, length varint and blob bytes: a 1000-byte blob
            // is 1 + 2 + 1000 = 1003 bytes.
            output.WriteBytes(CertBlob);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        public int CalculateSize() {
          int size = 0;
          if (Host.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Host);
          }
          if (Port != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Port);
          }
          if (Thumbprint.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Thumbprint);
          }
          if (CertBlob.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeBytesSize(CertBlob);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        public void MergeFrom(CertificateInfo other) {
          if (other == null) {
            return;
          }
          if (other.Host.Length != 0) {
            Host = other.Host;
          }
          if (other.Port != 0) {
            Port = other.Port;
          }
          if (other.Thumbprint.Length != 0) {
            Thumbprint = other.Thumbprint;
          }
          // An empty blob in other keeps the current blob; a merge cannot clear it.
          if (other.CertBlob.Length != 0) {
            CertBlob = other.CertBlob;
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
                Host = input.ReadString();
                break;
              }
              case 16: {
                Port = input.ReadInt32();
                break;
              }
              case 26: {
                Thumbprint = input.ReadString();
                break;
              }
              case 34: {
                CertBlob = input.ReadBytes();
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  /// <summary>
  /// 7
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class SignInRequestId : pb::IMessage<SignInRequestId>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<SignInRequestId> _parser = new pb::MessageParser<SignInRequestId>(() => new SignInRequestId());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SignInRequestId> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[7]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SignInRequestId() {
      OnConstruction();
    }

    partial void OnConstruction();

    public SignInRequestId(SignInRequestId other) : this() {
      // Id is an immutable string, so copying the reference is enough.
      id_ = other.id_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public SignInRequestId Clone() {
      return new SignInRequestId(this);
    }

    public const int IdFieldNumber = 1;
    private string id_ = "";
    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as SignInRequestId);
    }

    public bool Equals(SignInRequestId other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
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
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(SignInRequestId other) {
      if (other == null) {
        return;
      }
      // An empty Id in other is ignored.
      if (other.Id.Length != 0) {
        Id = other.Id;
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
            Id = input.ReadString();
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
  public sealed partial class SignInResult : pb::IMessage<SignInResult>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<SignInResult> _parser = new pb::MessageParser<SignInResult>(() => new SignInResult());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SignInResult> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[8]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SignInResult() {
      OnConstruction();
    }

    partial void OnConstruction();

    public SignInResult(SignInResult other) : this() {
      // Authenticated defaults to false, which is also what a missing field reads as.
      authenticated_ = other.authenticated_;
      userId_ = other.userId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public SignInResult Clone() {
      return new SignInResult(this);
    }

    public const int AuthenticatedFieldNumber = 1;
    private bool authenticated_;
    public bool Authenticated {
      get { return authenticated_; }
      set {
        authenticated_ = value;
      }
    }

    public const int UserIdFieldNumber = 2;
    private string userId_ = "";
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as SignInResult);
    }

    public bool Equals(SignInResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Authenticated != other.Authenticated) return false;
      if (UserId != other.UserId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Authenticated != false) hash ^= Authenticated.GetHashCode();
      if (UserId.Length != 0) hash ^= UserId.GetHashCode();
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
      if (Authenticated != false) {
        // (1 << 3) | 0 = 8 for Authenticated, and (2 << 3) | 2 = 18 for UserId.
        output.WriteRawTag(8);
        output.WriteBool(Authenticated);
      }
      if (UserId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(UserId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Authenticated != false) {
        size += 1 + 1;
      }
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(SignInResult other) {
      if (other == null) {
        return;
      }
      // A false Authenticated in other does not overwrite true here.
      if (other.Authenticated != false) {
        Authenticated = other.Authenticated;
      }
      if (other.UserId.Length != 0) {
        UserId = other.UserId;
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
            Authenticated = input.ReadBool();
            break;
          }
          case 18: {
            UserId = input.ReadString();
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
  public sealed partial class TestEmailRequest : pb::IMessage<TestEmailRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<TestEmailRequest> _parser = new pb::MessageParser<TestEmailRequest>(() => new TestEmailRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TestEmailRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[9]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public TestEmailRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public TestEmailRequest(TestEmailRequest other) : this() {
      serverId_ = other.serverId_;
      from_ = other.from_;
      // Body is cloned so edits to the copy's email do not reach the original. null stays null.
      body_ = other.body_ != null ? other.body_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public TestEmailRequest Clone() {
      return new TestEmailRequest(this);
    }

    public const int ServerIdFieldNumber = 1;
    private string serverId_ = "";
    public string ServerId {
      get { return serverId_; }
      set {
        serverId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int FromFieldNumber = 2;
    private string from_ = "";
    public string From {
      get { return from_; }
      set {
        from_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int BodyFieldNumber = 3;
    private global::GrpcEmailServiceProto.EmailRequest body_;
    public global::GrpcEmailServiceProto.EmailRequest Body {
      get { return body_; }
      set {
        // null is allowed and means no body. Presence is tracked by null, unlike the string
        // fields.
        body_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as TestEmailRequest);
    }

    public bool Equals(TestEmailRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ServerId != other.ServerId) return false;
      if (From != other.From) return false;
      if (!object.Equals(Body, other.Body)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ServerId.Length != 0) hash ^= ServerId.GetHashCode();
      if (From.Length != 0) hash ^= From.GetHashCode();
      // Presence decides inclusion, so an empty EmailRequest body still contributes its hash.
      if (body_ != null) hash ^= Body.GetHashCode();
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
      if (ServerId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ServerId);
      }
      if (From.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(From);
      }
      if (body_ != null) {
        // (3 << 3) | 2 = 26. An empty but non-null Body is written as 2 bytes, so the receiver
        // still sees a body.
        output.WriteRawTag(26);
        output.WriteMessage(Body);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ServerId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServerId);
      }
      if (From.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(From);
      }
      if (body_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Body);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(TestEmailRequest other) {
      if (other == null) {
        return;
      }
      if (other.ServerId.Length != 0) {
        ServerId = other.ServerId;
      }
      if (other.From.Length != 0) {
        From = other.From;
      }
      if (other.body_ != null) {
        // Body merges field by field and appends attachments, rather than replacing the existing
        // body.
        if (body_ == null) {
          Body = new global::GrpcEmailServiceProto.EmailRequest();
        }
        Body.MergeFrom(other.Body);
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
            ServerId = input.ReadString();
            break;
          }
          case 18: {
            From = input.ReadString();
            break;
          }
          case 26: {
            // A repeated Body tag merges into the existing body, so attachments from both
            // occurrences are kept.
            if (body_ == null) {
              Body = new global::GrpcEmailServiceProto.EmailRequest();
            }
            input.ReadMessage(Body);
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
  public sealed partial class EmailSettingsInfo : pb::IMessage<EmailSettingsInfo>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<EmailSettingsInfo> _parser = new pb::MessageParser<EmailSettingsInfo>(() => new EmailSettingsInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<EmailSettingsInfo> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[10]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public EmailSettingsInfo() {
      OnConstruction();
    }

    partial void OnConstruction();

    public EmailSettingsInfo(EmailSettingsInfo other) : this() {
      selectedKind_ = other.selectedKind_;
      enableEmailNotifications_ = other.enableEmailNotifications_;
      smtpServerId_ = other.smtpServerId_;
      azureServerId_ = other.azureServerId_;
      googleServerId_ = other.googleServerId_;
      // RepeatedField.Clone clones each EmailServerInfo, so servers in the copy can be edited
      // independently.
      servers_ = other.servers_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public EmailSettingsInfo Clone() {
      return new EmailSettingsInfo(this);
    }

    public const int SelectedKindFieldNumber = 1;
    /// <summary>
    /// The default None (0) is never written, so an unset kind and None are the same on the wire.
    /// </summary>
    private global::GrpcEmailServiceProto.EmailServerKind selectedKind_ = global::GrpcEmailServiceProto.EmailServerKind.None;
    public global::GrpcEmailServiceProto.EmailServerKind SelectedKind {
      get { return selectedKind_; }
      set {
        selectedKind_ = value;
      }
    }

    public const int EnableEmailNotificationsFieldNumber = 2;
    private bool enableEmailNotifications_;
    public bool EnableEmailNotifications {
      get { return enableEmailNotifications_; }
      set {
        enableEmailNotifications_ = value;
      }
    }

    public const int SmtpServerIdFieldNumber = 3;
    private string smtpServerId_ = "";
    public string SmtpServerId {
      get { return smtpServerId_; }
      set {
        smtpServerId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int AzureServerIdFieldNumber = 4;
    private string azureServerId_ = "";
    public string AzureServerId {
      get { return azureServerId_; }
      set {
        azureServerId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int GoogleServerIdFieldNumber = 5;
    private string googleServerId_ = "";
    public string GoogleServerId {
      get { return googleServerId_; }
      set {
        googleServerId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int ServersFieldNumber = 6;
    private static readonly pb::FieldCodec<global::GrpcEmailServiceProto.EmailServerInfo> _repeated_servers_codec
        = pb::FieldCodec.ForMessage(50, global::GrpcEmailServiceProto.EmailServerInfo.Parser);
    private readonly pbc::RepeatedField<global::GrpcEmailServiceProto.EmailServerInfo> servers_ = new pbc::RepeatedField<global::GrpcEmailServiceProto.EmailServerInfo>();
    /// <summary>
    /// There is no setter and the list is never null; change contents with Clear and Add.
    /// </summary>
    public pbc::RepeatedField<global::GrpcEmailServiceProto.EmailServerInfo> Servers {
      get { return servers_; }
    }

    public override bool Equals(object other) {
      return Equals(other as EmailSettingsInfo);
    }

    public bool Equals(EmailSettingsInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SelectedKind != other.SelectedKind) return false;
      if (EnableEmailNotifications != other.EnableEmailNotifications) return false;
      if (SmtpServerId != other.SmtpServerId) return false;
      if (AzureServerId != other.AzureServerId) return false;
      if (GoogleServerId != other.GoogleServerId) return false;
      // Server lists compare element by element in order, so the same servers in another order are
      // not equal.
      if(!servers_.Equals(other.servers_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      // Comparing against None skips the default, matching what is written.
      if (SelectedKind != global::GrpcEmailServiceProto.EmailServerKind.None) hash ^= SelectedKind.GetHashCode();
      if (EnableEmailNotifications != false) hash ^= EnableEmailNotifications.GetHashCode();
      if (SmtpServerId.Length != 0) hash ^= SmtpServerId.GetHashCode();
      if (AzureServerId.Length != 0) hash ^= AzureServerId.GetHashCode();
      if (GoogleServerId.Length != 0) hash ^= GoogleServerId.GetHashCode();
      hash ^= servers_.GetHashCode();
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
      if (SelectedKind != global::GrpcEmailServiceProto.EmailServerKind.None) {
        // Tag 8 is field 1 as a varint. The kind costs 1 + 1 = 2 bytes for values up to 127, so
        // Smtp is 2 bytes.
        output.WriteRawTag(8);
        output.WriteEnum((int) SelectedKind);
      }
      if (EnableEmailNotifications != false) {
        output.WriteRawTag(16);
        output.WriteBool(EnableEmailNotifications);
      }
      if (SmtpServerId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SmtpServerId);
      }
      if (AzureServerId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(AzureServerId);
      }
      if (GoogleServerId.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(GoogleServerId);
      }
      // Each element is written with its own tag; an empty list writes nothing.
      servers_.WriteTo(ref output, _repeated_servers_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (SelectedKind != global::GrpcEmailServiceProto.EmailServerKind.None) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SelectedKind);
      }
      if (EnableEmailNotifications != false) {
        size += 1 + 1;
      }
      if (SmtpServerId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SmtpServerId);
      }
      if (AzureServerId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AzureServerId);
      }
      if (GoogleServerId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GoogleServerId);
      }
      size += servers_.CalculateSize(_repeated_servers_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(EmailSettingsInfo other) {
      if (other == null) {
        return;
      }
      // A None kind in other does not clear the kind here.
      if (other.SelectedKind != global::GrpcEmailServiceProto.EmailServerKind.None) {
        SelectedKind = other.SelectedKind;
      }
      // A false EnableEmailNotifications in other does not switch notifications off here.
      if (other.EnableEmailNotifications != false) {
        EnableEmailNotifications = other.EnableEmailNotifications;
      }
      // Each server id is taken from other only if non-empty, so an id can be set but not cleared
      // by a merge.
      if (other.SmtpServerId.Length != 0) {
        SmtpServerId = other.SmtpServerId;
      }
      if (other.AzureServerId.Length != 0) {
        AzureServerId = other.AzureServerId;
      }
      if (other.GoogleServerId.Length != 0) {
        GoogleServerId = other.GoogleServerId;
      }
      // Appends every server of other without matching on ServerId. Merging the same list twice
      // therefore yields each server twice.
      servers_.Add(other.servers_);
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
            // The cast keeps any number read, so SelectedKind can hold a value with no name in
            // EmailServerKind. A switch over it needs a default branch.
            SelectedKind = (global::GrpcEmailServiceProto.EmailServerKind) input.ReadEnum();
            break;
          }
          case 16: {
            EnableEmailNotifications = input.ReadBool();
            break;
          }
          case 26: {
            SmtpServerId = input.ReadString();
            break;
          }
          case 34: {
            AzureServerId = input.ReadString();
            break;
          }
          case 42: {
            GoogleServerId = input.ReadString();
            break;
          }
          case 50: {
            // Each occurrence of tag 50 adds one element, so servers spread across the input are
            // appended in wire order.
            servers_.AddEntriesFrom(ref input, _repeated_servers_codec);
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
  public sealed partial class EmailSettingsData : pb::IMessage<EmailSettingsData>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<EmailSettingsData> _parser = new pb::MessageParser<EmailSettingsData>(() => new EmailSettingsData());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<EmailSettingsData> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[11]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public EmailSettingsData() {
      OnConstruction();
    }

    partial void OnConstruction();

    public EmailSettingsData(EmailSettingsData other) : this() {
      // Fields 1 to 5 have the same numbers and types as in EmailSettingsInfo, so bytes from
      // either type parse as the other. An EmailSettingsInfo's Servers (tag 50) lands in unknown
      // fields here and is written back out unchanged.
      selectedKind_ = other.selectedKind_;
      enableEmailNotifications_ = other.enableEmailNotifications_;
      smtpServerId_ = other.smtpServerId_;
      azureServerId_ = other.azureServerId_;
      googleServerId_ = other.googleServerId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public EmailSettingsData Clone() {
      return new EmailSettingsData(this);
    }

    public const int SelectedKindFieldNumber = 1;
    private global::GrpcEmailServiceProto.EmailServerKind selectedKind_ = global::GrpcEmailServiceProto.EmailServerKind.None;
    public global::GrpcEmailServiceProto.EmailServerKind SelectedKind {
      get { return selectedKind_; }
      set {
        selectedKind_ = value;
      }
    }

    public const int EnableEmailNotificationsFieldNumber = 2;
    private bool enableEmailNotifications_;
    public bool EnableEmailNotifications {
      get { return enableEmailNotifications_; }
      set {
        enableEmailNotifications_ = value;
      }
    }

    public const int SmtpServerIdFieldNumber = 3;
    private string smtpServerId_ = "";
    public string SmtpServerId {
      get { return smtpServerId_; }
      set {
        smtpServerId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int AzureServerIdFieldNumber = 4;
    private string azureServerId_ = "";
    public string AzureServerId {
      get { return azureServerId_; }
      set {
        azureServerId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int GoogleServerIdFieldNumber = 5;
    private string googleServerId_ = "";
    public string GoogleServerId {
      get { return googleServerId_; }
      set {
        googleServerId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as EmailSettingsData);
    }

    public bool Equals(EmailSettingsData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SelectedKind != other.SelectedKind) return false;
      if (EnableEmailNotifications != other.EnableEmailNotifications) return false;
      if (SmtpServerId != other.SmtpServerId) return false;
      if (AzureServerId != other.AzureServerId) return false;
      if (GoogleServerId != other.GoogleServerId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (SelectedKind != global::GrpcEmailServiceProto.EmailServerKind.None) hash ^= SelectedKind.GetHashCode();
      if (EnableEmailNotifications != false) hash ^= EnableEmailNotifications.GetHashCode();
      if (SmtpServerId.Length != 0) hash ^= SmtpServerId.GetHashCode();
      if (AzureServerId.Length != 0) hash ^= AzureServerId.GetHashCode();
      if (GoogleServerId.Length != 0) hash ^= GoogleServerId.GetHashCode();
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
      if (SelectedKind != global::GrpcEmailServiceProto.EmailServerKind.None) {
        output.WriteRawTag(8);
        output.WriteEnum((int) SelectedKind);
      }
      if (EnableEmailNotifications != false) {
        output.WriteRawTag(16);
        output.WriteBool(EnableEmailNotifications);
      }
      if (SmtpServerId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SmtpServerId);
      }
      if (AzureServerId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(AzureServerId);
      }
      if (GoogleServerId.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(GoogleServerId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (SelectedKind != global::GrpcEmailServiceProto.EmailServerKind.None) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SelectedKind);
      }
      if (EnableEmailNotifications != false) {
        size += 1 + 1;
      }
      if (SmtpServerId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SmtpServerId);
      }
      if (AzureServerId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AzureServerId);
      }
      if (GoogleServerId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GoogleServerId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(EmailSettingsData other) {
      if (other == null) {
        return;
      }
      if (other.SelectedKind != global::GrpcEmailServiceProto.EmailServerKind.None) {
        SelectedKind = other.SelectedKind;
      }
      if (other.EnableEmailNotifications != false) {
        EnableEmailNotifications = other.EnableEmailNotifications;
      }
      if (other.SmtpServerId.Length != 0) {
        SmtpServerId = other.SmtpServerId;
      }
      if (other.AzureServerId.Length != 0) {
        AzureServerId = other.AzureServerId;
      }
      if (other.GoogleServerId.Length != 0) {
        GoogleServerId = other.GoogleServerId;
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
            // Like EmailSettingsInfo, any number read is kept, including one with no name in
            // EmailServerKind.
            SelectedKind = (global::GrpcEmailServiceProto.EmailServerKind) input.ReadEnum();
            break;
          }
          case 16: {
            EnableEmailNotifications = input.ReadBool();
            break;
          }
          case 26: {
            SmtpServerId = input.ReadString();
            break;
          }
          case 34: {
            AzureServerId = input.ReadString();
            break;
          }
          case 42: {
            GoogleServerId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Mirrors Cyleno.Reporter.Shared.Infos.Email.EmailMessage, which 086 maps it to by member name.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class EmailRequest : pb::IMessage<EmailRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<EmailRequest> _parser = new pb::MessageParser<EmailRequest>(() => new EmailRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<EmailRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 14 must be this message's position in the file descriptor's top-level messages, for
      // the same reason as the other descriptor lookups.
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[14]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public EmailRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    public EmailRequest(EmailRequest other) : this() {
      // Strings are copied by reference, while attachments are cloned one by one, since each
      // EmailAttachment is mutable.
      to_ = other.to_;
      cc_ = other.cc_;
      bcc_ = other.bcc_;
      subject_ = other.subject_;
      content_ = other.content_;
      contentIsHtml_ = other.contentIsHtml_;
      attachments_ = other.attachments_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public EmailRequest Clone() {
      return new EmailRequest(this);
    }

    public const int ToFieldNumber = 1;
    private string to_ = "";
    public string To {
      get { return to_; }
      set {
        // A null value throws; "" means no recipients and is not written. The field is a single
        // string, so several addresses must share it.
        to_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int CcFieldNumber = 2;
    private string cc_ = "";
    public string Cc {
      get { return cc_; }
      set {
        cc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int BccFieldNumber = 3;
    private string bcc_ = "";
    public string Bcc {
      get { return bcc_; }
      set {
        bcc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int SubjectFieldNumber = 4;
    private string subject_ = "";
    public string Subject {
      get { return subject_; }
      set {
        subject_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int ContentFieldNumber = 5;
    private string content_ = "";
    public string Content {
      get { return content_; }
      set {
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int ContentIsHtmlFieldNumber = 6;
    private bool contentIsHtml_;
    public bool ContentIsHtml {
      get { return contentIsHtml_; }
      set {
        contentIsHtml_ = value;
      }
    }

    public const int AttachmentsFieldNumber = 7;
    private static readonly pb::FieldCodec<global::GrpcEmailServiceProto.EmailAttachment> _repeated_attachments_codec
        = pb::FieldCodec.ForMessage(58, global::GrpcEmailServiceProto.EmailAttachment.Parser);
    private readonly pbc::RepeatedField<global::GrpcEmailServiceProto.EmailAttachment> attachments_ = new pbc::RepeatedField<global::GrpcEmailServiceProto.EmailAttachment>();
    public pbc::RepeatedField<global::GrpcEmailServiceProto.EmailAttachment> Attachments {
      get { return attachments_; }
    }

    public override bool Equals(object other) {
      return Equals(other as EmailRequest);
    }

    public bool Equals(EmailRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (To != other.To) return false;
      if (Cc != other.Cc) return false;
      if (Bcc != other.Bcc) return false;
      if (Subject != other.Subject) return false;
      if (Content != other.Content) return false;
      if (ContentIsHtml != other.ContentIsHtml) return false;
      // Attachment lists compare element by element in order.
      if(!attachments_.Equals(other.attachments_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (To.Length != 0) hash ^= To.GetHashCode();
      if (Cc.Length != 0) hash ^= Cc.GetHashCode();
      if (Bcc.Length != 0) hash ^= Bcc.GetHashCode();
      if (Subject.Length != 0) hash ^= Subject.GetHashCode();
      if (Content.Length != 0) hash ^= Content.GetHashCode();
      if (ContentIsHtml != false) hash ^= ContentIsHtml.GetHashCode();
      hash ^= attachments_.GetHashCode();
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
      if (To.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(To);
      }
      if (Cc.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Cc);
      }
      if (Bcc.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Bcc);
      }
      if (Subject.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Subject);
      }
      if (Content.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Content);
      }
      if (ContentIsHtml != false) {
        // (6 << 3) | 0 = 48. ContentIsHtml false is not written, so plain text is the default.
        output.WriteRawTag(48);
        output.WriteBool(ContentIsHtml);
      }
      // Each attachment is written with its own tag 58, after all scalar fields.
      attachments_.WriteTo(ref output, _repeated_attachments_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (To.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(To);
      }
      if (Cc.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Cc);
      }
      if (Bcc.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Bcc);
      }
      if (Subject.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Subject);
      }
      if (Content.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      if (ContentIsHtml != false) {
        size += 1 + 1;
      }
      size += attachments_.CalculateSize(_repeated_attachments_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(EmailRequest other) {
      if (other == null) {
        return;
      }
      if (other.To.Length != 0) {
        To = other.To;
      }
      if (other.Cc.Length != 0) {
        Cc = other.Cc;
      }
      if (other.Bcc.Length != 0) {
        Bcc = other.Bcc;
      }
      if (other.Subject.Length != 0) {
        Subject = other.Subject;
      }
      if (other.Content.Length != 0) {
        Content = other.Content;
      }
      // A false ContentIsHtml in other does not turn HTML off here.
      if (other.ContentIsHtml != false) {
        ContentIsHtml = other.ContentIsHtml;
      }
      // Appends attachments of other after the existing ones, without checking names for
      // duplicates.
      attachments_.Add(other.attachments_);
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
            To = input.ReadString();
            break;
          }
          case 18: {
            Cc = input.ReadString();
            break;
          }
          case 26: {
            Bcc = input.ReadString();
            break;
          }
          case 34: {
            Subject = input.ReadString();
            break;
          }
          case 42: {
            Content = input.ReadString();
            break;
          }
          case 48: {
            ContentIsHtml = input.ReadBool();
            break;
          }
          case 58: {
            // Each occurrence of tag 58 adds one attachment in wire order. Two attachments with
            // the same AttachmentName are both kept.
            attachments_.AddEntriesFrom(ref input, _repeated_attachments_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 15
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class EmailAttachment : pb::IMessage<EmailAttachment>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<EmailAttachment> _parser = new pb::MessageParser<EmailAttachment>(() => new EmailAttachment());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<EmailAttachment> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 15 must be this message's position in the file descriptor's top-level messages.
      get { return global::GrpcEmailServiceProto.EmailServiceReflection.Descriptor.MessageTypes[15]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public EmailAttachment() {
      OnConstruction();
    }

    partial void OnConstruction();

    public EmailAttachment(EmailAttachment other) : this() {
      attachmentName_ = other.attachmentName_;
      // ByteString is immutable, so the attachment data is shared, not duplicated.
      data_ = other.data_;
      inline_ = other.inline_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public EmailAttachment Clone() {
      return new EmailAttachment(this);
    }

    public const int AttachmentNameFieldNumber = 1;
    private string attachmentName_ = "";
    public string AttachmentName {
      get { return attachmentName_; }
      set {
        attachmentName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int DataFieldNumber = 2;
    private pb::ByteString data_ = pb::ByteString.Empty;
    public pb::ByteString Data {
      get { return data_; }
      set {
        // A null value throws; use ByteString.Empty for no data. Empty data is not written.
        data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int InlineFieldNumber = 3;
    private bool inline_;
    public bool Inline {
      get { return inline_; }
      set {
        inline_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as EmailAttachment);
    }

    public bool Equals(EmailAttachment other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AttachmentName != other.AttachmentName) return false;
      // ByteString equality compares content, so two attachments with the same bytes are equal.
      if (Data != other.Data) return false;
      if (Inline != other.Inline) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (AttachmentName.Length != 0) hash ^= AttachmentName.GetHashCode();
      if (Data.Length != 0) hash ^= Data.GetHashCode();
      if (Inline != false) hash ^= Inline.GetHashCode();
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
      if (AttachmentName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(AttachmentName);
      }
      if (Data.Length != 0) {
        output.WriteRawTag(18);
        // (2 << 3) | 2 = 18. For example, 300 bytes of data cost 1 + 2 + 300 = 303 bytes.
        output.WriteBytes(Data);
      }
      if (Inline != false) {
        // (3 << 3) | 0 = 24. Inline false is not written.
        output.WriteRawTag(24);
        output.WriteBool(Inline);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (AttachmentName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AttachmentName);
      }
      if (Data.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Data);
      }
      if (Inline != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(EmailAttachment other) {
      if (other == null) {
        return;
      }
      if (other.AttachmentName.Length != 0) {
        AttachmentName = other.AttachmentName;
      }
      // Empty data in other keeps the current data; a merge cannot clear it.
      if (other.Data.Length != 0) {
        Data = other.Data;
      }
      // A false Inline in other does not turn Inline off here.
      if (other.Inline != false) {
        Inline = other.Inline;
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
            AttachmentName = input.ReadString();
            break;
          }
          case 18: {
            Data = input.ReadBytes();
            break;
          }
          case 24: {
            Inline = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
