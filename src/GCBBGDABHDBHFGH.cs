/*
 * Defines a protobuf message holding two optional nested messages: a CACDECEFAHDAABD as field 1
 * and an AGAFBDGCCFFGAHB as field 2, each absent when null. WriteTo, CalculateSize and both
 * MergeFrom overloads handle the two fields the same way. They skip a field when it is null;
 * otherwise they create the local instance on demand and merge into it. Both fields use wire type
 * 2, giving tags (1 << 3) | 2 = 10 and (2 << 3) | 2 = 18. CDFADFAHDEDACGG holds this type as its
 * field 1.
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

public sealed class GCBBGDABHDBHFGH : pb::IMessage<GCBBGDABHDBHFGH> {
    private static readonly pb::MessageParser<GCBBGDABHDBHFGH> parser = new pb::MessageParser<GCBBGDABHDBHFGH>(() => new GCBBGDABHDBHFGH());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<GCBBGDABHDBHFGH> Parser { get { return parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
        // Takes the first nested type of NotificationNotify's descriptor, so the index must match
        // the declared order.
        get { return NotificationNotify.Descriptor.NestedTypes[0]; }
    }

    [DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
        get {
            return GCBBGDABHDBHFGH.Descriptor;
        }
    }

    public const int FHGHAECABEGEADB = 1;
    /// <summary>
    /// Null means absent: nothing is written for it, and Equals treats two nulls as equal.
    /// </summary>
    private CACDECEFAHDAABD firstValue;

    [DebuggerNonUserCode]
    public CACDECEFAHDAABD EDDCEBGBDGAGHBH {
        get { return firstValue; }
        set { firstValue = value; }
    }

    public const int BCBGBCHGHHHEFED = 2;
    private AGAFBDGCCFFGAHB secondValue;

    [DebuggerNonUserCode]
    public AGAFBDGCCFFGAHB GFEDBABCFCDAEBH {
        get { return secondValue; }
        set { secondValue = value; }
    }

    [DebuggerNonUserCode]
    public override bool Equals(object other) {
        return Equals(other as GCBBGDABHDBHFGH);
    }

    [DebuggerNonUserCode]
    public bool Equals(GCBBGDABHDBHFGH other) {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // Compares presence first, then defers to the nested type's own Equals.
        if (!object.Equals(EDDCEBGBDGAGHBH, other.EDDCEBGBDGAGHBH)) return false;
        if (!object.Equals(GFEDBABCFCDAEBH, other.GFEDBABCFCDAEBH)) return false;
        return true;
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
        int hash = 1;
        // Absent fields add nothing, so a message with neither field set hashes to 1.
        if (firstValue != null) hash ^= EDDCEBGBDGAGHBH.GetHashCode();
        if (secondValue != null) hash ^= GFEDBABCFCDAEBH.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode]
    public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
        if (firstValue != null) {
            output.WriteRawTag(10);
            // WriteMessage writes the nested size as a length prefix before the nested bytes.
            output.WriteMessage(EDDCEBGBDGAGHBH);
        }
        if (secondValue != null) {
            output.WriteRawTag(18);
            output.WriteMessage(GFEDBABCFCDAEBH);
        }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
        int size = 0;
        // Each present field costs one tag byte plus the length-prefixed nested size. For a 3-byte
        // nested message this gives 1 + 1 + 3 = 5.
        if (firstValue != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(EDDCEBGBDGAGHBH);
        if (secondValue != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(GFEDBABCFCDAEBH);
        return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(GCBBGDABHDBHFGH other) {
        if (other == null) return;
        if (other.firstValue != null) {
            // Merging into an existing nested message keeps the fields that other leaves unset,
            // rather than replacing the instance.
            if (firstValue == null) firstValue = new CACDECEFAHDAABD();
            EDDCEBGBDGAGHBH.MergeFrom(other.EDDCEBGBDGAGHBH);
        }
        if (other.secondValue != null) {
            if (secondValue == null) secondValue = new AGAFBDGCCFFGAHB();
            GFEDBABCFCDAEBH.MergeFrom(other.GFEDBABCFCDAEBH);
        }
    }

    [DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
        uint num;
        while ((num = input.ReadTag()) != 0) {
            switch (num) {
                default:
                    // Unrecognised tags are skipped, so input that carries extra fields still
                    // decodes.
                    input.SkipLastField();
                    break;
                case 10: {
                        // Creating the instance before ReadMessage lets repeated occurrences of
                        // field 1 merge into one object.
                        if (EDDCEBGBDGAGHBH == null) EDDCEBGBDGAGHBH = new CACDECEFAHDAABD();
                        input.ReadMessage(EDDCEBGBDGAGHBH);
                        break;
                    }
                case 18: {
                        if (GFEDBABCFCDAEBH == null) GFEDBABCFCDAEBH = new AGAFBDGCCFFGAHB();
                        input.ReadMessage(GFEDBABCFCDAEBH);
                        break;
                    }
            }
        }

    }

    [DebuggerNonUserCode]
    public GCBBGDABHDBHFGH Clone() {
        // Merging into an empty instance rebuilds both nested messages as new objects, so the
        // clone does not share them with the source.
        GCBBGDABHDBHFGH clone = new GCBBGDABHDBHFGH();
        clone.MergeFrom(this);
        return clone;
    }
}
