/*
 * Defines three Protocol Buffers message types: a request that assigns a credential to an entity
 * with an assignment type and a propagate flag, a request that removes a credential by its id, and
 * a response reporting whether the removal succeeded and which entities it touched. Each type
 * writes only its non-default fields in ascending field-number order in InternalWriteTo, and
 * CalculateSize must predict exactly the bytes that method produces. InternalMergeFrom reads tags
 * back until input ends and stores unrecognised tags in _unknownFields, so they survive a
 * parse-and-write round trip. Each static Descriptor binds its class to a fixed position in
 * CredentialReflection's message list, and the only state shared between instances is the static
 * parser and codec.
 */
namespace MelneRio.Proto.Monitor;

/// <summary>
/// Message carrying an entity reference, a credential id, an assignment type and a propagate flag,
/// each with its own field number from 1 to 4.
/// </summary>
public sealed class GuestCredentialsSetRequest : Google.Protobuf.IMessage<GuestCredentialsSetRequest>, Google.Protobuf.IMessage, System.IEquatable<GuestCredentialsSetRequest>, Google.Protobuf.IDeepCloneable<GuestCredentialsSetRequest>, Google.Protobuf.IBufferMessage
{
    /// <summary>
    /// The factory lambda gives the parser a fresh empty instance for each parse, which it then
    /// fills through MergeFrom, so parsed messages never share state.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<GuestCredentialsSetRequest> _parser = new Google.Protobuf.MessageParser<GuestCredentialsSetRequest>(() => new GuestCredentialsSetRequest());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; anything it holds is written back
    /// after the known fields.
    /// </summary>
    private Google.Protobuf.UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "entity_id" field.</summary>
    public const int EntityIdFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent; as the only message-typed field here, it is the only one
    /// whose presence can be told apart from a default value.
    /// </summary>
    private EntityId entityId_;
    /// <summary>Field number for the "credential_id" field.</summary>
    public const int CredentialIdFieldNumber = 2;
    /// <summary>
    /// Zero counts as unset: it is neither written nor hashed, so an explicit zero and a missing
    /// field look identical on the wire.
    /// </summary>
    private long credentialId_;
    /// <summary>Field number for the "credential_assign_type" field.</summary>
    public const int CredentialAssignTypeFieldNumber = 3;
    /// <summary>
    /// The enum value numbered zero is treated like an unset field and is skipped when writing,
    /// hashing and merging.
    /// </summary>
    private CredentialsAssignType credentialAssignType_;
    /// <summary>Field number for the "propagate" field.</summary>
    public const int PropagateFieldNumber = 4;
    /// <summary>
    /// False is the unset value and is never written to the wire.
    /// </summary>
    private bool propagate_;

