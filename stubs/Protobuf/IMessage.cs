// Stand-in for Google.Protobuf (the protobuf runtime), trimmed to what the generated messages call:
// a message writes, sizes and reads itself; there are no descriptors or reflection.
namespace Google.Protobuf
{
	public interface IMessage
	{
		void MergeFrom(CodedInputStream input);

		void WriteTo(CodedOutputStream output);

		int CalculateSize();
	}
}

// The namespaces below are only named in a using; a namespace reaches another assembly only with a type in it.
namespace Google.Protobuf.Reflection
{
	internal static class NamespaceMarker
	{
	}
}

namespace Google.Protobuf.WellKnownTypes
{
	internal static class NamespaceMarker
	{
	}
}
