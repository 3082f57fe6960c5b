/*
 * Defines a protobuf message with seven fields: a DFFCEBDHGEHHHFH sub-message as Session, three
 * strings, an int64, a bool and a repeated string list. Strings default to empty and reject null,
 * and scalars left at their default of empty, 0 or false are not written, sized or hashed, so they
 * cannot be told apart from unset ones. Parsing fills an instance through
 * MergeFrom(CodedInputStream): later scalar values overwrite earlier ones, while list entries
 * accumulate. Session nests the other message, so its MergeFrom, Equals and hashing are called
 * from here.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RpcSupport {

    public sealed partial class HCAHFHGDHAHGBBG : pb::IMessage<HCAHFHGDHAHGBBG> {
        private static readonly pb::MessageParser<HCAHFHGDHAHGBBG> _parser = new pb::MessageParser<HCAHFHGDHAHGBBG>(() => new HCAHFHGDHAHGBBG());
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<HCAHFHGDHAHGBBG> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Index 1 is this type's slot in the same file descriptor whose index 0 is
            // DFFCEBDHGEHHHFH.
            get { return global::RpcSupport.EACFDACEEBBFFBE.Descriptor.MessageTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public HCAHFHGDHAHGBBG Clone() {
            return new HCAHFHGDHAHGBBG(this);
        }

        public const int SessionFieldNumber = 1;
        /// <summary>
        /// Null means absent, as with the sub-message fields of DFFCEBDHGEHHHFH.
        /// </summary>
        private global::RpcSupport.DFFCEBDHGEHHHFH session_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::RpcSupport.DFFCEBDHGEHHHFH Session {
            get { return session_; }
            set {
                session_ = value;
            }
        }

        public const int OpenIdFieldNumber = 2;
        private string open_id_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string OpenId {
            get { return open_id_; }
            set {
                // CheckNotNull throws ArgumentNullException on null, which keeps OpenId non-null
                // for GetHashCode, WriteTo and CalculateSize when they read Length.
                open_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int LastTokenBindDayFieldNumber = 3;
        /// <summary>
        /// Encoded as an int64 varint: 0 is omitted, small positive values take 1 byte, and any
        /// negative value takes 10 bytes.
        /// </summary>
        private long last_token_bind_day_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public long LastTokenBindDay {
            get { return last_token_bind_day_; }
            set {
                last_token_bind_day_ = value;
            }
        }

        public const int BindPhoneFieldNumber = 4;
        /// <summary>
        /// Codec tag 34 is (4 &lt;&lt; 3) | 2, and each element is written with its own tag because
        /// strings are never packed.
        /// </summary>
        private static readonly pb::FieldCodec<string> _repeated_bind_phone_codec
            = pb::FieldCodec.ForString(34);
        /// <summary>
        /// The field is readonly and the property has no setter, so callers edit the contents in
        /// place but cannot replace the list.
        /// </summary>
        private readonly pbc::RepeatedField<string> bind_phone_ = new pbc::RepeatedField<string>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        public pbc::RepeatedField<string> BindPhone {
            get { return bind_phone_; }
        }

        public const int AccountBanTagFieldNumber = 5;
        private string account_ban_tag_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string AccountBanTag {
            get { return account_ban_tag_; }
            set {
                // Keeps the same non-null guarantee as OpenId.
                account_ban_tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int PcdfAllocatorStageFieldNumber = 6;
        /// <summary>
        /// false is the default and is never written, so only true reaches the wire.
        /// </summary>
        private bool pcdf_allocator_stage_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool PcdfAllocatorStage {
            get { return pcdf_allocator_stage_; }
            set {
                pcdf_allocator_stage_ = value;
            }
        }

        public const int TipsFieldNumber = 7;
        private string tips_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string Tips {
            get { return tips_; }
            set {
                tips_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

		[global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as HCAHFHGDHAHGBBG);
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(HCAHFHGDHAHGBBG other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (!object.Equals(Session, other.Session)) return false;
            // Strings compare by value with ==, so two empty strings match.
            if (OpenId != other.OpenId) return false;
            if (LastTokenBindDay != other.LastTokenBindDay) return false;
            // RepeatedField.Equals compares elements in order, so the same phones in a different
            // order make the messages unequal.
            if(!bind_phone_.Equals(other.bind_phone_)) return false;
            if (AccountBanTag != other.AccountBanTag) return false;
            if (PcdfAllocatorStage != other.PcdfAllocatorStage) return false;
            if (Tips != other.Tips) return false;
            return true;
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            if (Session != null) hash ^= Session.GetHashCode();
            if (OpenId.Length != 0) hash ^= OpenId.GetHashCode();
            if (LastTokenBindDay != 0L) hash ^= LastTokenBindDay.GetHashCode();
            // Mixed in unconditionally; equal lists, including two empty ones, give equal hashes,
            // which keeps the XOR consistent with Equals.
            hash ^= bind_phone_.GetHashCode();
            if (AccountBanTag.Length != 0) hash ^= AccountBanTag.GetHashCode();
            if (PcdfAllocatorStage != false) hash ^= PcdfAllocatorStage.GetHashCode();
            if (Tips.Length != 0) hash ^= Tips.GetHashCode();
            return hash;
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output) {
            if (Session != null) {
                // Field 1 uses tag 10, length-delimited, and the body comes from the WriteTo of
                // DFFCEBDHGEHHHFH.
                output.WriteRawTag(10);
                output.WriteMessage(Session);
            }
            if (OpenId.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(OpenId);
            }
            if (LastTokenBindDay != 0L) {
                // Tag 24 is (3 << 3) | 0, the varint wire type; for example, a value of 5 costs
                // the tag byte plus one byte.
                output.WriteRawTag(24);
                output.WriteInt64(LastTokenBindDay);
            }
            // Writes nothing for an empty list; otherwise each element gets tag 34, a length and
            // its UTF-8 bytes, so two numbers give two tag-34 records.
            bind_phone_.WriteTo(output, _repeated_bind_phone_codec);
            if (AccountBanTag.Length != 0) {
                output.WriteRawTag(42);
                output.WriteString(AccountBanTag);
            }
            if (PcdfAllocatorStage != false) {
                // Tag 48 is (6 << 3) | 0, and true goes out as the single varint byte 1.
                output.WriteRawTag(48);
                output.WriteBool(PcdfAllocatorStage);
            }
            if (Tips.Length != 0) {
                // Tag 58 is (7 << 3) | 2; fields leave in ascending field-number order, with the
                // list written between fields 3 and 5.
                output.WriteRawTag(58);
                output.WriteString(Tips);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (Session != null) {
                // Every tag here is below 128, so each costs 1 byte on top of the payload size.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Session);
            }
            if (OpenId.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(OpenId);
            }
            if (LastTokenBindDay != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastTokenBindDay);
            }
            // Sums, for each element, its tag byte, length prefix and string bytes; the result is
            // 0 for an empty list.
            size += bind_phone_.CalculateSize(_repeated_bind_phone_codec);
            if (AccountBanTag.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountBanTag);
            }
            if (PcdfAllocatorStage != false) {
                // Counts the tag byte plus the one-byte varint for true.
                size += 1 + 1;
            }
            if (Tips.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Tips);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(HCAHFHGDHAHGBBG other) {
            // A null source is ignored.
            if (other == null) {
                return;
            }
            // Session is merged field by field through DFFCEBDHGEHHHFH.MergeFrom, and ours is
            // allocated only when other has one.
            if (other.session_ != null) {
                if (session_ == null) {
                    session_ = new global::RpcSupport.DFFCEBDHGEHHHFH();
                }
                Session.MergeFrom(other.Session);
            }
            // Scalars are copied only when other's value is non-default, so a merge can overwrite
            // a field but never reset it; for example, merging a LastTokenBindDay of 0 over 7
            // leaves 7.
            if (other.OpenId.Length != 0) {
                OpenId = other.OpenId;
            }
            if (other.LastTokenBindDay != 0L) {
                LastTokenBindDay = other.LastTokenBindDay;
            }
            // Appends all of other's entries after ours and keeps duplicates; for example, ["a"]
            // merged with ["a","b"] gives ["a","a","b"].
            bind_phone_.Add(other.bind_phone_);
            if (other.AccountBanTag.Length != 0) {
                AccountBanTag = other.AccountBanTag;
            }
            if (other.PcdfAllocatorStage != false) {
                PcdfAllocatorStage = other.PcdfAllocatorStage;
            }
            if (other.Tips.Length != 0) {
                Tips = other.Tips;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // The loop ends when ReadTag returns 0 at the end of the input or of the enclosing
            // length limit.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unknown tags are skipped and discarded, so they do not survive a parse
                        // followed by a write.
                        input.SkipLastField();
                        break;
                    // Repeated occurrences of tag 10 merge into the same Session instance.
                    case 10: {
                        if (session_ == null) {
                            session_ = new global::RpcSupport.DFFCEBDHGEHHHFH();
                        }
                        input.ReadMessage(session_);
                        break;
                    }
                    case 18: {
                        // A later occurrence of field 2 overwrites an earlier one, and ReadString
                        // decodes the bytes as UTF-8.
                        OpenId = input.ReadString();
                        break;
                    }
                    case 24: {
                        LastTokenBindDay = input.ReadInt64();
                        break;
                    }
                    case 34: {
                        // Each tag-34 record appends one string, so entries keep their wire order.
                        bind_phone_.AddEntriesFrom(input, _repeated_bind_phone_codec);
                        break;
                    }
                    case 42: {
                        AccountBanTag = input.ReadString();
                        break;
                    }
                    case 48: {
                        // Any non-zero varint reads as true.
                        PcdfAllocatorStage = input.ReadBool();
                        break;
                    }
                    case 58: {
                        Tips = input.ReadString();
                        break;
                    }
                }
            }
        }

    }

}
