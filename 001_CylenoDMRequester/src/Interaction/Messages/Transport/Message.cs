/*
 * Carries an interaction message in protobuf form: a numeric id, an optional Reply sub-message, a
 * question flag and at most one of seven payload kinds, with Convert turning it into the
 * interaction-level N::Message it derives from. The payloads share one object slot, type_, and
 * typeCase_ records which one is live; each payload getter returns null unless its case matches,
 * so setting one payload replaces any other. reply_ and replyCase_ work the same way for the
 * single Reply member. Parsing runs from Parser into InternalMergeFrom and writing from WriteTo
 * into InternalWriteTo, and CalculateSize has to agree with the bytes InternalWriteTo writes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using st = global::System;
using sd = global::System.Diagnostics;
using Cyleno.DM.Requester.Interaction.Messages.Logic;
using N = Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester.Interaction.Messages.Transport
{
    [sd::DebuggerNonUserCode]
    [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
    public sealed class Message : N::Message, pb::IMessage<Message>
        , pb::IBufferMessage
    {
        /// <summary>
        /// Shared parser; its factory makes an empty Message that InternalMergeFrom then fills.
        /// </summary>
        static readonly pb::MessageParser<Message> _parser = new pb::MessageParser<Message>(() => new Message());
        private pb::UnknownFieldSet _unknownFields;

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<Message> Parser
        {
            get { return _parser; }
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor
        {
            // The descriptor is taken by position, index 0 in MessagesReflection's message types,
            // so it depends on the order of types there.
            get { return MessagesReflection.Descriptor.MessageTypes[0]; }
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Message()
        {
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Message(Message other) : this()
        {
            // Scalars copy by value; the sub-messages below are cloned, so the copy shares no
            // payload object with the source.
            id_ = other.id_;
            question_ = other.question_;
            // Only the live member of each oneof is cloned; a oneof left at None stays None in the
            // copy.
            switch (other.ReplyCase)
            {
                case ReplyOneofCase.Reply:
                    Reply = other.Reply.Clone();
                    break;
            }

            switch (other.TypeCase)
            {
                case TypeOneofCase.Hello:
                    Hello = other.Hello.Clone();
                    break;
                case TypeOneofCase.Bye:
                    Bye = other.Bye.Clone();
                    break;
                case TypeOneofCase.Post:
                    Post = other.Post.Clone();
                    break;
                case TypeOneofCase.Response:
                    Response = other.Response.Clone();
                    break;
                case TypeOneofCase.Read:
                    Read = other.Read.Clone();
                    break;
                case TypeOneofCase.Block:
                    Block = other.Block.Clone();
                    break;
                case TypeOneofCase.Solution:
                    Solution = other.Solution.Clone();
                    break;
            }

            // Unknown fields are cloned too, so fields this type does not recognise survive a
            // copy.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        /// <summary>
        /// Dispatches on the live payload and passes it this transport message, then calls Number
        /// with Id on the result. With no payload set (TypeCase None) the default arm throws
        /// SwitchExpressionException, so a payload has to be set before Convert is called.
        /// </summary>
        public override N::Message Convert() => (TypeCase switch
        {
            TypeOneofCase.Hello => Hello.Convert(this),
            TypeOneofCase.Bye => Bye.Convert(this),
            TypeOneofCase.Post => Post.Convert(this),
            TypeOneofCase.Response => Response.Convert(this),
            TypeOneofCase.Read => Read.Convert(this),
            TypeOneofCase.Block => Block.Convert(this),
            TypeOneofCase.Solution => Solution.Convert(this),
            _ => throw new st::Runtime.CompilerServices.SwitchExpressionException(TypeCase)
        }).Number(Id);

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Message Clone()
        {
            return new Message(this);
        }

        /// <summary>Field number for the "id" field.</summary>
        public const int IdFieldNumber = 1;
        private long id_;

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public long Id
        {
            get { return id_; }
            set
            {
                id_ = value;
            }
        }

        /// <summary>Field number for the "reply" field.</summary>
        public const int ReplyFieldNumber = 2;

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Reply Reply
        {
            // Reply is the only member of its oneof, so it acts like a nullable sub-message:
            // assigning null sets the case to None and the getter then returns null.
            get { return replyCase_ == ReplyOneofCase.Reply ? (Reply) reply_ : null; }
            set
            {
                reply_ = value;
                replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.Reply;
            }
        }

        /// <summary>Field number for the "question" field.</summary>
        public const int QuestionFieldNumber = 3;
        /// <summary>
        /// Plain bool with no oneof; false is its default and is left off the wire.
        /// </summary>
        private bool question_;

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Question
        {
            get { return question_; }
            set
            {
                question_ = value;
            }
        }

        /// <summary>Field number for the "hello" field.</summary>
        public const int HelloFieldNumber = 4;

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Hello Hello
        {
            // All seven payload properties share type_. For example, setting Hello and then Bye
            // leaves TypeCase at Bye and makes Hello return null, because each getter checks the
            // case before it casts.
            get { return typeCase_ == TypeOneofCase.Hello ? (Hello) type_ : null; }
            set
            {
                type_ = value;
                // A null assignment clears the case whatever payload was live, so Hello = null
                // also drops a live Bye.
                typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.Hello;
            }
        }

        /// <summary>Field number for the "bye" field.</summary>
        public const int ByeFieldNumber = 5;

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Bye Bye
        {
            get { return typeCase_ == TypeOneofCase.Bye ? (Bye) type_ : null; }
            set
            {
                type_ = value;
                typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.Bye;
            }
        }

        /// <summary>Field number for the "post" field.</summary>
        public const int PostFieldNumber = 6;

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Post Post
        {
            get { return typeCase_ == TypeOneofCase.Post ? (Post) type_ : null; }
            set
            {
                type_ = value;
                typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.Post;
            }
        }

        /// <summary>Field number for the "response" field.</summary>
        public const int ResponseFieldNumber = 7;

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Response Response
        {
            get { return typeCase_ == TypeOneofCase.Response ? (Response) type_ : null; }
            set
            {
                type_ = value;
                typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.Response;
            }
        }

        /// <summary>Field number for the "read" field.</summary>
        public const int ReadFieldNumber = 8;

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Read Read
        {
            get { return typeCase_ == TypeOneofCase.Read ? (Read) type_ : null; }
            set
            {
                type_ = value;
                typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.Read;
            }
        }

        /// <summary>Field number for the "block" field.</summary>
        public const int BlockFieldNumber = 9;

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Block Block
        {
            get { return typeCase_ == TypeOneofCase.Block ? (Block) type_ : null; }
            set
            {
                type_ = value;
                typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.Block;
            }
        }

        /// <summary>Field number for the "solution" field.</summary>
        public const int SolutionFieldNumber = 10;

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Solution Solution
        {
            get { return typeCase_ == TypeOneofCase.Solution ? (Solution) type_ : null; }
            set
            {
                type_ = value;
                typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.Solution;
            }
        }

        /// <summary>
        /// Storage for the reply oneof; it holds a Reply or null and is read only through the Reply
        /// getter.
        /// </summary>
        private object reply_;
        /// <summary>Enum of possible cases for the "reply" oneof.</summary>
        public enum ReplyOneofCase
        {
            None = 0,
            Reply = 2,
        }
        /// <summary>
        /// Each case value equals its field number, here Reply = 2, the same number used in the
        /// wire tag 18.
        /// </summary>
        private ReplyOneofCase replyCase_ = ReplyOneofCase.None;
        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ReplyOneofCase ReplyCase
        {
            get { return replyCase_; }
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearReply()
        {
            // Case and storage are cleared together so the getter, the writer and the size count
            // all agree that no reply is set.
            replyCase_ = ReplyOneofCase.None;
            reply_ = null;
        }
        /// <summary>
        /// Single slot for whichever payload is live; typeCase_ says which type it holds, and each
        /// getter casts only when the case matches.
        /// </summary>
        private object type_;
        /// <summary>Enum of possible cases for the "type" oneof.</summary>
        public enum TypeOneofCase
        {
            /// <summary>
            /// Case values equal the field numbers, for example Post = 6 matches PostFieldNumber.
            /// </summary>
            None = 0,
            Hello = 4,
            Bye = 5,
            Post = 6,
            Response = 7,
            Read = 8,
            Block = 9,
            Solution = 10,
        }
        private TypeOneofCase typeCase_ = TypeOneofCase.None;
        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TypeOneofCase TypeCase
        {
            get { return typeCase_; }
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearType()
        {
            // Resets the case and drops the payload object, after which Convert would throw.
            typeCase_ = TypeOneofCase.None;
            type_ = null;
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as Message);
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(Message other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (Id != other.Id) return false;
            // Getters return null for members that are not live, so object.Equals(null, null)
            // passes for those and only the live member's contents are really compared.
            if (!object.Equals(Reply, other.Reply)) return false;
            if (Question != other.Question) return false;
            if (!object.Equals(Hello, other.Hello)) return false;
            if (!object.Equals(Bye, other.Bye)) return false;
            if (!object.Equals(Post, other.Post)) return false;
            if (!object.Equals(Response, other.Response)) return false;
            if (!object.Equals(Read, other.Read)) return false;
            if (!object.Equals(Block, other.Block)) return false;
            if (!object.Equals(Solution, other.Solution)) return false;
            if (ReplyCase != other.ReplyCase) return false;
            if (TypeCase != other.TypeCase) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            // Defaults are skipped: Id 0 and Question false add nothing, just as they are left off
            // the wire.
            if (Id != 0L) hash ^= Id.GetHashCode();
            if (replyCase_ == ReplyOneofCase.Reply) hash ^= Reply.GetHashCode();
            if (Question != false) hash ^= Question.GetHashCode();
            if (typeCase_ == TypeOneofCase.Hello) hash ^= Hello.GetHashCode();
            if (typeCase_ == TypeOneofCase.Bye) hash ^= Bye.GetHashCode();
            if (typeCase_ == TypeOneofCase.Post) hash ^= Post.GetHashCode();
            if (typeCase_ == TypeOneofCase.Response) hash ^= Response.GetHashCode();
            if (typeCase_ == TypeOneofCase.Read) hash ^= Read.GetHashCode();
            if (typeCase_ == TypeOneofCase.Block) hash ^= Block.GetHashCode();
            if (typeCase_ == TypeOneofCase.Solution) hash ^= Solution.GetHashCode();
            // The case numbers are mixed in as well, so a Hello payload also XORs in 4 besides its
            // own hash.
            hash ^= (int) replyCase_;
            hash ^= (int) typeCase_;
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
            // Gives a JSON-style text form of the message for diagnostics.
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
            // Fields are written in field-number order. Each tag is (field number << 3) | wire
            // type, for example 8 is field 1 as a varint and 18 is field 2 length-delimited.
            if (Id != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(Id);
            }
            if (replyCase_ == ReplyOneofCase.Reply)
            {
                output.WriteRawTag(18);
                // WriteMessage writes the length prefix before the Reply body, so a reader knows
                // where the sub-message ends.
                output.WriteMessage(Reply);
            }
            if (Question != false)
            {
                output.WriteRawTag(24);
                output.WriteBool(Question);
            }
            // At most one of tags 34, 42, 50, 58, 66, 74 and 82 (fields 4 to 10) is written,
            // because only one payload case can be live.
            if (typeCase_ == TypeOneofCase.Hello)
            {
                output.WriteRawTag(34);
                output.WriteMessage(Hello);
            }
            if (typeCase_ == TypeOneofCase.Bye)
            {
                output.WriteRawTag(42);
                output.WriteMessage(Bye);
            }
            if (typeCase_ == TypeOneofCase.Post)
            {
                output.WriteRawTag(50);
                output.WriteMessage(Post);
            }
            if (typeCase_ == TypeOneofCase.Response)
            {
                output.WriteRawTag(58);
                output.WriteMessage(Response);
            }
            if (typeCase_ == TypeOneofCase.Read)
            {
                output.WriteRawTag(66);
                output.WriteMessage(Read);
            }
            if (typeCase_ == TypeOneofCase.Block)
            {
                output.WriteRawTag(74);
                output.WriteMessage(Block);
            }
            if (typeCase_ == TypeOneofCase.Solution)
            {
                output.WriteRawTag(82);
                output.WriteMessage(Solution);
            }
            // Unknown fields go last, after every known field.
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
            if (Id != 0L)
            {
                // Every field number here is below 16, so each tag takes one byte. The varint Id
                // follows: Id 300 needs 2 bytes for 3 in all, and any negative Id needs 10.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
            }
            if (replyCase_ == ReplyOneofCase.Reply)
            {
                // ComputeMessageSize counts the length prefix plus the Reply body, and the 1 is
                // the tag byte.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reply);
            }
            if (Question != false)
            {
                // One byte for tag 24 and one for the bool.
                size += 1 + 1;
            }
            // Only one of these payload branches can match, so at most one payload's size is
            // counted.
            if (typeCase_ == TypeOneofCase.Hello)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Hello);
            }
            if (typeCase_ == TypeOneofCase.Bye)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Bye);
            }
            if (typeCase_ == TypeOneofCase.Post)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Post);
            }
            if (typeCase_ == TypeOneofCase.Response)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Response);
            }
            if (typeCase_ == TypeOneofCase.Read)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Read);
            }
            if (typeCase_ == TypeOneofCase.Block)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Block);
            }
            if (typeCase_ == TypeOneofCase.Solution)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Solution);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(Message other)
        {
            if (other == null)
            {
                return;
            }
            // Non-default scalars win, so zero or false in other leaves the values already here.
            if (other.Id != 0L)
            {
                Id = other.Id;
            }
            if (other.Question != false)
            {
                Question = other.Question;
            }
            switch (other.ReplyCase)
            {
                case ReplyOneofCase.Reply:
                    // An existing Reply is reused, so the two are merged field by field instead of
                    // one replacing the other.
                    if (Reply == null)
                    {
                        Reply = new Reply();
                    }
                    Reply.MergeFrom(other.Reply);
                    break;
            }

            // If this holds a different payload than other, the getter below returns null, so a
            // new instance is made and assigning it drops the old payload. For example, this
            // holding Hello merged with other holding Bye ends with only Bye.
            switch (other.TypeCase)
            {
                case TypeOneofCase.Hello:
                    if (Hello == null)
                    {
                        Hello = new Hello();
                    }
                    Hello.MergeFrom(other.Hello);
                    break;
                case TypeOneofCase.Bye:
                    if (Bye == null)
                    {
                        Bye = new Bye();
                    }
                    Bye.MergeFrom(other.Bye);
                    break;
                case TypeOneofCase.Post:
                    if (Post == null)
                    {
                        Post = new Post();
                    }
                    Post.MergeFrom(other.Post);
                    break;
                case TypeOneofCase.Response:
                    if (Response == null)
                    {
                        Response = new Response();
                    }
                    Response.MergeFrom(other.Response);
                    break;
                case TypeOneofCase.Read:
                    if (Read == null)
                    {
                        Read = new Read();
                    }
                    Read.MergeFrom(other.Read);
                    break;
                case TypeOneofCase.Block:
                    if (Block == null)
                    {
                        Block = new Block();
                    }
                    Block.MergeFrom(other.Block);
                    break;
                case TypeOneofCase.Solution:
                    if (Solution == null)
                    {
                        Solution = new Solution();
                    }
                    Solution.MergeFrom(other.Solution);
                    break;
            }

            // Unknown fields from both sides are combined.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input)
        {
            // Hands the stream to the library's buffer-based reader, which calls
            // InternalMergeFrom.
            input.ReadRawMessage(this);
        }

        [sd::DebuggerNonUserCode]
        [st::CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint tag;
            // The loop runs until ReadTag returns 0 at the end of the input or of the current
            // message's limit.
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        // Unrecognised tags are kept in _unknownFields, so writing the message
                        // back out keeps them.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8: {
                        Id = input.ReadInt64();
                        break;
                    }
                    case 18: {
                        // Starts from a new Reply, seeded with the existing one if a reply is
                        // already set, so a reply field that appears more than once on the wire is
                        // merged rather than overwritten.
                        Reply subBuilder = new Reply();
                        if (replyCase_ == ReplyOneofCase.Reply) {
                            subBuilder.MergeFrom(Reply);
                        }
                        input.ReadMessage(subBuilder);
                        // Assigning the builder makes it the live reply even when no reply was set
                        // before.
                        Reply = subBuilder;
                        break;
                    }
                    case 24: {
                        Question = input.ReadBool();
                        break;
                    }
                    case 34: {
                        // Payloads use the same builder pattern, but the seeding happens only when
                        // Hello is already the live case, so a Hello arriving after a different
                        // payload replaces that payload instead of merging with it.
                        Hello subBuilder = new Hello();
                        if (typeCase_ == TypeOneofCase.Hello) {
                            subBuilder.MergeFrom(Hello);
                        }
                        input.ReadMessage(subBuilder);
                        // Setting Hello switches typeCase_ to Hello and drops whatever payload
                        // type_ held before.
                        Hello = subBuilder;
                        break;
                    }
                    case 42: {
                        Bye subBuilder = new Bye();
                        if (typeCase_ == TypeOneofCase.Bye) {
                            subBuilder.MergeFrom(Bye);
                        }
                        input.ReadMessage(subBuilder);
                        Bye = subBuilder;
                        break;
                    }
                    case 50: {
                        Post subBuilder = new Post();
                        if (typeCase_ == TypeOneofCase.Post) {
                            subBuilder.MergeFrom(Post);
                        }
                        input.ReadMessage(subBuilder);
                        Post = subBuilder;
                        break;
                    }
                    case 58: {
                        Response subBuilder = new Response();
                        if (typeCase_ == TypeOneofCase.Response) {
                            subBuilder.MergeFrom(Response);
                        }
                        input.ReadMessage(subBuilder);
                        Response = subBuilder;
                        break;
                    }
                    case 66: {
                        Read subBuilder = new Read();
                        if (typeCase_ == TypeOneofCase.Read) {
                            subBuilder.MergeFrom(Read);
                        }
                        input.ReadMessage(subBuilder);
                        Read = subBuilder;
                        break;
                    }
                    case 74: {
                        Block subBuilder = new Block();
                        if (typeCase_ == TypeOneofCase.Block) {
                            subBuilder.MergeFrom(Block);
                        }
                        input.ReadMessage(subBuilder);
                        Block = subBuilder;
                        break;
                    }
                    case 82: {
                        Solution subBuilder = new Solution();
                        if (typeCase_ == TypeOneofCase.Solution) {
                            subBuilder.MergeFrom(Solution);
                        }
                        input.ReadMessage(subBuilder);
                        // Because each payload assignment switches typeCase_, the last payload
                        // field on the wire decides which case the parsed message ends with.
                        Solution = subBuilder;
                        break;
                    }
                }
            }
        }

    }
}
