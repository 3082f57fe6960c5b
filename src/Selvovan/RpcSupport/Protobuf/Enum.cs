using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace Selvovan.RpcSupport.Protobuf {

  /// <summary>
  /// Protobuf message wrapping one int32 in field 1; the wire tag byte for that field is 8 (field 1
  /// &lt;&lt; 3, varint wire type 0).
  /// </summary>
  public sealed class Enum : pb::IMessage<Enum> {
    private static readonly pb::MessageParser<Enum> _parser;
    public static pb::MessageParser<Enum> Parser { get { return null; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return null; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return null; }
    }

    /// <summary>
    /// Wire field number; changing it breaks compatibility with already serialized messages.
    /// </summary>
    public const int ValueFieldNumber = 1;
    private int value_;

    public int Value {
      get { return default(int); }
      set {}
    }

    public override bool Equals(object other) {
      return default(bool);
    }

    public bool Equals(Enum other) {
      return default(bool);
    }

    public Enum Clone() {
      return null;
    }

    public override int GetHashCode() {
      return default(int);
    }

    public override string ToString() {
      return null;
    }

    /// <summary>
    /// Protobuf omits a field equal to zero on the wire, so a zero Value reads back the same as an
    /// unset one.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {}

    public int CalculateSize() {
      return default(int);
    }

    public void MergeFrom(Enum other) {}

    public void MergeFrom(pb::CodedInputStream input) {}

  }

}

#endregion Designer generated code
