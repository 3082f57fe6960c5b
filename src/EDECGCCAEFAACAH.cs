/*
 * Holds a message with a single field, number 1, that is a list of doubles, and serializes it in
 * protobuf form. Parsing goes through the static parser into MergeFrom(CodedInputStream). Writing
 * uses the codec for the bytes and the same codec for the size, so the two always agree. Copying,
 * merging, equality and hashing all work on that one list.
 */
using gprotocgen;
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

public sealed class EDECGCCAEFAACAH : IMessage<EDECGCCAEFAACAH> {

  private static readonly MessageParser<EDECGCCAEFAACAH> _parser = new MessageParser<EDECGCCAEFAACAH>(() => new EDECGCCAEFAACAH());

  public const int ValuesFieldNumber = 1;

  /// <summary>
  /// Tag 10 means packed output. Three doubles take 26 bytes: one tag byte, one length byte holding
  /// 24, and 24 data bytes. An empty list writes nothing.
  /// </summary>
  private static readonly FieldCodec<double> _repeated_values_codec = FieldCodec.ForDouble(10);
  private readonly RepeatedField<double> values_ = new RepeatedField<double>();

  [DebuggerNonUserCode]
  public static MessageParser<EDECGCCAEFAACAH> Parser => _parser;

  [DebuggerNonUserCode]
  public static MessageDescriptor Descriptor => TestReflection.LHIBGLGGFKMReflection.GDIALHKDABB[1];

  [DebuggerNonUserCode]
  MessageDescriptor IMessage.Descriptor => Descriptor;

  [DebuggerNonUserCode]
  public EDECGCCAEFAACAH Clone() {
    EDECGCCAEFAACAH clone = new EDECGCCAEFAACAH();
    // The elements are copied into a new list, so the clone does not share storage with this
    // instance.
    clone.values_.Add(this.values_);
    return clone;
  }

  [DebuggerNonUserCode]
  public RepeatedField<double> Values => values_;

  [DebuggerNonUserCode]
  public override bool Equals(object other) {
    return Equals(other as EDECGCCAEFAACAH);
  }

  [DebuggerNonUserCode]
  public bool Equals(EDECGCCAEFAACAH other) {
    if (other == null) return false;
    if (ReferenceEquals(other, this)) return true;
    // Lists are equal only when they have the same length and the same doubles in the same order.
    if (!values_.Equals(other.values_)) return false;
    return true;
  }

  [DebuggerNonUserCode]
  public override int GetHashCode() {
    int hash = 1;
    // The seed is 1, and the list's hash is XORed in. Instances that are equal under Equals
    // therefore hash the same.
    hash ^= values_.GetHashCode();
    return hash;
  }

  [DebuggerNonUserCode]
  public override string ToString() {
    return JsonFormatter.ToDiagnosticString(this);
  }

  [DebuggerNonUserCode]
  public void WriteTo(CodedOutputStream output) {
    values_.WriteTo(output, _repeated_values_codec);
  }

  [DebuggerNonUserCode]
  public int CalculateSize() {
    int size = 0;
    size += values_.CalculateSize(_repeated_values_codec);
    return size;
  }

  [DebuggerNonUserCode]
  public void MergeFrom(EDECGCCAEFAACAH other) {
    if (other == null) return;
    // Entries from the other message are added after the existing ones. Nothing is removed or
    // replaced.
    values_.Add(other.values_);
  }

  [DebuggerNonUserCode]
  public void MergeFrom(CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch (tag) {
      default:
        // An unrecognized tag has its field skipped, and the loop keeps reading until ReadTag
        // returns 0 at the end of input.
        input.SkipLastField();
        break;
      case 10:
      // Tag 9 is field 1 with wire type 1, a single unpacked 8-byte double. It goes through the
      // same AddEntriesFrom call as packed tag 10.
      case 9: {
        values_.AddEntriesFrom(input, _repeated_values_codec);
        break;
      }
      }
    }
  }

}
