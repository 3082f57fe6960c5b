/*
 * Defines a protobuf message with seven fields: an optional nested GCBBGDABHDBHFGH message (field
 * 1), three strings (fields 2, 5 and 7), a 64-bit integer (field 3), a repeated string list (field
 * 4) and a bool (field 6). Encoding in WriteTo and CalculateSize, decoding in
 * MergeFrom(CodedInputStream), and the object-to-object MergeFrom all skip single fields at their
 * default (null, empty string, zero, false). Such fields never reach the wire and never overwrite
 * a target. CalculateSize must count exactly the bytes WriteTo emits, because the library uses it
 * for the length prefix when this message is nested in another. Clone is built on MergeFrom.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

using System;
using System.Diagnostics;
using MetaRpc;
using SCPackt;

public sealed class CDFADFAHDEDACGG : pb::IMessage<CDFADFAHDEDACGG> {
    /// <summary>
    /// The factory creates an empty instance, which MergeFrom(CodedInputStream) then fills from the
    /// input.
    /// </summary>
    private static readonly pb::MessageParser<CDFADFAHDEDACGG> parser = new pb::MessageParser<CDFADFAHDEDACGG>(() => new CDFADFAHDEDACGG());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<CDFADFAHDEDACGG> Parser { get { return parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
        // Picks a nested type by position, so this index has to match the order of nested messages
        // in NotificationNotify's descriptor; GCBBGDABHDBHFGH takes index 0.
        get { return NotificationNotify.Descriptor.NestedTypes[1]; }
    }

    [DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
        get {
            return CDFADFAHDEDACGG.Descriptor;
        }
    }

    /// <summary>
    /// Field number 1 with wire type 2 (length-delimited) gives the tag byte used in WriteTo and
    /// MergeFrom: (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    public const int HEGCAHGGADBDBGG = 1;
    /// <summary>
    /// Null means the nested message is absent: it is not written, and both MergeFrom overloads
    /// create it only when needed.
    /// </summary>
    private GCBBGDABHDBHFGH nestedValue;

    [DebuggerNonUserCode]
    public GCBBGDABHDBHFGH AEFEBFAEEACGHHG {
        get { return nestedValue; }
        set { nestedValue = value; }
    }

    public const int FAECHBBEFCFBFEG = 2;
    private string firstText = "";

    [DebuggerNonUserCode]
    public string DGEFDAHAGGHAGDE {
        get { return firstText; }
        // CheckNotNull rejects null, so this string is never null and GetHashCode, CalculateSize
        // and MergeFrom can read Length directly.
        set { firstText = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    public const int GGDACHFEAHDGBFG = 3;
    private long longValue;

    [DebuggerNonUserCode]
    public long ADDAABBCAAHBBEE {
        get { return longValue; }
        set { longValue = value; }
    }

    public const int HAEGGHHEFAGHGHD = 4;
    /// <summary>
    /// Tag 34 = (4 &lt;&lt; 3) | 2, so each list element is written as its own tag followed by a
    /// length-prefixed string.
    /// </summary>
    private static readonly pb::FieldCodec<string> textListCodec = pb::FieldCodec.ForString(34);
    /// <summary>
    /// The list is readonly and exposed only through a getter, so callers change it in place and
    /// cannot replace it.
    /// </summary>
    private readonly pbc::RepeatedField<string> textList = new pbc::RepeatedField<string>();

    [DebuggerNonUserCode]
    public pbc::RepeatedField<string> FEBGDBFDEDFECAF {
        get { return textList; }
    }

    public const int HGBDFABAHEEFHDH = 5;
    private string secondText = "";

    [DebuggerNonUserCode]
    public string EBABADGDFHBGEGF {
        get { return secondText; }
        set { secondText = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    public const int DDAHCGHDDBBHHFD = 6;
    private bool flag;

    [DebuggerNonUserCode]
    public bool CEACBFGAHDDBBFG {
        get { return flag; }
        set { flag = value; }
    }

    public const int GDEGCGFECHHBCEF = 7;
    private string thirdText = "";

    [DebuggerNonUserCode]
    public string BFAHHFFFEEBABGC {
        get { return thirdText; }
        set { thirdText = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode]
    public override bool Equals(object other) {
        return Equals(other as CDFADFAHDEDACGG);
    }

    [DebuggerNonUserCode]
    public bool Equals(CDFADFAHDEDACGG other) {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // object.Equals counts two nulls as equal and null against a set message as unequal;
        // otherwise it defers to the nested Equals.
        if (!object.Equals(AEFEBFAEEACGHHG, other.AEFEBFAEEACGHHG)) return false;
        if (DGEFDAHAGGHAGDE != other.DGEFDAHAGGHAGDE) return false;
        if (ADDAABBCAAHBBEE != other.ADDAABBCAAHBBEE) return false;
        // RepeatedField equality compares element by element in order, so the same strings in a
        // different order are unequal.
        if (!textList.Equals(other.textList)) return false;
        if (EBABADGDFHBGEGF != other.EBABADGDFHBGEGF) return false;
        if (CEACBFGAHDDBBFG != other.CEACBFGAHDDBBFG) return false;
        if (BFAHHFFFEEBABGC != other.BFAHHFFFEEBABGC) return false;
        return true;
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
        int hash = 1;
        // Default fields are left out, matching what WriteTo skips; an all-default message hashes
        // to 1 XOR the empty list's hash.
        if (nestedValue != null) hash ^= AEFEBFAEEACGHHG.GetHashCode();
        if (firstText.Length != 0) hash ^= DGEFDAHAGGHAGDE.GetHashCode();
        if (longValue != 0L) hash ^= ADDAABBCAAHBBEE.GetHashCode();
        hash ^= textList.GetHashCode();
        if (secondText.Length != 0) hash ^= EBABADGDFHBGEGF.GetHashCode();
        if (flag != false) hash ^= CEACBFGAHDDBBFG.GetHashCode();
        if (thirdText.Length != 0) hash ^= BFAHHFFFEEBABGC.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode]
    public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
        if (nestedValue != null) {
            // Tag 10 is field 1 with wire type 2, and WriteMessage puts a length prefix before the
            // nested bytes.
            output.WriteRawTag(10);
            output.WriteMessage(AEFEBFAEEACGHHG);
        }
        if (firstText != "") {
            output.WriteRawTag(18);
            output.WriteString(DGEFDAHAGGHAGDE);
        }
        if (longValue != 0L) {
            // Tag 24 = (3 << 3) | 0, a varint, so a negative value takes ten bytes on the wire.
            output.WriteRawTag(24);
            output.WriteInt64(ADDAABBCAAHBBEE);
        }
        // An empty list writes nothing, but every element is written with tag 34, including empty
        // strings, unlike the single string fields.
        textList.WriteTo(output, textListCodec);
        if (secondText != "") {
            output.WriteRawTag(42);
            output.WriteString(EBABADGDFHBGEGF);
        }
        if (flag != false) {
            // Tag 48 = (6 << 3) | 0, and only true is written, as one varint byte.
            output.WriteRawTag(48);
            output.WriteBool(CEACBFGAHDDBBFG);
        }
        if (thirdText != "") {
            output.WriteRawTag(58);
            output.WriteString(BFAHHFFFEEBABGC);
        }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
        int size = 0;
        // Each 1 is the single tag byte, which is enough for field numbers below 16;
        // ComputeMessageSize includes the nested length prefix.
        if (nestedValue != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(AEFEBFAEEACGHHG);
        if (firstText.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(DGEFDAHAGGHAGDE);
        if (longValue != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(ADDAABBCAAHBBEE);
        size += textList.CalculateSize(textListCodec);
        if (secondText.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(EBABADGDFHBGEGF);
        // A true bool costs one tag byte and one value byte.
        if (flag != false) size += 1 + 1;
        if (thirdText.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(BFAHHFFFEEBABGC);
        return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CDFADFAHDEDACGG other) {
        // A null source does nothing rather than throwing.
        if (other == null) return;
        if (other.nestedValue != null) {
            // The nested message is merged into, not replaced, so its fields that are set here but
            // unset in other survive.
            if (nestedValue == null) nestedValue = new GCBBGDABHDBHFGH();
            AEFEBFAEEACGHHG.MergeFrom(other.AEFEBFAEEACGHHG);
        }
        // Single fields are copied only when other holds a non-default value, so a merge cannot
        // reset a field. For example, merging an other with ADDAABBCAAHBBEE = 0 into a message
        // holding 5 leaves 5.
        if (other.DGEFDAHAGGHAGDE.Length != 0) DGEFDAHAGGHAGDE = other.DGEFDAHAGGHAGDE;
        if (other.ADDAABBCAAHBBEE != 0L) ADDAABBCAAHBBEE = other.ADDAABBCAAHBBEE;
        // The list is appended to, not replaced: merging ["a"] into ["b"] gives ["b", "a"].
        textList.Add(other.textList);
        if (other.EBABADGDFHBGEGF.Length != 0) EBABADGDFHBGEGF = other.EBABADGDFHBGEGF;
        if (other.CEACBFGAHDDBBFG != false) CEACBFGAHDDBBFG = other.CEACBFGAHDDBBFG;
        if (other.BFAHHFFFEEBABGC.Length != 0) BFAHHFFFEEBABGC = other.BFAHHFFFEEBABGC;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
        uint num;
        // ReadTag returns 0 at the end of the input, which ends the loop.
        while ((num = input.ReadTag()) != 0) {
            switch (num) {
                default:
                    // Unknown tags, including a known field number with an unexpected wire type,
                    // are skipped and their data is not stored.
                    input.SkipLastField();
                    break;
                case 10: {
                        // If field 1 appears more than once, later occurrences merge into the same
                        // instance.
                        if (nestedValue == null) nestedValue = new GCBBGDABHDBHFGH();
                        input.ReadMessage(AEFEBFAEEACGHHG);
                        break;
                    }
                case 18: {
                        // When a single string field appears several times, the last occurrence
                        // wins.
                        DGEFDAHAGGHAGDE = input.ReadString();
                        break;
                    }
                case 24: {
                        ADDAABBCAAHBBEE = input.ReadInt64();
                        break;
                    }
                case 34: {
                        // Each occurrence of tag 34 appends to the list, so decoding adds to any
                        // contents already present.
                        textList.AddEntriesFrom(input, textListCodec);
                        break;
                    }
                case 42: {
                        EBABADGDFHBGEGF = input.ReadString();
                        break;
                    }
                case 48: {
                        CEACBFGAHDDBBFG = input.ReadBool();
                        break;
                    }
                case 58: {
                        BFAHHFFFEEBABGC = input.ReadString();
                        break;
                    }
            }
        }

    }

    [DebuggerNonUserCode]
    public CDFADFAHDEDACGG Clone() {
        // Makes a deep copy through MergeFrom: the nested message is rebuilt in a fresh instance,
        // and the list elements are copied into the clone's own list.
        CDFADFAHDEDACGG clone = new CDFADFAHDEDACGG();
        clone.MergeFrom(this);
        return clone;
    }
}
