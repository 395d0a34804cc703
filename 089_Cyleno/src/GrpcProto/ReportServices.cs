/*
 * Protocol Buffers message classes for a reply that lists hosts, plus a request carrying one host
 * id and a reply carrying one integer status. Each class keeps its values in private backing
 * fields. InternalWriteTo emits them in field-number order and skips default values, and
 * InternalMergeFrom reads them back by switching on the raw wire tag. CalculateSize must count
 * exactly the bytes InternalWriteTo produces, because each HostItem is length-prefixed inside
 * HostsResponse. Tags not recognised go into an UnknownFieldSet, which is cloned, compared,
 * hashed, merged and written back out, so extra data survives a parse-and-write round trip.
 */
#pragma warning disable 1591

#region Dependencies

using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

#endregion

namespace GrpcProto
{
    public sealed class HostsResponse : IMessage<HostsResponse>, IBufferMessage
    {
        /// <summary>
        /// Holds the message types nested under HostsResponse, which is why HostItem's descriptor
        /// is taken from NestedTypes by position 0.
        /// </summary>
        public static class Types
        {
            public sealed class HostItem : IMessage<HostItem>, IBufferMessage
            {
                /// <summary>
                /// Stays null until an unrecognised tag is read or merged in; every member treats
                /// null as "no unknown fields" and checks for it before use.
                /// </summary>
                private UnknownFieldSet _unknownFields;
                public const int NameFieldNumber = 1;
                public const int HostIdFieldNumber = 2;
                private long hostId_;
                public const int TypeFieldNumber = 3;
                private int type_;
                /// <summary>
                /// The parser creates an empty HostItem through this factory and then merges the
                /// incoming bytes into it.
                /// </summary>
                public static MessageParser<HostItem> Parser { get; } = new(() => new HostItem());
                public static MessageDescriptor Descriptor => HostsResponse.Descriptor.NestedTypes[0];
                MessageDescriptor IMessage.Descriptor => Descriptor;
                /// <summary>
                /// Starts as an empty string and the setter rejects null, so Name is never null and
                /// the Name.Length checks below cannot throw.
                /// </summary>
                private string name_ = "";
                public HostItem() { }
                /// <summary>
                /// Copies each value and clones the unknown fields, so later merges into the copy
                /// do not change the source's unknown-field set.
                /// </summary>
                public HostItem(HostItem other) : this()
                {
                    name_ = other.name_;
                    hostId_ = other.hostId_;
                    type_ = other.type_;
                    _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
                }
                public HostItem Clone() => new HostItem(this);
                public string Name
                {
                    get { return name_; }
                    set { name_ = ProtoPreconditions.CheckNotNull(value, "value"); }
                }
                public long HostId
                {
                    get { return hostId_; }
                    set { hostId_ = value; }
                }
                public int Type
                {
                    get { return type_; }
                    set { type_ = value; }
                }
                public override bool Equals(object other) => Equals(other as HostItem);
                /// <summary>
                /// Compares field by field, then the unknown fields; object.Equals counts two null
                /// sets as equal, so two messages with no unknown data match.
                /// </summary>
                public bool Equals(HostItem other)
                {
                    if (other is null) return false;
                    if (ReferenceEquals(other, this)) return true;
                    if (Name != other.Name) return false;
                    if (HostId != other.HostId) return false;
                    if (Type != other.Type) return false;
                    return object.Equals(_unknownFields, other._unknownFields);
                }
                /// <summary>
                /// Only non-default values are mixed in by XOR, so an item whose fields are all
                /// empty or zero hashes to 1.
                /// </summary>
                public override int GetHashCode()
                {
                    int hash = 1;
                    if (Name.Length != 0) hash ^= Name.GetHashCode();
                    if (HostId != 0L) hash ^= HostId.GetHashCode();
                    if (Type != 0) hash ^= Type.GetHashCode();
                    if (_unknownFields is not null) hash ^= _unknownFields.GetHashCode();
                    return hash;
                }
                public override string ToString() => JsonFormatter.ToDiagnosticString(this);
                public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);
                /// <summary>
                /// Fields are written only when non-default. Each tag byte is the field number
                /// shifted left by three, ORed with the wire type: 10 is field 1 length-delimited,
                /// 16 is field 2 varint, 24 is field 3 varint. This order and these conditions must
                /// stay in step with CalculateSize.
                /// </summary>
                void IBufferMessage.InternalWriteTo(ref WriteContext output)
                {
                    if (Name.Length != 0)
                    {
                        output.WriteRawTag(10);
                        output.WriteString(Name);
                    }
                    if (HostId != 0L)
                    {
                        output.WriteRawTag(16);
                        output.WriteInt64(HostId);
                    }
                    if (Type != 0)
                    {
                        output.WriteRawTag(24);
                        output.WriteInt32(Type);
                    }
                    if (_unknownFields is not null) _unknownFields.WriteTo(ref output);
                }
                /// <summary>
                /// Each present field costs one tag byte plus its payload. For example, Name "ab"
                /// takes 1 + (1 length byte + 2) = 4 bytes, and HostId 300 takes 1 + 2 = 3 bytes,
                /// giving 7 when Type is 0. A negative Type is sign-extended to a 10-byte varint,
                /// so it takes 11 bytes.
                /// </summary>
                public int CalculateSize()
                {
                    int size = 0;
                    if (Name.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Name);
                    if (HostId != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(HostId);
                    if (Type != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Type);
                    if (_unknownFields is not null) size += _unknownFields.CalculateSize();
                    return size;
                }
                /// <summary>
                /// Scalars are copied only when the other item's value is non-default, so a merge
                /// can never clear a name or reset a number to zero. Unknown fields from both sides
                /// are combined.
                /// </summary>
                public void MergeFrom(HostItem other)
                {
                    if (other is null) return;
                    if (other.Name.Length != 0) Name = other.Name;
                    if (other.HostId != 0L) HostId = other.HostId;
                    if (other.Type != 0) Type = other.Type;
                    _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                }
                public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);
                /// <summary>
                /// Reads tags until ReadTag returns 0 at the end of this message's bytes. If a
                /// field appears twice, the last value wins. A known field number arriving with an
                /// unexpected wire type does not match any case and is kept as unknown.
                /// </summary>
                void IBufferMessage.InternalMergeFrom(ref ParseContext input)
                {
                    uint tag;
                    while ((tag = input.ReadTag()) != 0)
                    {
                        switch (tag)
                        {
                            case 10:
                                {
                                    Name = input.ReadString();
                                    break;
                                }
                            case 16:
                                {
                                    HostId = input.ReadInt64();
                                    break;
                                }
                            case 24:
                                {
                                    Type = input.ReadInt32();
                                    break;
                                }
                            default:
                                {
                                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                                    break;
                                }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Holds unrecognised fields for the outer message; null means none.
        /// </summary>
        private UnknownFieldSet _unknownFields;
        public static MessageParser<HostsResponse> Parser { get; } = new(() => new HostsResponse());
        /// <summary>
        /// The descriptor is found by position 20 in the reflection class's message list, so it
        /// depends on that list's order.
        /// </summary>
        public static MessageDescriptor Descriptor => ReportServiceReflection.Descriptor.MessageTypes[20];
        MessageDescriptor IMessage.Descriptor => Descriptor;
        public const int HostsFieldNumber = 1;
        /// <summary>
        /// Created once and never replaced; Hosts hands out this same instance, so callers edit the
        /// list directly.
        /// </summary>
        private readonly RepeatedField<Types.HostItem> hosts_ = new();
        public HostsResponse() { }
        public HostsResponse(HostsResponse other) : this()
        {
            // Gives the copy its own list, so adding or removing hosts in one response leaves the
            // other unchanged.
            hosts_ = other.hosts_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }
        public HostsResponse Clone() => new HostsResponse(this);
        public RepeatedField<Types.HostItem> Hosts => hosts_;
        public override bool Equals(object other) => Equals(other as HostsResponse);
        public bool Equals(HostsResponse other)
        {
            if (other is null) return false;
            if (ReferenceEquals(other, this)) return true;
            // RepeatedField equality compares the two lists element by element in order, so the
            // same hosts in a different order are not equal.
            if (!hosts_.Equals(other.hosts_)) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }
        public override int GetHashCode()
        {
            int hash = 1;
            // Unlike the scalar fields, the list's hash is always mixed in, even when the list is
            // empty.
            hash ^= hosts_.GetHashCode();
            if (_unknownFields is not null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }
        public override string ToString() => JsonFormatter.ToDiagnosticString(this);
        public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            // Each HostItem is written as its own tag-10 record with a length prefix supplied by
            // the codec; an empty list writes no bytes.
            hosts_.WriteTo(ref output, _repeated_hosts_codec);
            if (_unknownFields is not null) _unknownFields.WriteTo(ref output);
        }
        public int CalculateSize()
        {
            int size = 0;
            // Sums, for each element, the tag byte, the length prefix and the item's own
            // CalculateSize.
            size += hosts_.CalculateSize(_repeated_hosts_codec);
            if (_unknownFields is not null) size += _unknownFields.CalculateSize();
            return size;
        }
        /// <summary>
        /// Appends the other response's hosts rather than replacing them, so merging the same
        /// response twice duplicates every entry.
        /// </summary>
        public void MergeFrom(HostsResponse other)
        {
            if (other is null) return;
            hosts_.Add(other.hosts_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }
        public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        {
                            // Each tag-10 occurrence adds one parsed HostItem, so hosts spread
                            // across the input accumulate in arrival order.
                            hosts_.AddEntriesFrom(ref input, _repeated_hosts_codec);
                            break;
                        }
                    default:
                        {
                            _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// A single codec for field 1 with tag 10 is shared by writing, sizing and parsing, so all
        /// three agree on the tag and element format.
        /// </summary>
        private static readonly FieldCodec<Types.HostItem> _repeated_hosts_codec = FieldCodec.ForMessage(10, Types.HostItem.Parser);
    }
    /// <summary>
    /// Request message with one int64 host id, sent as field 1 with varint encoding.
    /// </summary>
    public sealed class IsHostCollectedByMonitorRequest : IMessage<IsHostCollectedByMonitorRequest>, IBufferMessage
    {
        /// <summary>
        /// Null until unrecognised input is met; preserved on clone, merge and write.
        /// </summary>
        private UnknownFieldSet _unknownFields;
        public const int HostIdFieldNumber = 1;
        private long hostId_;
        public static MessageParser<IsHostCollectedByMonitorRequest> Parser { get; } = new(() => new IsHostCollectedByMonitorRequest());
        /// <summary>
        /// Position 21 in the reflection class's message list.
        /// </summary>
        public static MessageDescriptor Descriptor => ReportServiceReflection.Descriptor.MessageTypes[21];
        MessageDescriptor IMessage.Descriptor => Descriptor;
        public IsHostCollectedByMonitorRequest() { }
        public IsHostCollectedByMonitorRequest(IsHostCollectedByMonitorRequest other) : this()
        {
            hostId_ = other.hostId_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }
        public IsHostCollectedByMonitorRequest Clone() => new IsHostCollectedByMonitorRequest(this);
        public long HostId
        {
            get { return hostId_; }
            set { hostId_ = value; }
        }
        public override bool Equals(object other) => Equals(other as IsHostCollectedByMonitorRequest);
        /// <summary>
        /// Equal when the host ids match and the unknown-field sets are equal, or both are null.
        /// </summary>
        public bool Equals(IsHostCollectedByMonitorRequest other)
        {
            if (other is null) return false;
            if (ReferenceEquals(other, this)) return true;
            if (HostId != other.HostId) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }
        public override int GetHashCode()
        {
            int hash = 1;
            if (HostId != 0L) hash ^= HostId.GetHashCode();
            if (_unknownFields is not null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }
        public override string ToString() => JsonFormatter.ToDiagnosticString(this);
        public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            // Tag 8 is field 1 varint. An id of 0 is not written, so a receiver cannot tell a zero
            // id from an absent one.
            if (HostId != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(HostId);
            }
            if (_unknownFields is not null) _unknownFields.WriteTo(ref output);
        }
        public int CalculateSize()
        {
            int size = 0;
            // For example, HostId 5 takes 1 tag byte + 1 varint byte = 2 bytes. A negative id
            // needs a 10-byte varint, so it takes 11 bytes.
            if (HostId != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(HostId);
            if (_unknownFields is not null) size += _unknownFields.CalculateSize();
            return size;
        }
        public void MergeFrom(IsHostCollectedByMonitorRequest other)
        {
            if (other is null) return;
            // A zero id in the other message does not overwrite the current id.
            if (other.HostId != 0L) HostId = other.HostId;
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }
        public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);
        /// <summary>
        /// Reads until tag 0. A repeated field 1 leaves the last id read, and anything else is kept
        /// as unknown.
        /// </summary>
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            HostId = input.ReadInt64();
                            break;
                        }
                    default:
                        {
                            _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// Response message with one int32 Status value as field 1; the values it carries are not
    /// defined by this code.
    /// </summary>
    public sealed class IsHostCollectedByMonitorResponse : IMessage<IsHostCollectedByMonitorResponse>, IBufferMessage
    {
        private UnknownFieldSet _unknownFields;
        public const int StatusFieldNumber = 1;
        private int status_;
        public static MessageParser<IsHostCollectedByMonitorResponse> Parser { get; } = new(() => new IsHostCollectedByMonitorResponse());
        /// <summary>
        /// Position 22 in the reflection class's message list.
        /// </summary>
        public static MessageDescriptor Descriptor => ReportServiceReflection.Descriptor.MessageTypes[22];
        MessageDescriptor IMessage.Descriptor => Descriptor;
        public IsHostCollectedByMonitorResponse() { }
        public IsHostCollectedByMonitorResponse(IsHostCollectedByMonitorResponse other) : this()
        {
            status_ = other.status_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }
        public IsHostCollectedByMonitorResponse Clone() => new IsHostCollectedByMonitorResponse(this);
        public int Status
        {
            get { return status_; }
            set { status_ = value; }
        }
        public override bool Equals(object other) => Equals(other as IsHostCollectedByMonitorResponse);
        /// <summary>
        /// Equal when the statuses match and the unknown-field sets are equal.
        /// </summary>
        public bool Equals(IsHostCollectedByMonitorResponse other)
        {
            if (other is null) return false;
            if (ReferenceEquals(other, this)) return true;
            if (Status != other.Status) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }
        /// <summary>
        /// A zero status contributes nothing, so a response with status 0 and no unknown fields
        /// hashes to 1.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 1;
            if (Status != 0) hash ^= Status.GetHashCode();
            if (_unknownFields is not null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }
        public override string ToString() => JsonFormatter.ToDiagnosticString(this);
        public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            // A status of 0 is left off the wire, and the reader's default of 0 reproduces it.
            if (Status != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Status);
            }
            if (_unknownFields is not null) _unknownFields.WriteTo(ref output);
        }
        public int CalculateSize()
        {
            int size = 0;
            // Status 1 takes 2 bytes. Status -1 takes 11 bytes, because negative int32 values are
            // written as 10-byte varints.
            if (Status != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Status);
            if (_unknownFields is not null) size += _unknownFields.CalculateSize();
            return size;
        }
        public void MergeFrom(IsHostCollectedByMonitorResponse other)
        {
            if (other is null) return;
            // Only a non-zero status from the other response replaces the current one.
            if (other.Status != 0) Status = other.Status;
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }
        public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            // If tag 8 appears more than once, the last status read is the one
                            // kept.
                            Status = input.ReadInt32();
                            break;
                        }
                    default:
                        {
                            _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                            break;
                        }
                }
            }
        }
    }
}
