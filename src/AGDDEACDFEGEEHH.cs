/*
 * Holds a message with a single field, number 1, that is a list of floats, and converts it to and
 * from the protobuf wire format. The parser creates empty instances, and
 * MergeFrom(CodedInputStream) fills them. WriteTo and CalculateSize share one codec, so the
 * computed size always matches the bytes written. Clone, Equals, GetHashCode and the message
 * overload of MergeFrom all work on that one list.
 */
using gprotocgen;
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

public sealed class AGDDEACDFEGEEHH : IMessage<AGDDEACDFEGEEHH> {

  private static readonly MessageParser<AGDDEACDFEGEEHH> _parser = new MessageParser<AGDDEACDFEGEEHH>(() => new AGDDEACDFEGEEHH());

  public const int ValuesFieldNumber = 1;

  /// <summary>
  /// Tag 10 is field 1 with wire type 2, so the list is written packed, as one length-delimited
  /// block of 4-byte floats.
  /// </summary>
  private static readonly FieldCodec<float> _repeated_values_codec = FieldCodec.ForFloat(10);
  private readonly RepeatedField<float> values_ = new RepeatedField<float>();

  [DebuggerNonUserCode]
  public static MessageParser<AGDDEACDFEGEEHH> Parser => _parser;

  [DebuggerNonUserCode]
  public static MessageDescriptor Descriptor => TestReflection.LHIBGLGGFKMReflection.GDIALHKDABB[2];

  [DebuggerNonUserCode]
  MessageDescriptor IMessage.Descriptor => Descriptor;

  [DebuggerNonUserCode]
  public AGDDEACDFEGEEHH Clone() {
    AGDDEACDFEGEEHH clone = new AGDDEACDFEGEEHH();
    // Add copies the elements into the clone's own list, so later edits to either list do not
    // reach the other.
    clone.values_.Add(values_);
    return clone;
  }

  [DebuggerNonUserCode]
  public RepeatedField<float> Values => values_;

  [DebuggerNonUserCode]
  public override bool Equals(object other) {
    return Equals(other as AGDDEACDFEGEEHH);
  }

  [DebuggerNonUserCode]
  public bool Equals(AGDDEACDFEGEEHH other) {
    if (other == null) return false;
    if (ReferenceEquals(other, this)) return true;
    // RepeatedField compares the count and then each element in order, so two empty lists count as
    // equal.
    if (!values_.Equals(other.values_)) return false;
    return true;
  }

  [DebuggerNonUserCode]
  public override int GetHashCode() {
    int hash = 1;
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
  public void MergeFrom(AGDDEACDFEGEEHH other) {
    if (other == null) return;
    // This appends rather than replaces: merging [3] into [1, 2] gives [1, 2, 3].
    values_.Add(other.values_);
  }

  [DebuggerNonUserCode]
  public void MergeFrom(CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch (tag) {
      default:
        // Unknown fields are skipped and dropped, so WriteTo never writes them back.
        input.SkipLastField();
        break;
      // Tag 10 is the packed form and tag 13 (field 1, wire type 5) is one unpacked float.
      // AddEntriesFrom reads either form, so both encodings end up in the same list.
      case 10:
      case 13: {
        values_.AddEntriesFrom(input, _repeated_values_codec);
        break;
      }
      }
    }
  }

}
