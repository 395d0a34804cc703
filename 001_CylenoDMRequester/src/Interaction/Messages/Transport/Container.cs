/*
 * Defines a protobuf message that holds a nullability flag, a value type and an ordered list of
 * Node children, and implements the Google.Protobuf contract for copying, comparing, sizing,
 * writing and parsing it. Parsing goes from Parser, which makes an empty instance, into
 * InternalMergeFrom, which fills it tag by tag. Writing goes from WriteTo into InternalWriteTo.
 * CalculateSize must count exactly the bytes InternalWriteTo emits, because the library uses that
 * size to frame the message. Fields left at false or zero are left off the wire and out of the
 * hash, so they read back as defaults.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using st = global::System;
using sd = global::System.Diagnostics;

namespace Cyleno.DM.Requester.Interaction.Messages.Transport
{
    [sd::DebuggerNonUserCode]
    [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
    public sealed class Container : pb::IMessage<Container>
        , pb::IBufferMessage
    {
        /// <summary>
        /// Shared parser whose factory yields an empty Container, which parsing then fills through
        /// InternalMergeFrom.
        /// </summary>
        static readonly pb::MessageParser<Container> _parser = new pb::MessageParser<Container>(() => new Container());
        private pb::UnknownFieldSet _unknownFields;

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<Container> Parser
        {
            get { return _parser; }
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor
        {
            // The descriptor is looked up by position, index 2 among NodeReflection's message
            // types, so it must stay in step with the order of message types there.
            get { return NodeReflection.Descriptor.MessageTypes[2]; }
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Container()
        {
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Container(Container other) : this()
        {
            nullable_ = other.nullable_;
            type_ = other.type_;
            // The list is cloned rather than shared, and RepeatedField.Clone clones message
            // elements too, so edits to the copy's Items do not reach the original.
            items_ = other.items_.Clone();
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Container Clone()
        {
            return new Container(this);
        }

        /// <summary>Field number for the "nullable" field.</summary>
        public const int NullableFieldNumber = 1;
        private bool nullable_;

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Nullable
        {
            get { return nullable_; }
            set
            {
                nullable_ = value;
            }
        }

        /// <summary>Field number for the "type" field.</summary>
        public const int TypeFieldNumber = 2;
        private ValueType type_;

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ValueType Type
        {
            get { return type_; }
            set
            {
                type_ = value;
            }
        }

        /// <summary>Field number for the "items" field.</summary>
        public const int ItemsFieldNumber = 3;
        /// <summary>
        /// Codec for field 3 with wire tag 26, which is (3 &lt;&lt; 3) | 2 for a length-delimited
        /// message; InternalMergeFrom matches the same tag.
        /// </summary>
        private static readonly pb::FieldCodec<Node> _repeated_items_codec
            = pb::FieldCodec.ForMessage(26, Node.Parser);
        /// <summary>
        /// Readonly and never reassigned: callers change it through Items, and merges append to it.
        /// </summary>
        private readonly pbc::RepeatedField<Node> items_ = new pbc::RepeatedField<Node>();

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<Node> Items
        {
            get { return items_; }
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as Container);
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(Container other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (Nullable != other.Nullable) return false;
            if (Type != other.Type) return false;
            // RepeatedField equality compares element by element in order, so the same Nodes in a
            // different order make two containers unequal.
            if (!items_.Equals(other.items_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            // Default values are skipped, so a field left at false or zero adds nothing, just as
            // it is left off the wire.
            if (Nullable != false) hash ^= Nullable.GetHashCode();
            if (Type != 0) hash ^= Type.GetHashCode();
            hash ^= items_.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            // Tag 8 is field 1 as a varint; false is not written at all, so a reader sees the
            // default.
            if (Nullable != false)
            {
                output.WriteRawTag(8);
                output.WriteBool(Nullable);
            }
            if (Type != 0)
            {
                output.WriteRawTag(16);
                output.WriteEnum((int) Type);
            }
            // Writes one tag-26 record per Node in list order; an empty list writes nothing.
            items_.WriteTo(ref output, _repeated_items_codec);
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (Nullable != false)
            {
                // One byte for tag 8 plus one byte for the encoded bool, matching what
                // InternalWriteTo writes.
                size += 1 + 1;
            }
            if (Type != 0)
            {
                // Tag 16 takes one byte and the enum follows as a varint: a value of 3 costs 1
                // byte, 2 in all, while a negative value is sign-extended to 10 bytes.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
            }
            size += items_.CalculateSize(_repeated_items_codec);
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(Container other)
        {
            if (other == null)
            {
                return;
            }
            // Only non-default scalars overwrite, so a source with Nullable false or Type zero
            // leaves this instance's values in place.
            if (other.Nullable != false)
            {
                Nullable = other.Nullable;
            }
            if (other.Type != 0)
            {
                Type = other.Type;
            }
            // Appends rather than replaces: merging a source with 3 items into one with 2 leaves
            // 5.
            items_.Add(other.items_);
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input or of the current message's limit, which
            // ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        // Unrecognised tags are kept in _unknownFields, so writing this message
                        // back out keeps them.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8: {
                        Nullable = input.ReadBool();
                        break;
                    }
                    case 16: {
                        // The number read is cast straight to ValueType, so values outside its
                        // named members are kept as plain numbers.
                        Type = (ValueType) input.ReadEnum();
                        break;
                    }
                    case 26: {
                        // Each tag-26 record adds a Node, and repeated records pile up in wire
                        // order.
                        items_.AddEntriesFrom(ref input, _repeated_items_codec);
                        break;
                    }
                }
            }
        }
    }
}