    /// <summary>Gets the parser.</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static Google.Protobuf.MessageParser<GuestCredentialsSetRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
    {
        // Index 4 selects the fifth message type in the reflection descriptor; if the message
        // order in that descriptor changes, this index must change with it.
        get { return CredentialReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
    {
        get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GuestCredentialsSetRequest()
    {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GuestCredentialsSetRequest(GuestCredentialsSetRequest other) : this()
    {
        // The entity is cloned rather than shared, so changing the copy's entity does not affect
        // the original message.
        entityId_ = other.entityId_ != null ? other.entityId_.Clone() : null;
        credentialId_ = other.credentialId_;
        credentialAssignType_ = other.credentialAssignType_;
        propagate_ = other.propagate_;
        // Unknown fields are cloned too, so the copy re-serializes exactly the same bytes as the
        // source.
        _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GuestCredentialsSetRequest Clone()
    {
        // Deep copy through the copy constructor; the scalar and enum fields are copied by value.
        return new GuestCredentialsSetRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public EntityId EntityId
    {
        get { return entityId_; }
        set
        {
            // No null check: assigning null clears the field, and the entity is then omitted from
            // output.
            entityId_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long CredentialId
    {
        get { return credentialId_; }
        set
        {
            credentialId_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CredentialsAssignType CredentialAssignType
    {
        get { return credentialAssignType_; }
        set
        {
            credentialAssignType_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Propagate
    {
        get { return propagate_; }
        set
        {
            propagate_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other)
    {
        // The as cast yields null for any other type, which the typed overload turns into false.
        return Equals(other as GuestCredentialsSetRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(GuestCredentialsSetRequest other)
    {
        if (ReferenceEquals(other, null))
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        // object.Equals treats two null entities as equal and compares non-null ones by their own
        // Equals, so field contents count rather than identity.
        if (!object.Equals(EntityId, other.EntityId)) return false;
        if (CredentialId != other.CredentialId) return false;
        if (CredentialAssignType != other.CredentialAssignType) return false;
        if (Propagate != other.Propagate) return false;
        // Unknown fields take part in equality, so two messages with the same known fields but
        // different extra data are unequal.
        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        // Only non-default fields are XORed into the hash, which keeps it consistent with Equals:
        // an explicit zero and an unset field hash the same.
        int hash = 1;
        if (entityId_ != null) hash ^= EntityId.GetHashCode();
        if (CredentialId != 0L) hash ^= CredentialId.GetHashCode();
        if (CredentialAssignType != 0) hash ^= CredentialAssignType.GetHashCode();
        if (Propagate != false) hash ^= Propagate.GetHashCode();
        if (_unknownFields != null)
        {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString()
    {
        // Renders the message as JSON for logging and debugging only, not for interchange.
        return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
        // The stream calls back into InternalWriteTo, so that method alone decides the byte
        // layout.
        output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output)
    {
        // Tag 10 is field 1 shifted left by three bits plus wire type 2 (length-delimited): 1 × 8
        // + 2 = 10.
        if (entityId_ != null)
        {
            output.WriteRawTag(10);
            output.WriteMessage(EntityId);
        }
        if (CredentialId != 0L)
        {
            // Tag 16 is field 2 with wire type 0 (varint): 2 × 8 + 0 = 16.
            output.WriteRawTag(16);
            output.WriteInt64(CredentialId);
        }
        if (CredentialAssignType != 0)
        {
            // The enum goes out as its integer value, so values that have no named member are kept
            // as well.
            output.WriteRawTag(24);
            output.WriteEnum((int)CredentialAssignType);
        }
        if (Propagate != false)
        {
            output.WriteRawTag(32);
            output.WriteBool(Propagate);
        }
        // Unknown fields come after all known ones, so parsing and rewriting a message keeps the
        // data it did not recognise.
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(ref output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        // Must match InternalWriteTo field for field; a mismatch corrupts length prefixes whenever
        // this message is nested in another.
        int size = 0;
        if (entityId_ != null)
        {
            // The 1 is the single tag byte, since any field number below 16 gives a one-byte tag;
            // the computed size includes the nested message's length prefix.
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(EntityId);
        }
        if (CredentialId != 0L)
        {
            // Worked example: an id of 300 takes a 2-byte varint, giving 1 + 2 = 3 bytes; any
            // negative id takes 10 varint bytes, giving 11.
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(CredentialId);
        }
        if (CredentialAssignType != 0)
        {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int)CredentialAssignType);
        }
        if (Propagate != false)
        {
            // One tag byte plus one byte for the encoded bool.
            size += 1 + 1;
        }
        if (_unknownFields != null)
        {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(GuestCredentialsSetRequest other)
    {
        // A null source is ignored rather than rejected.
        if (other == null)
        {
            return;
        }
        if (other.entityId_ != null)
        {
            // The other entity is merged into this one field by field rather than replacing it, so
            // fields set only on this side survive.
            if (entityId_ == null)
            {
                EntityId = new EntityId();
            }
            EntityId.MergeFrom(other.EntityId);
        }
        // Default values in the source never overwrite this message, so merging cannot clear a
        // field back to zero.
        if (other.CredentialId != 0L)
        {
            CredentialId = other.CredentialId;
        }
        if (other.CredentialAssignType != 0)
        {
            CredentialAssignType = other.CredentialAssignType;
        }
        if (other.Propagate != false)
        {
            Propagate = other.Propagate;
        }
        // Combines both unknown-field sets, creating one if this message had none.
        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Google.Protobuf.CodedInputStream input)
    {
        // The stream calls back into InternalMergeFrom, so repeated calls merge into existing
        // values rather than resetting them.
        input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input)
    {
        uint tag;
        // ReadTag returns 0 at the end of input or at the current length limit, which ends the
        // loop.
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                default:
                    // Unrecognised tags, including known field numbers sent with a different wire
                    // type, are kept in full rather than dropped.
                    _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                case 10:
                    {
                        // A second occurrence of field 1 merges into the entity already read
                        // instead of replacing it.
                        if (entityId_ == null)
                        {
                            EntityId = new EntityId();
                        }
                        input.ReadMessage(EntityId);
                        break;
                    }
                case 16:
                    {
                        // For scalar fields the last occurrence in the input wins.
                        CredentialId = input.ReadInt64();
                        break;
                    }
                case 24:
                    {
                        // The cast does no range check, so an unnamed number from a peer is kept
                        // as is.
                        CredentialAssignType = (CredentialsAssignType)input.ReadEnum();
                        break;
                    }
                case 32:
                    {
                        Propagate = input.ReadBool();
                        break;
                    }
            }
        }
    }

}

/// <summary>
/// Message holding just the id of the credential to remove, as field 1.
/// </summary>
public sealed class CredentialRemoveRequest : Google.Protobuf.IMessage<CredentialRemoveRequest>, Google.Protobuf.IMessage, System.IEquatable<CredentialRemoveRequest>, Google.Protobuf.IDeepCloneable<CredentialRemoveRequest>, Google.Protobuf.IBufferMessage
{
    private static readonly Google.Protobuf.MessageParser<CredentialRemoveRequest> _parser = new Google.Protobuf.MessageParser<CredentialRemoveRequest>(() => new CredentialRemoveRequest());
    private Google.Protobuf.UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "credential_id" field.</summary>
    public const int CredentialIdFieldNumber = 1;
    /// <summary>
    /// Zero is the unset value and is never written.
    /// </summary>
    private long credentialId_;

    /// <summary>Gets the parser.</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static Google.Protobuf.MessageParser<CredentialRemoveRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
    {
        // Index 5 ties this class to the sixth message type in the descriptor and must follow any
        // change in message order.
        get { return CredentialReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
    {
        get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CredentialRemoveRequest()
    {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CredentialRemoveRequest(CredentialRemoveRequest other) : this()
    {
        // Only a scalar and the unknown fields to copy, so the clone never shares state with the
        // source.
        credentialId_ = other.credentialId_;
        _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CredentialRemoveRequest Clone()
    {
        return new CredentialRemoveRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long CredentialId
    {
        get { return credentialId_; }
        set
        {
            credentialId_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other)
    {
        return Equals(other as CredentialRemoveRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(CredentialRemoveRequest other)
    {
        if (ReferenceEquals(other, null))
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        // Equal only when both the id and any unknown fields match.
        if (CredentialId != other.CredentialId) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        // A zero id leaves the hash at its seed unless unknown fields are present.
        if (CredentialId != 0L) hash ^= CredentialId.GetHashCode();
        if (_unknownFields != null)
        {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString()
    {
        return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
        output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output)
    {
        if (CredentialId != 0L)
        {
            // Tag 8 is field 1 with wire type 0 (varint): 1 × 8 + 0 = 8.
            output.WriteRawTag(8);
            output.WriteInt64(CredentialId);
        }
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(ref output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        if (CredentialId != 0L)
        {
            // Same layout as the write path: one tag byte plus the varint length, for example 1 +
            // 1 = 2 bytes for an id of 5.
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(CredentialId);
        }
        if (_unknownFields != null)
        {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(CredentialRemoveRequest other)
    {
        if (other == null)
        {
            return;
        }
        // A zero id in the source leaves this message's id unchanged.
        if (other.CredentialId != 0L)
        {
            CredentialId = other.CredentialId;
        }
        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Google.Protobuf.CodedInputStream input)
    {
        input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                default:
                    // Any tag other than 8 goes to the unknown-field set and is written back
                    // unchanged.
                    _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                case 8:
                    {
                        // If the id appears several times, the last value read is kept.
                        CredentialId = input.ReadInt64();
                        break;
                    }
            }
        }
    }

}

/// <summary>
/// Message reporting whether the removal succeeded and listing the entities it affected, as fields
/// 1 and 2.
/// </summary>
public sealed class CredentialRemoveResponse : Google.Protobuf.IMessage<CredentialRemoveResponse>, Google.Protobuf.IMessage, System.IEquatable<CredentialRemoveResponse>, Google.Protobuf.IDeepCloneable<CredentialRemoveResponse>, Google.Protobuf.IBufferMessage
{
    private static readonly Google.Protobuf.MessageParser<CredentialRemoveResponse> _parser = new Google.Protobuf.MessageParser<CredentialRemoveResponse>(() => new CredentialRemoveResponse());
    private Google.Protobuf.UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "is_succeeded" field.</summary>
    public const int IsSucceededFieldNumber = 1;
    /// <summary>
    /// False is the unset value and is not written, so a missing flag reads back as false.
    /// </summary>
    private bool isSucceeded_;
    /// <summary>Field number for the "affectedEntities" field.</summary>
    public const int AffectedEntitiesFieldNumber = 2;
    /// <summary>
    /// The codec frames each list element with tag 18 (field 2 × 8 + wire type 2) followed by a
    /// length prefix.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<EntityId> _repeated_affectedEntities_codec
        = Google.Protobuf.FieldCodec.ForMessage(18, EntityId.Parser);
    /// <summary>
    /// Readonly, so the list itself is never replaced; callers change its contents through
    /// AffectedEntities.
    /// </summary>
    private readonly Google.Protobuf.Collections.RepeatedField<EntityId> affectedEntities_ = new Google.Protobuf.Collections.RepeatedField<EntityId>();

    /// <summary>Gets the parser.</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static Google.Protobuf.MessageParser<CredentialRemoveResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
    {
        // Index 6 ties this class to the seventh message type in the descriptor.
        get { return CredentialReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
    {
        get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CredentialRemoveResponse()
    {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CredentialRemoveResponse(CredentialRemoveResponse other) : this()
    {
        isSucceeded_ = other.isSucceeded_;
        // The list is cloned rather than shared; assigning this readonly field is allowed inside
        // the constructor.
        affectedEntities_ = other.affectedEntities_.Clone();
        _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CredentialRemoveResponse Clone()
    {
        return new CredentialRemoveResponse(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsSucceeded
    {
        get { return isSucceeded_; }
        set
        {
            isSucceeded_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Google.Protobuf.Collections.RepeatedField<EntityId> AffectedEntities
    {
        // No setter: callers add, remove or clear entries on the returned list itself.
        get { return affectedEntities_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other)
    {
        return Equals(other as CredentialRemoveResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(CredentialRemoveResponse other)
    {
        if (ReferenceEquals(other, null))
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        if (IsSucceeded != other.IsSucceeded) return false;
        // List equality compares the counts and then each element in order, so the same entities
        // in a different order are unequal.
        if (!affectedEntities_.Equals(other.affectedEntities_)) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        if (IsSucceeded != false) hash ^= IsSucceeded.GetHashCode();
        // The list is always hashed, since an empty list is still a value rather than a missing
        // field.
        hash ^= affectedEntities_.GetHashCode();
        if (_unknownFields != null)
        {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString()
    {
        return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
        output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output)
    {
        if (IsSucceeded != false)
        {
            output.WriteRawTag(8);
            output.WriteBool(IsSucceeded);
        }
        // Each entity is written as its own tag-18 record; an empty list writes nothing.
        affectedEntities_.WriteTo(ref output, _repeated_affectedEntities_codec);
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(ref output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        if (IsSucceeded != false)
        {
            // One tag byte plus one byte for the true value.
            size += 1 + 1;
        }
        // Includes the tag, length prefix and body for every element in the list.
        size += affectedEntities_.CalculateSize(_repeated_affectedEntities_codec);
        if (_unknownFields != null)
        {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(CredentialRemoveResponse other)
    {
        if (other == null)
        {
            return;
        }
        if (other.IsSucceeded != false)
        {
            IsSucceeded = other.IsSucceeded;
        }
        // Entries from the source are appended, not replaced, so merging the same response twice
        // duplicates its entities.
        affectedEntities_.Add(other.affectedEntities_);
        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Google.Protobuf.CodedInputStream input)
    {
        input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                default:
                    _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                case 8:
                    {
                        // Repeated occurrences leave the last value read in place.
                        IsSucceeded = input.ReadBool();
                        break;
                    }
                case 18:
                    {
                        // Each tag-18 record adds one parsed entity to the end of the list,
                        // keeping the order they were written in.
                        affectedEntities_.AddEntriesFrom(ref input, _repeated_affectedEntities_codec);
                        break;
                    }
            }
        }
    }

}
