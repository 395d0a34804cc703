/*
 * Defines the ShellExecuteRequest protobuf message, which carries a credential id, a file and an
 * optional parameters string and directory, together with the file descriptor it belongs to.
 * ShellReflection builds that descriptor once, from embedded bytes, and binds the message's CLR
 * type, parser and property names to it. ShellExecuteRequest.Descriptor reads entry 0 of that
 * descriptor. The message writes through InternalWriteTo, which CalculateSize mirrors, and parses
 * through the tag loop in InternalMergeFrom, keeping unrecognized fields in _unknownFields.
 * CredentialId and File are dropped when they are zero or empty, while Parameters and Directory
 * use null to mean unset, so an explicit empty string is still sent.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MelneRio.Proto.Monitor;

public static class ShellReflection {

  #region Descriptor
  /// <summary>
  /// Filled by the static constructor before the first access to any member of this class, so it is
  /// never null when read.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The CLR runs a static constructor once per type, before first use, so the descriptor is parsed
  /// a single time.
  /// </summary>
  static ShellReflection() {
    // Serialized descriptor of the file, stored as Base64 text and decoded to bytes here.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChNNb25pdG9yL1NoZWxsLnByb3RvEhd2ZWVhbS5vbmUucHJvdG8ubW9uaXRv",
          "ciKHAQoTU2hlbGxFeGVjdXRlUmVxdWVzdBIUCgxDcmVkZW50aWFsSWQYASAB",
          "KAMSDAoERmlsZRgCIAEoCRIXCgpQYXJhbWV0ZXJzGAMgASgJSACIAQESFgoJ",
          "RGlyZWN0b3J5GAQgASgJSAGIAQFCDQoLX1BhcmFtZXRlcnNCDAoKX0RpcmVj",
          "dG9yeUIaqgIXVmVlYW0uT25lLlByb3RvLk1vbml0b3JiBnByb3RvMw=="));
    // The empty array means the descriptor depends on no other files. The property-name list has
    // to follow field order and match the property names exactly. The second list gives oneof
    // names, one each for Parameters and Directory, which matches their Has and Clear members.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::MelneRio.Proto.Monitor.ShellExecuteRequest), global::MelneRio.Proto.Monitor.ShellExecuteRequest.Parser, new[]{ "CredentialId", "File", "Parameters", "Directory" }, new[]{ "Parameters", "Directory" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
/// <summary>
///Shell execute request.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class ShellExecuteRequest : pb::IMessage<ShellExecuteRequest>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory yields an empty request for InternalMergeFrom to fill.
  /// </summary>
  private static readonly pb::MessageParser<ShellExecuteRequest> _parser = new pb::MessageParser<ShellExecuteRequest>(() => new ShellExecuteRequest());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ShellExecuteRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0, the only message bound in ShellReflection's type list.
    get { return global::MelneRio.Proto.Monitor.ShellReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ShellExecuteRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ShellExecuteRequest(ShellExecuteRequest other) : this() {
    credentialId_ = other.credentialId_;
    file_ = other.file_;
    // Copying the raw fields keeps null, so an unset Parameters or Directory stays unset in the
    // clone.
    parameters_ = other.parameters_;
    directory_ = other.directory_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ShellExecuteRequest Clone() {
    return new ShellExecuteRequest(this);
  }

  /// <summary>Field number for the "CredentialId" field.</summary>
  public const int CredentialIdFieldNumber = 1;
  /// <summary>
  /// Zero counts as unset and is neither written nor merged.
  /// </summary>
  private long credentialId_;
  /// <summary>
  ///Credential Id.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public long CredentialId {
    get { return credentialId_; }
    set {
      credentialId_ = value;
    }
  }

  /// <summary>Field number for the "File" field.</summary>
  public const int FileFieldNumber = 2;
  /// <summary>
  /// Starts as "" because the setter refuses null, and the size, hash and write code read
  /// File.Length directly.
  /// </summary>
  private string file_ = "";
  /// <summary>
  ///File for execution.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string File {
    get { return file_; }
    set {
      file_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Parameters" field.</summary>
  public const int ParametersFieldNumber = 3;
  /// <summary>
  /// Null means unset, which keeps an absent value apart from an explicit "".
  /// </summary>
  private string parameters_;
  /// <summary>
  ///Execution parameters.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Parameters {
    // An unset value reads as "", so presence has to be checked through HasParameters.
    get { return parameters_ ?? ""; }
    set {
      parameters_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "Parameters" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasParameters {
    get { return parameters_ != null; }
  }
  /// <summary>Clears the value of the "Parameters" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearParameters() {
    // Back to unset, so the field is no longer written or hashed.
    parameters_ = null;
  }

  /// <summary>Field number for the "Directory" field.</summary>
  public const int DirectoryFieldNumber = 4;
  private string directory_;
  /// <summary>
  ///Execution directory.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Directory {
    // Same unset-reads-as-empty rule as Parameters.
    get { return directory_ ?? ""; }
    set {
      directory_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "Directory" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasDirectory {
    get { return directory_ != null; }
  }
  /// <summary>Clears the value of the "Directory" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearDirectory() {
    directory_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ShellExecuteRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ShellExecuteRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Parameters and Directory are compared through their getters, so these comparisons look at
    // values rather than raw fields.
    if (CredentialId != other.CredentialId) return false;
    if (File != other.File) return false;
    if (Parameters != other.Parameters) return false;
    if (Directory != other.Directory) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Only present or non-default fields feed the hash, matching what goes on the wire.
    if (CredentialId != 0L) hash ^= CredentialId.GetHashCode();
    if (File.Length != 0) hash ^= File.GetHashCode();
    if (HasParameters) hash ^= Parameters.GetHashCode();
    if (HasDirectory) hash ^= Directory.GetHashCode();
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
    // Tags are (field << 3) | wire type: 8 is field 1 as a varint, and 18, 26 and 34 are fields 2
    // to 4 length-delimited.
    if (CredentialId != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(CredentialId);
    }
    if (File.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(File);
    }
    if (HasParameters) {
      // Written whenever set, even to "", because presence comes from the null check rather than
      // the length.
      output.WriteRawTag(26);
      output.WriteString(Parameters);
    }
    if (HasDirectory) {
      output.WriteRawTag(34);
      output.WriteString(Directory);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (CredentialId != 0L) {
      // CredentialId 42 is a one-byte varint, so this field costs 2 bytes; a negative id always
      // takes a 10-byte varint.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(CredentialId);
    }
    if (File.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(File);
    }
    if (HasParameters) {
      // ComputeStringSize adds the length prefix to the UTF-8 byte count, so Parameters "-v" costs
      // 1 + 1 + 2 = 4 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Parameters);
    }
    if (HasDirectory) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Directory);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ShellExecuteRequest other) {
    if (other == null) {
      return;
    }
    // A zero id or empty File in other cannot clear the values already here.
    if (other.CredentialId != 0L) {
      CredentialId = other.CredentialId;
    }
    if (other.File.Length != 0) {
      File = other.File;
    }
    // Presence decides: a set but empty Parameters in other overwrites this one.
    if (other.HasParameters) {
      Parameters = other.Parameters;
    }
    if (other.HasDirectory) {
      Directory = other.Directory;
    }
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
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Tags not matched below, including a known field number with another wire type, are
          // kept in _unknownFields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          CredentialId = input.ReadInt64();
          break;
        }
        case 18: {
          File = input.ReadString();
          break;
        }
        case 26: {
          // Setting Parameters through the property marks it present, even when the string read is
          // empty.
          Parameters = input.ReadString();
          break;
        }
        case 34: {
          Directory = input.ReadString();
          break;
        }
      }
    }
  }
}

#endregion


#endregion Designer generated code
