/*
 * Holds a message with one float field, number 1, and follows proto3 rules: zero is treated as
 * unset. WriteTo, CalculateSize, GetHashCode and the message overload of MergeFrom each check
 * Value against zero before acting. This is how a default message serializes to no bytes and keeps
 * a hash of 1.
 */
using gprotocgen;
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

public sealed class FDFAAHDCCDBCDBD : IMessage<FDFAAHDCCDBCDBD> {

  private static readonly MessageParser<FDFAAHDCCDBCDBD> _parser = new MessageParser<FDFAAHDCCDBCDBD>(() => new FDFAAHDCCDBCDBD());

  public const int ValueFieldNumber = 1;

  private float value_;

  [DebuggerNonUserCode]
  public static MessageParser<FDFAAHDCCDBCDBD> Parser => _parser;

  [DebuggerNonUserCode]
  public static MessageDescriptor Descriptor => TestReflection.LHIBGLGGFKMReflection.GDIALHKDABB[3];

  [DebuggerNonUserCode]
  MessageDescriptor IMessage.Descriptor => Descriptor;

  [DebuggerNonUserCode]
  public FDFAAHDCCDBCDBD Clone() {
    FDFAAHDCCDBCDBD clone = new FDFAAHDCCDBCDBD();
    clone.Value = Value;
    return clone;
  }

  [DebuggerNonUserCode]
  public float Value {
    get {
      return value_;
    }
    set {
      value_ = value;
    }
  }

  [DebuggerNonUserCode]
  public override bool Equals(object other) {
    return Equals(other as FDFAAHDCCDBCDBD);
  }

  [DebuggerNonUserCode]
  public bool Equals(FDFAAHDCCDBCDBD other) {
    if (other == null) return false;
    if (ReferenceEquals(other, this)) return true;
    // float.Equals treats NaN as equal to NaN, so a message holding NaN still equals itself and
    // its clone.
    if (!Value.Equals(other.Value)) return false;
    return true;
  }

  [DebuggerNonUserCode]
  public override int GetHashCode() {
    int hash = 1;
    // A zero Value leaves the hash at 1, the same hash as a newly created instance.
    if (Value != 0F) hash ^= Value.GetHashCode();
    return hash;
  }

  [DebuggerNonUserCode]
  public override string ToString() {
    return JsonFormatter.ToDiagnosticString(this);
  }

  [DebuggerNonUserCode]
  public void WriteTo(CodedOutputStream output) {
    // A zero Value is not written at all, so a message with Value 0 serializes to zero bytes.
    if (Value != 0F) {
      output.WriteRawTag(13);
      output.WriteFloat(Value);
    }
  }

  [DebuggerNonUserCode]
  public int CalculateSize() {
    int size = 0;
    if (Value != 0F) {
      // The size is one byte for tag 13 plus four for the fixed32 float. The condition must match
      // the one in WriteTo, or the size will not fit the bytes written.
      size += 1 + 4;
    }
    return size;
  }

  [DebuggerNonUserCode]
  public void MergeFrom(FDFAAHDCCDBCDBD other) {
    if (other == null) return;
    // A zero cannot be told apart from unset, so merging a message whose Value is 0 leaves this
    // Value unchanged.
    if (other.Value != 0F) {
      Value = other.Value;
    }
  }

  [DebuggerNonUserCode]
  public void MergeFrom(CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch (tag) {
      default:
        // Fields other than tag 13 are read past and discarded.
        input.SkipLastField();
        break;
      // Only the fixed32 encoding of field 1 is handled. If the field appears more than once, the
      // last value read wins.
      case 13: {
        Value = input.ReadFloat();
        break;
      }
      }
    }
  }

}
