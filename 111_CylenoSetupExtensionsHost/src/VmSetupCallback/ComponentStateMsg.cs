/*
 * Holds a protobuf message with one unsigned and two signed integer fields, numbered 1 to 3, and
 * keeps any unrecognized fields so they survive a round trip. Writing goes from WriteTo through
 * WriteRawMessage to InternalWriteTo, and parsing goes from MergeFrom(CodedInputStream) through
 * ReadRawMessage to InternalMergeFrom. A field equal to zero counts as unset: it is skipped when
 * writing, sizing, hashing and merging from another message.
 */
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace VmSetupCallback;

[DebuggerDisplay("{ToString(),nq}")]
public sealed class ComponentStateMsg : IMessage<ComponentStateMsg>, IMessage, IEquatable<ComponentStateMsg>,
    IDeepCloneable<ComponentStateMsg>, IBufferMessage
{
    public const int RetValFieldNumber     = 1;
    public const int IInstalledFieldNumber = 2;
    public const int IActionFieldNumber    = 3;

    /// <summary>
    /// Parsing starts from an empty instance made by this factory and fills it field by field.
    /// </summary>
    private static readonly MessageParser<ComponentStateMsg> _parser = new(static () => new ComponentStateMsg());

    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in; those bytes are written back out
    /// after the known fields.
    /// </summary>
    private UnknownFieldSet? _unknownFields;
    private uint retVal_;
    private int iInstalled_;
    private int iAction_;

    public ComponentStateMsg()
    {
    }

    public ComponentStateMsg(ComponentStateMsg other) : this()
    {
        retVal_        = other.retVal_;
        iInstalled_    = other.iInstalled_;
        iAction_       = other.iAction_;
        // Copies the unknown fields as well, so the clone does not share that set with the source.
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public static MessageParser<ComponentStateMsg> Parser => _parser;

    public static MessageDescriptor Descriptor => VmSetupCallbackReflection.Descriptor.MessageTypes[7];

    MessageDescriptor IMessage.Descriptor => Descriptor;

    public uint RetVal
    {
        get => retVal_;
        set => retVal_ = value;
    }

    public int IInstalled
    {
        get => iInstalled_;
        set => iInstalled_ = value;
    }

    public int IAction
    {
        get => iAction_;
        set => iAction_ = value;
    }

    public ComponentStateMsg Clone()
    {
        return new ComponentStateMsg(this);
    }

    public override bool Equals(object? other)
    {
        return Equals(other as ComponentStateMsg);
    }

    public bool Equals(ComponentStateMsg? other)
    {
        if (other is null)
            return false;
        if (ReferenceEquals(other, this))
            return true;
        if (RetVal != other.RetVal)
            return false;
        if (IInstalled != other.IInstalled)
            return false;
        if (IAction != other.IAction)
            return false;

        // Two messages with no unknown fields both hold null here, and they compare equal.
        return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode()
    {
        var hash = 1;
        // Zero values are left out, so a fresh instance and one with every field set to zero hash
        // alike, matching Equals.
        if (RetVal != 0)
            hash ^= RetVal.GetHashCode();
        if (IInstalled != 0)
            hash ^= IInstalled.GetHashCode();
        if (IAction != 0)
            hash ^= IAction.GetHashCode();
        if (_unknownFields is not null)
            hash ^= _unknownFields.GetHashCode();

        return hash;
    }

    public override string ToString()
    {
        return JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(CodedOutputStream output)
    {
        output.WriteRawMessage(this);
    }

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (RetVal != 0)
        {
            // Each tag is the field number shifted left by three, with varint wire type 0: 1<<3=8,
            // 2<<3=16, 3<<3=24.
            output.WriteRawTag(8);
            output.WriteUInt32(RetVal);
        }

        if (IInstalled != 0)
        {
            output.WriteRawTag(16);
            // A negative value is written as a 10-byte varint, so IInstalled = -1 costs 1 + 10 =
            // 11 bytes.
            output.WriteInt32(IInstalled);
        }

        if (IAction != 0)
        {
            output.WriteRawTag(24);
            output.WriteInt32(IAction);
        }

        _unknownFields?.WriteTo(ref output);
    }

    public int CalculateSize()
    {
        var size = 0;
        if (RetVal != 0)
            size += 1 + CodedOutputStream.ComputeUInt32Size(RetVal);
        if (IInstalled != 0)
            size += 1 + CodedOutputStream.ComputeInt32Size(IInstalled);
        if (IAction != 0)
            size += 1 + CodedOutputStream.ComputeInt32Size(IAction);
        if (_unknownFields is not null)
            size += _unknownFields.CalculateSize();

        return size;
    }

    public void MergeFrom(ComponentStateMsg? other)
    {
        if (other is null)
            return;

        // A zero in other cannot clear a value here: if RetVal is 5 and other.RetVal is 0, RetVal
        // stays 5.
        if (other.RetVal != 0)
            RetVal = other.RetVal;
        if (other.IInstalled != 0)
            IInstalled = other.IInstalled;
        if (other.IAction != 0)
            IAction = other.IAction;

        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input)
    {
        input.ReadRawMessage(this);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        // ReadTag returns 0 at the end of input, which ends the loop.
        while ((tag = input.ReadTag()) != 0)
        {
            // End of group
            if ((tag & 7) == 4)
                return;

            switch (tag)
            {
                case 8:
                    // If a field appears more than once, the last value read wins.
                    RetVal = input.ReadUInt32();
                    break;
                case 16:
                    IInstalled = input.ReadInt32();
                    break;
                case 24:
                    IAction = input.ReadInt32();
                    break;
                default:
                    // Any other tag is kept here, including fields 1 to 3 sent with a different
                    // wire type.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}
