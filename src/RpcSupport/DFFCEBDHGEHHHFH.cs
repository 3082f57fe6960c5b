/*
 * Defines a protobuf message holding two optional embedded messages of different types,
 * MinClientVersion as field 1 and MaxClientVersion as field 2. Data comes in through Parser or
 * MergeFrom(CodedInputStream), which allocates a sub-message the first time its tag appears and
 * merges into it after that. Data goes out through CalculateSize and WriteTo, which must agree
 * byte for byte and which both skip null fields. Equals, GetHashCode and MergeFrom(other) all
 * treat a null sub-message as absent.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RpcSupport {

    public sealed partial class DFFCEBDHGEHHHFH : pb::IMessage<DFFCEBDHGEHHHFH> {
        /// <summary>
        /// One parser instance serves every parse, and its factory supplies a fresh empty instance
        /// for MergeFrom to fill each time.
        /// </summary>
        private static readonly pb::MessageParser<DFFCEBDHGEHHHFH> _parser = new pb::MessageParser<DFFCEBDHGEHHHFH>(() => new DFFCEBDHGEHHHFH());
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<DFFCEBDHGEHHHFH> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Index 0 ties this type to the first message in the file descriptor exposed by
            // EACFDACEEBBFFBE, so reordering that list would break reflection and the JSON used by
            // ToString.
            get { return global::RpcSupport.EACFDACEEBBFFBE.Descriptor.MessageTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public DFFCEBDHGEHHHFH Clone() {
            return new DFFCEBDHGEHHHFH(this);
        }

        public const int MinClientVersionFieldNumber = 1;
        /// <summary>
        /// Null means the field is absent, so WriteTo, CalculateSize and GetHashCode skip it, and
        /// the setter accepts null without a check.
        /// </summary>
        private global::RpcSupport.EHAGGFEFEGCEFCG min_client_version_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::RpcSupport.EHAGGFEFEGCEFCG MinClientVersion {
            get { return min_client_version_; }
            set {
                min_client_version_ = value;
            }
        }

        public const int MaxClientVersionFieldNumber = 2;
        /// <summary>
        /// Follows the same null-means-absent rule as field 1, but its type differs, so the merge
        /// paths allocate a CACGAFGCBAAFDCF here.
        /// </summary>
        private global::RpcSupport.CACGAFGCBAAFDCF max_client_version_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::RpcSupport.CACGAFGCBAAFDCF MaxClientVersion {
            get { return max_client_version_; }
            set {
                max_client_version_ = value;
            }
        }

		[global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as DFFCEBDHGEHHHFH);
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(DFFCEBDHGEHHHFH other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // object.Equals handles null on either side, so two absent fields compare equal and an
            // absent field never equals a present one.
            if (!object.Equals(MinClientVersion, other.MinClientVersion)) return false;
            if (!object.Equals(MaxClientVersion, other.MaxClientVersion)) return false;
            return true;
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            // Starts at 1 and XORs in only the present sub-messages, so an instance with both
            // fields null hashes to 1, and equal messages still hash alike.
            int hash = 1;
            if (MinClientVersion != null) hash ^= MinClientVersion.GetHashCode();
            if (MaxClientVersion != null) hash ^= MaxClientVersion.GetHashCode();
            return hash;
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output) {
            if (MinClientVersion != null) {
                // Tag 10 is (field 1 << 3) | wire type 2, the length-delimited type; WriteMessage
                // then writes the body length followed by the body.
                output.WriteRawTag(10);
                output.WriteMessage(MinClientVersion);
            }
            if (MaxClientVersion != null) {
                // Tag 18 is (2 << 3) | 2, and fields are emitted in field-number order.
                output.WriteRawTag(18);
                output.WriteMessage(MaxClientVersion);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (MinClientVersion != null) {
                // Counts one byte for the tag, since 10 and 18 each fit in a single varint byte,
                // plus the length prefix and body from ComputeMessageSize; this must match what
                // WriteTo emits.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(MinClientVersion);
            }
            if (MaxClientVersion != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(MaxClientVersion);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(DFFCEBDHGEHHHFH other) {
            // A null source is a no-op rather than an error.
            if (other == null) {
                return;
            }
            // A null field in other leaves ours untouched, so merging can never clear a field; a
            // present field is merged in rather than assigned, so this message does not take
            // other's instance.
            if (other.min_client_version_ != null) {
                if (min_client_version_ == null) {
                    min_client_version_ = new global::RpcSupport.EHAGGFEFEGCEFCG();
                }
                MinClientVersion.MergeFrom(other.MinClientVersion);
            }
            if (other.max_client_version_ != null) {
                if (max_client_version_ == null) {
                    max_client_version_ = new global::RpcSupport.CACGAFGCBAAFDCF();
                }
                MaxClientVersion.MergeFrom(other.MaxClientVersion);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input or of the current length limit, which ends
            // the loop.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unknown tags, including known field numbers with an unexpected wire
                        // type, are skipped and discarded, so writing the message again drops
                        // them.
                        input.SkipLastField();
                        break;
                    case 10: {
                        // A repeated tag 10 merges into the existing instance instead of replacing
                        // it, which matches protobuf's rule for repeated embedded messages.
                        if (min_client_version_ == null) {
                            min_client_version_ = new global::RpcSupport.EHAGGFEFEGCEFCG();
                        }
                        input.ReadMessage(min_client_version_);
                        break;
                    }
                    case 18: {
                        if (max_client_version_ == null) {
                            max_client_version_ = new global::RpcSupport.CACGAFGCBAAFDCF();
                        }
                        input.ReadMessage(max_client_version_);
                        break;
                    }
                }
            }
        }

    }

}
