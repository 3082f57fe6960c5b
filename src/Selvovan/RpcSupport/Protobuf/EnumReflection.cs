/*
 * Builds the Enum message's protobuf descriptor once, on first use of the class. It fills a
 * FileDescriptorProto, serializes it and passes the bytes to FromGeneratedCode with type info
 * binding the message to the C# Enum class, its parser and its Value property.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Selvovan.RpcSupport.Protobuf {

  /// <summary>
  /// The file descriptor that Enum's Descriptor comes from, written by hand: one message, Enum,
  /// with one int32 field, value = 1.
  /// </summary>
  public static partial class EnumReflection {

    public static pbr::FileDescriptor Descriptor { get; } = BuildDescriptor();

    private static pbr::FileDescriptor BuildDescriptor() {
      var file = new pbr::FileDescriptorProto {
        Name = "Selvovan/RpcSupport/Protobuf/Enum.proto",
        Package = "selvovan.rpcsupport",
        Syntax = "proto3",
        Options = new pbr::FileOptions { CsharpNamespace = "Selvovan.RpcSupport.Protobuf" },
        MessageType = {
          new pbr::DescriptorProto {
            Name = "Enum",
            Field = {
              new pbr::FieldDescriptorProto {
                Name = "value",
                JsonName = "value",
                Number = Enum.ValueFieldNumber,
                Label = pbr::FieldDescriptorProto.Types.Label.Optional,
                Type = pbr::FieldDescriptorProto.Types.Type.Int32
              }
            }
          }
        }
      };
      // No dependencies and no top-level enums or extensions; the one type info entry must follow
      // the order of MessageType.
      return pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(file), new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(Enum), Enum.Parser, new[] { "Value" }, null, null, null, null)
          }));
    }
  }
}
